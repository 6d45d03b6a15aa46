/*
 * The history box of a chat tab. AppendText takes text with [color:N]...[/color:N] spans (1 own,
 * 2 the program, 3 the contact) and shows each span in its colour without the markers; with the
 * "enableEmoticons" setting on (the default) typed faces are shown as emoticons.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ISIM
{
    public class ConversationRTB : RichTextBox
    {
        private static Color[] colors = { Color.Black, Color.RoyalBlue, Color.SeaGreen, Color.Firebrick };

        public new void AppendText(string text)
        {
            // colours can only be set once the box has a window handle (the first history is
            // appended before the chat window is shown)
            if (!IsHandleCreated)
                CreateHandle();

            int last = 0;
            foreach (Match m in Regex.Matches(text, @"\[color:(\d)\](.*?)\[/color:\1\]", RegexOptions.Singleline))
            {
                AppendColored(text.Substring(last, m.Index - last), ForeColor);
                int n = int.Parse(m.Groups[1].Value);
                AppendColored(m.Groups[2].Value, n < colors.Length ? colors[n] : ForeColor);
                last = m.Index + m.Length;
            }
            AppendColored(text.Substring(last), ForeColor);
        }

        private void AppendColored(string text, Color color)
        {
            text = Regex.Replace(text, @"\[/?color:\d+\]", "");
            if (!Global.settingsDictionary["ISIMsettings"].ContainsKey("enableEmoticons") || bool.Parse(Global.settingsDictionary["ISIMsettings"]["enableEmoticons"]))
                text = TextEdit.ReplaceEmoticons(text);
            if (text.Length == 0)
                return;

            int start = TextLength;
            base.AppendText(text);
            Select(start, TextLength - start);
            SelectionColor = color;
            Select(TextLength, 0);
        }

        // pos 0 shows the newest text, any other position keeps the caret where the reader left it
        public void Scroll(int pos)
        {
            SelectionStart = (pos == 0) ? TextLength : pos;
            ScrollToCaret();
        }
    }
}
