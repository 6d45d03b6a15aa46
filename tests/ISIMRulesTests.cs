// Rules the ISIM jobs rest on: login.dat encryption (J2), the coloured chat view and CloseTags,
// and the cleaning of ids into file names (conversation logs, avatars; J3 delete history).
using System.Drawing;
using System.IO;
using System.Linq;
using ISIM;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Shares its collection name with IcqTests, so xUnit never runs the two classes at the same
    /// time; both write the static Login fields and Global settings.
    /// </summary>
    [Collection("ISIM globals")]
    public class ISIMRulesTests
    {
        [Fact]
        public void LoginDatRoundTripIsEncrypted()
        {
            // SaveLogin reads these four static fields, so they are set first; the space, colon
            // and non-ASCII letters in the password check that such characters survive the round
            // trip.
            Login.Cyvotra.username = "alice";
            Login.Cyvotra.password = "pä ss:wörd";
            Login.Icq.uin = "123456";
            Login.Icq.password = "icqpass";
            Global.ISIMFunctions.SaveLogin();

            string saved = File.ReadAllText(Global.appDataFolder + "login.dat");
            Assert.DoesNotContain("pä ss:wörd", saved);
            Assert.DoesNotContain("alice", saved);
            // Four lines are expected for the four values set above.
            Assert.Equal(4, File.ReadAllLines(Global.appDataFolder + "login.dat").Length);

            // Blanking the fields first means the asserts below can pass only if LoadLogin
            // restored them from login.dat.
            Login.Cyvotra.username = Login.Cyvotra.password = Login.Icq.uin = Login.Icq.password = "";
            Global.ISIMFunctions.LoadLogin();
            Assert.Equal("alice", Login.Cyvotra.username);
            Assert.Equal("pä ss:wörd", Login.Cyvotra.password);
            Assert.Equal("123456", Login.Icq.uin);
            Assert.Equal("icqpass", Login.Icq.password);

            // Later tests in the collection start with no saved login file and blank fields.
            Global.ISIMFunctions.DeleteLogin();
            Login.Cyvotra.username = Login.Cyvotra.password = Login.Icq.uin = Login.Icq.password = "";
        }

        [Fact]
        public void ConversationShowsColouredSpansWithoutMarkers()
        {
            UiThread.Run(() =>
            {
                ConversationRTB rtb = new ConversationRTB();
                // CloseTags turns the message text into "hi [color:1]fake[/color:1]", so its
                // marker is matched before it reaches the view; the two header lines carry colour
                // spans 3 and 2.
                rtb.AppendText("\n[color:3]Bob (1:00:00  01/01/2026)[/color:3]\n" + TextEdit.CloseTags("hi [color:1]fake") + "\n[color:2]ISIM (1:00:01  01/01/2026)[/color:2]\nnote\n");

                Assert.DoesNotContain("[color", rtb.Text);
                Assert.DoesNotContain("[/color", rtb.Text);
                Color bob = ColorAt(rtb, "Bob");
                Color isim = ColorAt(rtb, "ISIM");
                Assert.NotEqual(rtb.ForeColor, bob);
                Assert.NotEqual(rtb.ForeColor, isim);
                Assert.NotEqual(bob, isim);
                // The note line after the ISIM header keeps the default colour, which shows the
                // span ended at its closing marker.
                Assert.Equal(rtb.ForeColor, ColorAt(rtb, "note"));
            });
        }

        [Fact]
        public void EmoticonsFollowTheSetting()
        {
            UiThread.Run(() =>
            {
                TextEdit.InitializeEmoticons();
                ConversationRTB on = new ConversationRTB();
                on.AppendText("hi :)");
                Assert.DoesNotContain(":)", on.Text);

                Global.ChangeISIMsettings("enableEmoticons", "False");
                ConversationRTB off = new ConversationRTB();
                off.AppendText("hi :)");
                // Removed before the assert, so a failing assert still leaves emoticons at their
                // default for the other tests.
                Global.settingsDictionary["ISIMsettings"].Remove("enableEmoticons");
                Assert.Equal("hi :)", off.Text);
            });
        }

        [Fact]
        public void CloseTagsClosesOnlyOpenSpans()
        {
            // The [/color:3] has no open span and is left as it is; only the open [color:1] gets a
            // closing marker appended.
            Assert.Equal("a[color:1]b[/color:3][/color:1]", TextEdit.CloseTags("a[color:1]b[/color:3]"));
            Assert.Equal("[color:2]x[/color:2]", TextEdit.CloseTags("[color:2]x[/color:2]"));
        }

        [Fact]
        public void FileNameCleaningIsSafeAndIdempotent()
        {
            // Of this input, '/', ':', '*', '?', '"', '<', '>', '|' and '\' are dropped while '#',
            // '$' and ';' stay; running the result through a second time must change nothing.
            string once = TextEdit.RemoveInvalidCharactersFromFileName("#alice/$bob;c0ffee:1*?\"<>|\\x");
            Assert.Equal("#alice$bob;c0ffee1x", once);
            Assert.Equal(once, TextEdit.RemoveInvalidCharactersFromFileName(once));
        }

        static Color ColorAt(ConversationRTB rtb, string word)
        {
            // Selects the first character of the word's first occurrence and reads its colour, so
            // each word checked must first appear where its colour matters.
            rtb.Select(rtb.Text.IndexOf(word), 1);
            return rtb.SelectionColor;
        }
    }
}
