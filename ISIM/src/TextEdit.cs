/*
 * Text helpers for messages, tab headers and file names. Messages and logs carry coloured spans
 * as [color:N]...[/color:N]; CloseTags keeps a message body from leaving such a span open, and
 * ConversationRTB draws them. The emoticon table maps typed faces to characters and is used only
 * for display.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace ISIM
{
    public static class TextEdit
    {
        private static Dictionary<string, string> emoticons = new Dictionary<string, string>();

        public static void InitializeEmoticons()
        {
            emoticons.Clear();
            emoticons.Add(":-)", "\u263A");
            emoticons.Add(":)", "\u263A");
            emoticons.Add(":-(", "\u2639");
            emoticons.Add(":(", "\u2639");
            emoticons.Add(":-D", "\u263B");
            emoticons.Add(":D", "\u263B");
            emoticons.Add("<3", "\u2665");
        }

        public static string ReplaceEmoticons(string text)
        {
            foreach (KeyValuePair<string, string> emoticon in emoticons)
                text = text.Replace(emoticon.Key, emoticon.Value);
            return text;
        }

        // appends [/color:N] for every [color:N] the text leaves open
        public static string CloseTags(string text)
        {
            Dictionary<string, int> open = new Dictionary<string, int>();
            foreach (Match m in Regex.Matches(text, @"\[(/?)color:(\d+)\]"))
            {
                string n = m.Groups[2].Value;
                if (!open.ContainsKey(n))
                    open.Add(n, 0);
                if (m.Groups[1].Value == "")
                    open[n]++;
                else if (open[n] > 0)
                    open[n]--;
            }

            foreach (KeyValuePair<string, int> tag in open)
                for (int i = 0; i < tag.Value; i++)
                    text += "[/color:" + tag.Key + "]";
            return text;
        }

        public static List<string> SplitString(string text, int chunkLength)
        {
            List<string> chunks = new List<string>();
            for (int i = 0; i < text.Length; i += chunkLength)
                chunks.Add(text.Substring(i, Math.Min(chunkLength, text.Length - i)));
            return chunks;
        }

        public static string RemoveDiacritics(string text)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in text.Normalize(NormalizationForm.FormD))
                if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
                    sb.Append(c);
            return sb.ToString().Normalize(NormalizationForm.FormC);
        }

        // removes the characters Windows forbids in file names, on every system alike
        public static string RemoveInvalidCharactersFromFileName(string fileName)
        {
            return new string(fileName.Where(c => c >= ' ' && "\\/:*?\"<>|".IndexOf(c) < 0).ToArray());
        }

        // shortens text to at most maxLength characters, ending it with "..."
        public static string ShortenText(string text, int maxLength)
        {
            if (text.Length <= maxLength)
                return text;
            return text.Substring(0, maxLength - 3) + "...";
        }

        public static string StripHtmlTags(string text)
        {
            return Regex.Replace(text, "<.*?>", "", RegexOptions.Singleline);
        }

        public static string DecodeHtmlEntities(string text)
        {
            return WebUtility.HtmlDecode(text);
        }
    }
}
