/*
 * Converts text whose font is LTibetan or LTibetanColorado, where Latin letters, digits and
 * symbols stand for Tibetan letters, into Tibetan Unicode, and handles the related toolbar actions
 * of Form1. ConvertLTibetanByCharacter walks richTextBox1 one character at a time, picks a
 * replacement table by that character's font name, and gathers the results into richTextBox2 while
 * a status-bar progress bar and the window title report progress. toolStripButton12_Click first
 * renames fonts in richTextBox1's RTF, then, depending on toolStripComboBox2 and a confirmation
 * dialog, hands the text to a Translet1 converter or to ColourAndConvertBoth. RunCleanUpPasses
 * runs a fixed sequence of reordering passes over richTextBox2. These methods share richTextBox1,
 * richTextBox2 and the status labels as their state.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Text;
using System.Windows.Forms;

using CenteredMessageboxDemo;
namespace fontSearchRiceStringBulder
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Converts richTextBox1 into richTextBox2 one character at a time. For each index it
        /// selects that single character to read its font, so richTextBox1's selection moves on
        /// every step and is left on the last character. The lookup depends only on the font name:
        /// LTibetan and LTibetanColorado each have a table, any other font gets three symbol
        /// replacements, and every character then has ∑ mapped. One input character may give
        /// nothing, one character or several, so richTextBox2 can end up shorter or longer than the
        /// source.
        /// </summary>
        public void ConvertLTibetanByCharacter()
        {

            // Collects the output in source order; each step appends its piece by string
            // concatenation, which builds a new string every time.
            string converted = "";

            // The bar is made visible here and is hidden again only in the completion branch after
            // the loop.
            ToolStripProgressBar1.Visible = true;
            ToolStripProgressBar1.Minimum = 0;
            // Declared outside the loop because its final value, equal to TextLength, is shown in
            // label1 and compared with Maximum after the loop.
            int l = 0;
            // Maximum is the whole length, so Value = l below shows how far the loop has got.
            ToolStripProgressBar1.Maximum = richTextBox1.TextLength;

            
            // The loop changes only the selection in richTextBox1, never its text, so TextLength
            // stays the same on every test.
            for (l = 0; l < richTextBox1.TextLength; l++)
            {
                // Selecting exactly one character makes SelectionFont and SelectedText describe
                // that character alone.
                richTextBox1.SelectionStart = l;
                richTextBox1.SelectionLength = 1;
                // Name is compared below with string.Equals, which is exact and case-sensitive, so
                // a family whose name differs in case or carries a suffix falls to the last
                // branch.
                System.Drawing.FontFamily myFontfamily = richTextBox1.SelectionFont.FontFamily;
               
                // The builder starts as the one selected character, so every Replace below looks
                // at that character only and never at its neighbours in richTextBox1.
                System.Text.StringBuilder Tshegs1 = new System.Text.StringBuilder(richTextBox1.SelectedText);

                // Apart from the first rule, the keys are Latin letters, digits, punctuation and
                // symbols rather than Tibetan letters, and no rule outputs any of them, so once a
                // rule has turned the character into Tibetan text no later rule changes it. In
                // effect the first key equal to the character decides its output.
                if (myFontfamily.Name.Equals("LTibetan"))
                {

                    // Each Replace works on the result of the ones before it, so this rule comes
                    // first: the ྭ that later rules put out for K, ˚ and U+F8FF, and the ྭ inside
                    // the ྟྭ from ˆ, stay as they are.
                    Tshegs1.Replace("ྭ", "ྜྲ");
                    Tshegs1.Replace("?", "ཧྲ");
                    Tshegs1.Replace("/u02DC", "ཧྱ");
                    // Keys such as ChrW(&H201C) and /u02DC are plain multi-character strings, not
                    // escapes, so they match only that exact text in sequence.
                    Tshegs1.Replace("ChrW(&H201C)", "ྡ");
                    Tshegs1.Replace("ChrW(&H201D)", "རྡ");
                    Tshegs1.Replace("ChrW(&H2019)", "རྣ");
                    Tshegs1.Replace("ChrW(&H2211)", "ཁྱ");
                    Tshegs1.Replace("ChrW(&H3A9)", "ཱ");
                    Tshegs1.Replace("o", "ཏ");
                    Tshegs1.Replace("!", "།");
                    Tshegs1.Replace("#", "ི");
                    // Several keys share one result: '$', '%', '&' and '^' all give ུ.
                    Tshegs1.Replace("$", "ུ");
                    Tshegs1.Replace("%", "ུ");
                    Tshegs1.Replace("&", "ུ");
                    Tshegs1.Replace("'", "ཧྲ");
                    Tshegs1.Replace("(", "ོ");
                    Tshegs1.Replace(")", "༄༅");
                    Tshegs1.Replace("*", "ེ");
                    Tshegs1.Replace("+", "ྃ");
                    Tshegs1.Replace(",", "ཨ");
                    Tshegs1.Replace("-", "་");
                    Tshegs1.Replace(".", "ཕ༹");
                    Tshegs1.Replace("/", "བ༹");
                    Tshegs1.Replace("\\", "ཏྲ");
                    // Digits map one for one onto the Tibetan digits in the same order, so '7'
                    // becomes ༧.
                    Tshegs1.Replace("0", "༠");
                    Tshegs1.Replace("1", "༡");
                    Tshegs1.Replace("2", "༢");
                    Tshegs1.Replace("3", "༣");
                    Tshegs1.Replace("4", "༤");
                    Tshegs1.Replace("5", "༥");
                    Tshegs1.Replace("6", "༦");
                    Tshegs1.Replace("7", "༧");
                    Tshegs1.Replace("8", "༨");
                    Tshegs1.Replace("9", "༩");
                    Tshegs1.Replace(":", "ཟ");
                    Tshegs1.Replace(";", "ཟ");
                    Tshegs1.Replace("<", "རྞ");
                    Tshegs1.Replace("=", "ཾ");
                    Tshegs1.Replace(">", "ཥ");
                    // A rule with an empty result deletes the character, so that position adds
                    // nothing to converted.
                    Tshegs1.Replace("@", "");
                    Tshegs1.Replace("A", "པ");
                    Tshegs1.Replace("B", "ཤ");
                    Tshegs1.Replace("C", "ྲ");
                    Tshegs1.Replace("D", "བ");
                    Tshegs1.Replace("E", "ག");
                    Tshegs1.Replace("F", "མ");
                    Tshegs1.Replace("G", "ཙ");
                    Tshegs1.Replace("H", "ཚ");
                    Tshegs1.Replace("I", "ྙ");
                    Tshegs1.Replace("J", "ཛ");
                    Tshegs1.Replace("K", "ྭ");
                    Tshegs1.Replace("L", "ྀ");
                    Tshegs1.Replace("M", "ཧ");
                    Tshegs1.Replace("N", "ས");
                    Tshegs1.Replace("O", "ཏ");
                    // One input character can grow to several output characters; 'P' gives a
                    // four-character sequence.
                    Tshegs1.Replace("P", "ཧཱུྃ");
                    Tshegs1.Replace("Q", "ཀ");
                    Tshegs1.Replace("R", "གྱ");
                    Tshegs1.Replace("S", "ཕ");
                    Tshegs1.Replace("T", "ཾ");
                    Tshegs1.Replace("U", "ཇ");
                    Tshegs1.Replace("V", "ལ");
                    Tshegs1.Replace("W", "ཀྱ");
                    Tshegs1.Replace("X", "ྱ");
                    Tshegs1.Replace("Y", "རྩྱ");
                    Tshegs1.Replace("Z", "ཱ");
                    Tshegs1.Replace("[", "ད");
                    Tshegs1.Replace("\\", "ཏྲ");
                    Tshegs1.Replace("]", "ན");
                    Tshegs1.Replace("^", "ུ");
                    Tshegs1.Replace("_", "༈");
                    Tshegs1.Replace("`", "ཡ");
                    Tshegs1.Replace("a", "པ");
                    Tshegs1.Replace("b", "ཤ");
                    Tshegs1.Replace("c", "ར");
                    Tshegs1.Replace("d", "བ");
                    Tshegs1.Replace("e", "ག");
                    Tshegs1.Replace("f", "མ");
                    Tshegs1.Replace("g", "ཙ");
                    Tshegs1.Replace("h", "ཚ");
                    Tshegs1.Replace("i", "ཉ");
                    Tshegs1.Replace("j", "ཛ");
                    Tshegs1.Replace("k", "ཝ");
                    Tshegs1.Replace("l", "ཞ");
                    Tshegs1.Replace("m", "ཧ");
                    Tshegs1.Replace("n", "ས");
                    Tshegs1.Replace("o", "ཏ");
                    Tshegs1.Replace("p", "ཐ");
                    Tshegs1.Replace("q", "ཀ");
                    Tshegs1.Replace("r", "ང");
                    Tshegs1.Replace("s", "ཕ");
                    Tshegs1.Replace("t", "ཅ");
                    Tshegs1.Replace("u", "ཇ");
                    Tshegs1.Replace("v", "ལ");
                    Tshegs1.Replace("w", "ཁ");
                    Tshegs1.Replace("x", "ཡ");
                    Tshegs1.Replace("y", "ཆ");
                    Tshegs1.Replace("z", "འ");
                    Tshegs1.Replace("{", "ད");
                    Tshegs1.Replace("|", "ན");
                    Tshegs1.Replace("}", "྄");
                    Tshegs1.Replace("~", "ྶ");
                    // From here the keys are characters above ASCII, such as typographic
                    // punctuation, Latin-1 letters, Greek letters and math symbols, which select
                    // further letters and stacked forms.
                    Tshegs1.Replace("‚", "༄");
                    Tshegs1.Replace("ƒ", "ྨ");
                    Tshegs1.Replace("„", "ཁྲ");
                    Tshegs1.Replace("…", "རྞ");
                    Tshegs1.Replace("†", "ྕ");
                    Tshegs1.Replace("‡", "ཎྱ");
                    Tshegs1.Replace("ˆ", "ྟྭ");
                    Tshegs1.Replace("‰", "རྒ");
                    Tshegs1.Replace("‹", "ི");
                    Tshegs1.Replace("Œ", "རྐ");
                    Tshegs1.Replace("\uF8FF", "ྭ");
                    Tshegs1.Replace("ChrW(&H2018)", "ྣ");
                    Tshegs1.Replace("”", "རྡ");
                    Tshegs1.Replace("o", "");
                    Tshegs1.Replace("-", "་");
                    Tshegs1.Replace("˜", "ཧྱ");
                    Tshegs1.Replace("™", "ཥ");
                    Tshegs1.Replace("š", "");
                    Tshegs1.Replace("›", "རྒ");
                    Tshegs1.Replace("œ", "ྐ");
                    Tshegs1.Replace("ž", "");
                    Tshegs1.Replace("Ÿ", "རྡ");
                    Tshegs1.Replace("¡", "ཥ");
                    Tshegs1.Replace("¢", "རྒ");
                    Tshegs1.Replace("£", "ཊ");
                    Tshegs1.Replace("¤", "རྐ");
                    Tshegs1.Replace("¥", "ཋྱ");
                    Tshegs1.Replace("¦", "");
                    Tshegs1.Replace("§", "ཌ");
                    Tshegs1.Replace("¨", "ྗ");
                    Tshegs1.Replace("©", "ྩ");
                    Tshegs1.Replace("ª", "ᨐ");
                    Tshegs1.Replace("«", "ྲ");
                    Tshegs1.Replace("(\u00ad", "ོ");
                    Tshegs1.Replace("\u00AD", "");
                    Tshegs1.Replace("®", "ྔ");
                    Tshegs1.Replace("¯", "ཋ");
                    Tshegs1.Replace("°", "ེ");
                    Tshegs1.Replace("±", "ཾ");
                    Tshegs1.Replace("²", "");
                    Tshegs1.Replace("³", "");
                    Tshegs1.Replace("´", "ྒ");
                    Tshegs1.Replace("µ", "ྷ");
                    Tshegs1.Replace("¸", "ྼ");
                    Tshegs1.Replace("¹", "");
                    Tshegs1.Replace("º", "༔");
                    Tshegs1.Replace("»", "ཋྱ");
                    Tshegs1.Replace("¼", "");
                    Tshegs1.Replace("¿", "ྷྱ");
                    Tshegs1.Replace("À", "ྀ");
                    Tshegs1.Replace("Á", "རྠ");
                    Tshegs1.Replace("Â", "རྔ");
                    Tshegs1.Replace("Ã", "ཻ");
                    Tshegs1.Replace("Ä", "རྦ");
                    Tshegs1.Replace("Å", "རྤ");
                    Tshegs1.Replace("Æ", "ྟྱ");
                    Tshegs1.Replace("Ç", "ྑྱ");
                    Tshegs1.Replace("È", "རྙ");
                    Tshegs1.Replace("É", "ྜྲ");
                    Tshegs1.Replace("Ê", "ངྲ");
                    Tshegs1.Replace("Ë", "རྗ");
                    Tshegs1.Replace("Ì", "རྩ");
                    Tshegs1.Replace("Í", "རྣ");
                    Tshegs1.Replace("Î", "རྦ");
                    Tshegs1.Replace("Ï", "རྨ");
                    Tshegs1.Replace("Ð", "");
                    Tshegs1.Replace("Ñ", "ཉྱ");
                    Tshegs1.Replace("Ò", "རྗ");
                    Tshegs1.Replace("Ó", "རྟ");
                    Tshegs1.Replace("Ô", "རྫ");
                    Tshegs1.Replace("Õ", "ཽ");
                    Tshegs1.Replace("Ö", "ྑ");
                    Tshegs1.Replace("×", "");
                    Tshegs1.Replace("Ø", "རྟ");
                    Tshegs1.Replace("Ù", "ྻ");
                    Tshegs1.Replace("Ú", "ཉྲ");
                    Tshegs1.Replace("Û", "ྰ");
                    Tshegs1.Replace("Ü", "ིཾ");
                    Tshegs1.Replace("Ý", "");
                    Tshegs1.Replace("Þ", "");
                    Tshegs1.Replace("ß", "ྥ");
                    Tshegs1.Replace("à", "རྵ");
                    Tshegs1.Replace("á", "ེཾ");
                    Tshegs1.Replace("â", "ཊྱ");
                    Tshegs1.Replace("ã", "ང");
                    Tshegs1.Replace("ä", "ཎ");
                    Tshegs1.Replace("å", "ྤ");
                    Tshegs1.Replace("æ", "ཛྱ");
                    Tshegs1.Replace("ç", "ྲ");
                    Tshegs1.Replace("è", "ཌ");
                    Tshegs1.Replace("é", "ཊ");
                    Tshegs1.Replace("ê", "ྞ");
                    Tshegs1.Replace("ë", "ཁ");
                    Tshegs1.Replace("ì", "ཉ");
                    Tshegs1.Replace("í", "ངྱ");
                    Tshegs1.Replace("î", "ཉྱ");
                    Tshegs1.Replace("ï", "ནྱ");
                    Tshegs1.Replace("ð", "");
                    Tshegs1.Replace("ñ", "དྱ");
                    Tshegs1.Replace("ò", "རྨ");
                    Tshegs1.Replace("ó", "ཏྱ");
                    Tshegs1.Replace("ô", "ཊྱ");
                    Tshegs1.Replace("õ", "ཊ");
                    Tshegs1.Replace("ö", "ྷ");
                    Tshegs1.Replace("÷", "ྷྲ");
                    Tshegs1.Replace("ø", "ྟ");
                    Tshegs1.Replace("ù", "ཌ");
                    Tshegs1.Replace("ú", "ཋ");
                    Tshegs1.Replace("û", "ཎ");
                    Tshegs1.Replace("ü", "ཥ");
                    Tshegs1.Replace("ý", "་");
                    Tshegs1.Replace("þ", "་");
                    Tshegs1.Replace("ÿ", "ཊྲ");
                    Tshegs1.Replace("»", "ཟ");
                    Tshegs1.Replace("I", "ཤྱ");
                    Tshegs1.Replace("ˇ", "ཛྲ");
                    Tshegs1.Replace("˘", "ྟྲ");
                    Tshegs1.Replace("˙", "ྪ");
                    Tshegs1.Replace("˚", "ྭ");
                    Tshegs1.Replace("ÿ", "་");
                    Tshegs1.Replace("˛", "ར");
                    Tshegs1.Replace("˝", "རྱ");
                    // Σ is the Greek capital sigma; the summation sign ∑ is not a key in this
                    // table and is handled once after the branches.
                    Tshegs1.Replace("Σ", "ཁྱ");
                    Tshegs1.Replace("Ω", "ྰ");
                    Tshegs1.Replace("π", "ྠ");
                    Tshegs1.Replace("∂", "ྦ");
                    Tshegs1.Replace("∆", "ཛ");
                    Tshegs1.Replace("∏", "ཐྱ");
                    Tshegs1.Replace("∕", "ཥྱ");
                    Tshegs1.Replace("∙", "ོ");
                    Tshegs1.Replace("√", "ླ");
                    Tshegs1.Replace("∞", "ྛ");
                    Tshegs1.Replace("∫", "ྴ");
                    Tshegs1.Replace("≈", "ྱ");
                    Tshegs1.Replace("≠", "ཿ");
                    Tshegs1.Replace("≤", "ཌྲ");
                    Tshegs1.Replace("≥", "ྵྲ");
                    Tshegs1.Replace("◊", "ྡྲ");
                    Tshegs1.Replace("\uF002", "ཌྱ");
                    Tshegs1.Replace("’", "རྣ");
                    Tshegs1.Replace("“", "ྡ");
                    Tshegs1.Replace("‘", "ྣ");
                    Tshegs1.Replace("μ", "ྷ");
                    Tshegs1.Replace("ﬁ", "ྚྲ");
                    
                }
                else
                {
                    // LTibetanColorado table: the same rules in the same order as the LTibetan
                    // table, except that the ﬁ rule comes near the top instead of at the end.
                    // Since the builder holds one character and ﬁ's output is matched by no other
                    // key, moving it changes no result.
                    if (myFontfamily.Name.Equals("LTibetanColorado"))
                    {


                        // As in the LTibetan table, this runs before the K, ˚, ˆ and U+F8FF
                        // rules, so the ྭ they produce is kept.
                        Tshegs1.Replace("ྭ", "ྜྲ");
                        Tshegs1.Replace("?", "ཧྲ");
                        Tshegs1.Replace("ﬁ", "ྚྲ");
                        Tshegs1.Replace("/u02DC", "ཧྱ");
                        Tshegs1.Replace("ChrW(&H201C)", "ྡ");
                        Tshegs1.Replace("ChrW(&H201D)", "རྡ");
                        Tshegs1.Replace("ChrW(&H2019)", "རྣ");
                        Tshegs1.Replace("ChrW(&H2211)", "ཁྱ");
                        Tshegs1.Replace("ChrW(&H3A9)", "ཱ");
                        Tshegs1.Replace("o", "ཏ");
                        Tshegs1.Replace("!", "།");
                        Tshegs1.Replace("#", "ི");
                        Tshegs1.Replace("$", "ུ");
                        Tshegs1.Replace("%", "ུ");
                        Tshegs1.Replace("&", "ུ");
                        Tshegs1.Replace("'", "ཧྲ");
                        Tshegs1.Replace("(", "ོ");
                        Tshegs1.Replace(")", "༄༅");
                        Tshegs1.Replace("*", "ེ");
                        Tshegs1.Replace("+", "ྃ");
                        Tshegs1.Replace(",", "ཨ");
                        Tshegs1.Replace("-", "་");
                        Tshegs1.Replace(".", "ཕ༹");
                        Tshegs1.Replace("/", "བ༹");
                        Tshegs1.Replace("\\", "ཏྲ");
                        Tshegs1.Replace("0", "༠");
                        Tshegs1.Replace("1", "༡");
                        Tshegs1.Replace("2", "༢");
                        Tshegs1.Replace("3", "༣");
                        Tshegs1.Replace("4", "༤");
                        Tshegs1.Replace("5", "༥");
                        Tshegs1.Replace("6", "༦");
                        Tshegs1.Replace("7", "༧");
                        Tshegs1.Replace("8", "༨");
                        Tshegs1.Replace("9", "༩");
                        Tshegs1.Replace(":", "ཟ");
                        Tshegs1.Replace(";", "ཟ");
                        Tshegs1.Replace("<", "རྞ");
                        Tshegs1.Replace("=", "ཾ");
                        Tshegs1.Replace(">", "ཥ");
                        Tshegs1.Replace("@", "");
                        Tshegs1.Replace("A", "པ");
                        Tshegs1.Replace("B", "ཤ");
                        Tshegs1.Replace("C", "ྲ");
                        Tshegs1.Replace("D", "བ");
                        Tshegs1.Replace("E", "ག");
                        Tshegs1.Replace("F", "མ");
                        Tshegs1.Replace("G", "ཙ");
                        Tshegs1.Replace("H", "ཚ");
                        Tshegs1.Replace("I", "ྙ");
                        Tshegs1.Replace("J", "ཛ");
                        Tshegs1.Replace("K", "ྭ");
                        Tshegs1.Replace("L", "ྀ");
                        Tshegs1.Replace("M", "ཧ");
                        Tshegs1.Replace("N", "ས");
                        Tshegs1.Replace("O", "ཏ");
                        Tshegs1.Replace("P", "ཧཱུྃ");
                        Tshegs1.Replace("Q", "ཀ");
                        Tshegs1.Replace("R", "གྱ");
                        Tshegs1.Replace("S", "ཕ");
                        Tshegs1.Replace("T", "ཾ");
                        Tshegs1.Replace("U", "ཇ");
                        Tshegs1.Replace("V", "ལ");
                        Tshegs1.Replace("W", "ཀྱ");
                        Tshegs1.Replace("X", "ྱ");
                        Tshegs1.Replace("Y", "རྩྱ");
                        Tshegs1.Replace("Z", "ཱ");
                        Tshegs1.Replace("[", "ད");
                        Tshegs1.Replace("\\", "ཏྲ");
                        Tshegs1.Replace("]", "ན");
                        Tshegs1.Replace("^", "ུ");
                        Tshegs1.Replace("_", "༈");
                        Tshegs1.Replace("`", "ཡ");
                        Tshegs1.Replace("a", "པ");
                        Tshegs1.Replace("b", "ཤ");
                        Tshegs1.Replace("c", "ར");
                        Tshegs1.Replace("d", "བ");
                        Tshegs1.Replace("e", "ག");
                        Tshegs1.Replace("f", "མ");
                        Tshegs1.Replace("g", "ཙ");
                        Tshegs1.Replace("h", "ཚ");
                        Tshegs1.Replace("i", "ཉ");
                        Tshegs1.Replace("j", "ཛ");
                        Tshegs1.Replace("k", "ཝ");
                        Tshegs1.Replace("l", "ཞ");
                        Tshegs1.Replace("m", "ཧ");
                        Tshegs1.Replace("n", "ས");
                        Tshegs1.Replace("o", "ཏ");
                        Tshegs1.Replace("p", "ཐ");
                        Tshegs1.Replace("q", "ཀ");
                        Tshegs1.Replace("r", "ང");
                        Tshegs1.Replace("s", "ཕ");
                        Tshegs1.Replace("t", "ཅ");
                        Tshegs1.Replace("u", "ཇ");
                        Tshegs1.Replace("v", "ལ");
                        Tshegs1.Replace("w", "ཁ");
                        Tshegs1.Replace("x", "ཡ");
                        Tshegs1.Replace("y", "ཆ");
                        Tshegs1.Replace("z", "འ");
                        Tshegs1.Replace("{", "ད");
                        Tshegs1.Replace("|", "ན");
                        Tshegs1.Replace("}", "྄");
                        Tshegs1.Replace("~", "ྶ");
                        Tshegs1.Replace("‚", "༄");
                        Tshegs1.Replace("ƒ", "ྨ");
                        Tshegs1.Replace("„", "ཁྲ");
                        Tshegs1.Replace("…", "རྞ");
                        Tshegs1.Replace("†", "ྕ");
                        Tshegs1.Replace("‡", "ཎྱ");
                        Tshegs1.Replace("ˆ", "ྟྭ");
                        Tshegs1.Replace("‰", "རྒ");
                        Tshegs1.Replace("‹", "ི");
                        Tshegs1.Replace("Œ", "རྐ");
                        Tshegs1.Replace("\uF8FF", "ྭ");
                        Tshegs1.Replace("ChrW(&H2018)", "ྣ");
                        Tshegs1.Replace("”", "རྡ");
                        Tshegs1.Replace("o", "");
                        Tshegs1.Replace("-", "་");
                        Tshegs1.Replace("˜", "ཧྱ");
                        Tshegs1.Replace("™", "ཥ");
                        Tshegs1.Replace("š", "");
                        Tshegs1.Replace("›", "རྒ");
                        Tshegs1.Replace("œ", "ྐ");
                        Tshegs1.Replace("ž", "");
                        Tshegs1.Replace("Ÿ", "རྡ");
                        Tshegs1.Replace("¡", "ཥ");
                        Tshegs1.Replace("¢", "རྒ");
                        Tshegs1.Replace("£", "ཊ");
                        Tshegs1.Replace("¤", "རྐ");
                        Tshegs1.Replace("¥", "ཋྱ");
                        Tshegs1.Replace("¦", "");
                        Tshegs1.Replace("§", "ཌ");
                        Tshegs1.Replace("¨", "ྗ");
                        Tshegs1.Replace("©", "ྩ");
                        Tshegs1.Replace("ª", "ᨐ");
                        Tshegs1.Replace("«", "ྲ");
                        Tshegs1.Replace("(\u00ad", "ོ");
                        Tshegs1.Replace("\u00AD", "");
                        Tshegs1.Replace("®", "ྔ");
                        Tshegs1.Replace("¯", "ཋ");
                        Tshegs1.Replace("°", "ེ");
                        Tshegs1.Replace("±", "ཾ");
                        Tshegs1.Replace("²", "");
                        Tshegs1.Replace("³", "");
                        Tshegs1.Replace("´", "ྒ");
                        Tshegs1.Replace("µ", "ྷ");
                        Tshegs1.Replace("¸", "ྼ");
                        Tshegs1.Replace("¹", "");
                        Tshegs1.Replace("º", "༔");
                        Tshegs1.Replace("»", "ཋྱ");
                        Tshegs1.Replace("¼", "");
                        Tshegs1.Replace("¿", "ྷྱ");
                        Tshegs1.Replace("À", "ྀ");
                        Tshegs1.Replace("Á", "རྠ");
                        Tshegs1.Replace("Â", "རྔ");
                        Tshegs1.Replace("Ã", "ཻ");
                        Tshegs1.Replace("Ä", "རྦ");
                        Tshegs1.Replace("Å", "རྤ");
                        Tshegs1.Replace("Æ", "ྟྱ");
                        Tshegs1.Replace("Ç", "ྑྱ");
                        Tshegs1.Replace("È", "རྙ");
                        Tshegs1.Replace("É", "ྜྲ");
                        Tshegs1.Replace("Ê", "ངྲ");
                        Tshegs1.Replace("Ë", "རྗ");
                        Tshegs1.Replace("Ì", "རྩ");
                        Tshegs1.Replace("Í", "རྣ");
                        Tshegs1.Replace("Î", "རྦ");
                        Tshegs1.Replace("Ï", "རྨ");
                        Tshegs1.Replace("Ð", "");
                        Tshegs1.Replace("Ñ", "ཉྱ");
                        Tshegs1.Replace("Ò", "རྗ");
                        Tshegs1.Replace("Ó", "རྟ");
                        Tshegs1.Replace("Ô", "རྫ");
                        Tshegs1.Replace("Õ", "ཽ");
                        Tshegs1.Replace("Ö", "ྑ");
                        Tshegs1.Replace("×", "");
                        Tshegs1.Replace("Ø", "རྟ");
                        Tshegs1.Replace("Ù", "ྻ");
                        Tshegs1.Replace("Ú", "ཉྲ");
                        Tshegs1.Replace("Û", "ྰ");
                        Tshegs1.Replace("Ü", "ིཾ");
                        Tshegs1.Replace("Ý", "");
                        Tshegs1.Replace("Þ", "");
                        Tshegs1.Replace("ß", "ྥ");
                        Tshegs1.Replace("à", "རྵ");
                        Tshegs1.Replace("á", "ེཾ");
                        Tshegs1.Replace("â", "ཊྱ");
                        Tshegs1.Replace("ã", "ང");
                        Tshegs1.Replace("ä", "ཎ");
                        Tshegs1.Replace("å", "ྤ");
                        Tshegs1.Replace("æ", "ཛྱ");
                        Tshegs1.Replace("ç", "ྲ");
                        Tshegs1.Replace("è", "ཌ");
                        Tshegs1.Replace("é", "ཊ");
                        Tshegs1.Replace("ê", "ྞ");
                        Tshegs1.Replace("ë", "ཁ");
                        Tshegs1.Replace("ì", "ཉ");
                        Tshegs1.Replace("í", "ངྱ");
                        Tshegs1.Replace("î", "ཉྱ");
                        Tshegs1.Replace("ï", "ནྱ");
                        Tshegs1.Replace("ð", "");
                        Tshegs1.Replace("ñ", "དྱ");
                        Tshegs1.Replace("ò", "རྨ");
                        Tshegs1.Replace("ó", "ཏྱ");
                        Tshegs1.Replace("ô", "ཊྱ");
                        Tshegs1.Replace("õ", "ཊ");
                        Tshegs1.Replace("ö", "ྷ");
                        Tshegs1.Replace("÷", "ྷྲ");
                        Tshegs1.Replace("ø", "ྟ");
                        Tshegs1.Replace("ù", "ཌ");
                        Tshegs1.Replace("ú", "ཋ");
                        Tshegs1.Replace("û", "ཎ");
                        Tshegs1.Replace("ü", "ཥ");
                        Tshegs1.Replace("ý", "་");
                        Tshegs1.Replace("þ", "་");
                        Tshegs1.Replace("ÿ", "ཊྲ");
                        Tshegs1.Replace("»", "ཟ");
                        Tshegs1.Replace("I", "ཤྱ");
                        Tshegs1.Replace("ˇ", "ཛྲ");
                        Tshegs1.Replace("˘", "ྟྲ");
                        Tshegs1.Replace("˙", "ྪ");
                        Tshegs1.Replace("˚", "ྭ");
                        Tshegs1.Replace("ÿ", "་");
                        Tshegs1.Replace("˛", "ར");
                        Tshegs1.Replace("˝", "རྱ");
                        Tshegs1.Replace("Σ", "ཁྱ");
                        Tshegs1.Replace("Ω", "ྰ");
                        Tshegs1.Replace("π", "ྠ");
                        Tshegs1.Replace("∂", "ྦ");
                        Tshegs1.Replace("∆", "ཛ");
                        Tshegs1.Replace("∏", "ཐྱ");
                        Tshegs1.Replace("∕", "ཥྱ");
                        Tshegs1.Replace("∙", "ོ");
                        Tshegs1.Replace("√", "ླ");
                        Tshegs1.Replace("∞", "ྛ");
                        Tshegs1.Replace("∫", "ྴ");
                        Tshegs1.Replace("≈", "ྱ");
                        Tshegs1.Replace("≠", "ཿ");
                        Tshegs1.Replace("≤", "ཌྲ");
                        Tshegs1.Replace("≥", "ྵྲ");
                        Tshegs1.Replace("◊", "ྡྲ");
                        Tshegs1.Replace("\uF002", "ཌྱ");
                        Tshegs1.Replace("’", "རྣ");
                        Tshegs1.Replace("“", "ྡ");
                        Tshegs1.Replace("‘", "ྣ");
                        Tshegs1.Replace("μ", "ྷ");
                                            
                         
                    }
                    else
                    {
                        // Any other font: the character is copied through unchanged except for μ,
                        // ﬁ and ∑, so ordinary text in another font keeps its characters.
                        Tshegs1.Replace("μ", "ྷ");
                        Tshegs1.Replace("ﬁ", "ྚྲ");
                        Tshegs1.Replace("∑", "ཁྱ");
                        
                    }

                }
                // Runs for every font. For LTibetan and LTibetanColorado characters this is the
                // only rule that turns ∑ into ཁྱ, since their tables key on Σ and on the literal
                // text ChrW(&H2211) instead; in the other-font branch ∑ has already been replaced,
                // so nothing is left to match.
                Tshegs1.Replace("∑", "ཁྱ");
               
                // Appending after the font branch keeps the output in source order; an empty
                // result leaves converted as it was.
                converted += Tshegs1.ToString();
                
                
            
                // Value stays below Maximum here, because l is below the text's length.
                ToolStripProgressBar1.Value = l;
                // With 200 characters and l = 50: (50 - 0) / (200 - 0) * 100 = 25, shown as "25%".
                // The double cast keeps the division from being integer division, which would give
                // 0 for every l below Maximum; the int cast truncates, so 1 of 3 shows 33. The
                // last value reached is (n - 1) / n, for example 75% for 4 characters.
                int percentage = (int)((double)(ToolStripProgressBar1.Value - ToolStripProgressBar1.Minimum) / (ToolStripProgressBar1.Maximum - ToolStripProgressBar1.Minimum) * 100);
                // The window title is overwritten on every step and is left at the last percentage
                // after the loop.
                this.Text = percentage.ToString()+"%";

            }
            // Text takes plain text, so richTextBox2 receives the converted characters without any
            // of richTextBox1's fonts.
            richTextBox2.Text = converted;
            // These labels report the loop counter, the source length and the bar's Value and
            // Maximum after the run; for non-empty text Value is TextLength - 1, one less than the
            // counter shown in label1.
            label1.Text = "i = " + l.ToString();
            label2.Text = "rich text lenthe = " + richTextBox1.TextLength.ToString();
            label3.Text = "Pro value = " + ToolStripProgressBar1.Value.ToString();
            label4.Text = "pro max = " + ToolStripProgressBar1.Maximum;

            // After the loop l equals TextLength, which is Maximum, so the completion branch
            // below runs, for empty text too.
            if (l < ToolStripProgressBar1.Maximum)
            {
                
            }
            else
            {
                
                // Completion branch: shows an OK dialog with the information icon through MsgBox,
                // then resets the bar to 0 and hides it along with ToolStripStatusLabel1, which
                // this method never made visible itself.
                MsgBox.Show("ཡིག་ཆ་འདི་ལེགས་པར་བསྒྱུར་ཟིན།", "གལ་ཆེའི་གསལ་བརྡ།", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ToolStripProgressBar1.Value = 0;
                ToolStripProgressBar1.Visible = false;
                ToolStripStatusLabel1.Visible = false;



            }

        }

        /// <summary>
        /// Calls Set on m_stopThreadsEvent when the form loads.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            m_stopThreadsEvent.Set(); 
        }

        private void label5_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Passes the toolbar text box's contents to ColorAll unchanged; no check is made here for
        /// empty text.
        /// </summary>
        private void toolStripButton9_Click(object sender, EventArgs e)
        {
              ColorAll(ToolStripTextBox1.Text);
                 
        }

        /// <summary>
        /// Converts richTextBox1 by one of two routes chosen from toolStripComboBox2, after
        /// normalising font names in its RTF.
        /// </summary>
        private void toolStripButton12_Click(object sender, EventArgs e)
        {
            // Editing Rtf rather than Text keeps fonts and formatting, so the reload below renames
            // fonts without losing layout.
            System.Text.StringBuilder rtf = new System.Text.StringBuilder(richTextBox1.Rtf);
            // These replacements act on the raw RTF, so they hit font-table entries and any
            // literal text that matches alike. After the reload every run named LTibetan Greek or
            // LTibetanColorado is named LTibetan, so ConvertLTibetanByCharacter's LTibetan table
            // would apply to it.
            rtf.Replace("LTibetan Greek", "LTibetan");
            // ∑ and 蜡 are mapped to ཁྱ directly in the RTF string, whatever font they are in.
            rtf.Replace("∑", "ཁྱ");
            rtf.Replace("蜡", "ཁྱ");
            rtf.Replace("LTibetanColorado", "LTibetan");
            
            // The rewrite is applied before any length check or confirmation, so it stays in
            // richTextBox1 even when the text turns out too short or the user answers No or
            // Cancel.
            richTextBox1.Rtf = rtf.ToString();

           
            
            // More than one character is required: a document holding a single character gets the
            // same message as an empty one.
            if (richTextBox1.TextLength > 1)
            {
                // The comparison is exact and case-sensitive; a combo value other than LTibetan or
                // Chanakya leaves only the RTF rewrite done.
                if (toolStripComboBox2.Text == "LTibetan")
                  {
                      DialogResult r;
                      // Only Yes continues; No and Cancel both leave richTextBox2 as it was.
                      r = MsgBox.Show("འདི་ནི་ཐད་ཀར་ཡི་གེ་གང་ཡོད་གཅིག་གྱུར་བོད་ཡིག་ལ་བསྒྱུར་ཆས་ཡིན།\n བོད་ནང་དུ་དབྱིན་སོགས་ཡོད་ཚེ་འདིས་བསྒྱུར་མི་རུང་།\n\nཁྱེད་ཀྱིས་ LTibetan ཡིག་གཟུགས་བརྗེ་བསྒྱུར་བདམས་འདུག\nཁྱེད་ཀྱིས་ངེས་པར་ཡིག་ཆ་འདི་ LTibetan གཅིག་གྱུར་ཡིག་གཟུགས་ལ་བསྒྱུར་རྒྱུ་ཡིན་ནམ།", "གལ་ཆེའི་གསལ་བརྡ།", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                      if (r == DialogResult.Yes)
                    {
                        Translet1 converter = new Translet1();
                        // This route converts richTextBox1's plain text through
                        // Translet1.ConvertLTibetanToUnicode and does not look at fonts, unlike
                        // ConvertLTibetanByCharacter.
                        richTextBox2.Text = converter.ConvertLTibetanToUnicode(richTextBox1.Text);
                        // Two more replacements are applied to the converter's output before it is
                        // written back: Ω gives ྰ, as in the character tables, and € gives རྐ.
                        System.Text.StringBuilder stt = new System.Text.StringBuilder(richTextBox2.Text);
                        stt.Replace("Ω", "ྰ");
                        stt.Replace("€", "རྐ");
                        richTextBox2.Text = stt.ToString();

                    }
                }
                else
                  {
                      if (toolStripComboBox2.Text == "Chanakya")
                      {
                          DialogResult r;
                          // Same confirmation pattern as the LTibetan route: only Yes proceeds.
                          r = MsgBox.Show("ཁྱེད་ཀྱིས་ Chanaky ཡིག་གཟུགས་བརྗེ་བསྒྱུར་བདམས་འདུག\nཁྱེད་ཀྱིས་ངེས་པར་ཡིག་ཆ་འདི་ Chanaky གཅིག་གྱུར་ཡིག་གཟུགས་ལ་བསྒྱུར་རྒྱུ་ཡིན་ནམ།", "གལ་ཆེའི་གསལ་བརྡ།", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                          if (r == DialogResult.Yes)
                          {
                              // ColourAndConvertBoth receives the control itself, not its text;
                              // afterwards richTextBox2 is switched to the Atisha Bharat family at
                              // 22 points, regular style.
                              ColourAndConvertBoth(richTextBox1);
                              richTextBox2.Font = new Font("Atisha Bharat", 22, FontStyle.Regular);

                          } 

                      }
                      
                     
                  }


            }
            else
            {
                // Shown with Yes and No buttons, but the answer is not read, so either button
                // simply closes the dialog.
                MsgBox.Show("ཡིག་ཆ་མི་འདུག་སྟོང་པ་རེད་འདུག", "གལ་ཆེའི་གསལ་བརྡ།", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

            }

        }

        /// <summary>
        /// Runs the clean-up passes over richTextBox2 in a fixed order. Every '+' is removed from
        /// richTextBox2 after each of the first three passes, so richTextBox2 holds no '+' when
        /// MoveShortIAfterConjunct, MoveRephAfterVowelSign and MoveRephAfterConsonant start. No
        /// such cleanup follows MoveRephAfterConsonant or FixClusters.
        /// </summary>
        public void RunCleanUpPasses()
        {
            // label1 carries a status message while the first three passes run and is cleared
            // before the last two.
            label1.Text = "ཅུང་ཙམ་སྒུག་རོགས་གནང་། ";

                MoveShortIAfterConsonant();
                // Replace without a range removes every '+' anywhere in richTextBox2, whatever put
                // it there.
                System.Text.StringBuilder stt = new System.Text.StringBuilder(richTextBox2.Text);
                stt.Replace("+", "");
                // The builder holds plain text, so writing it back replaces richTextBox2's whole
                // content with unformatted text before the next pass reads it.
                richTextBox2.Text = stt.ToString();

                // Reads richTextBox2 as left by the previous pass and its '+' removal, so swapping
                // passes changes what each one sees.
                MoveShortIAfterConjunct();
                System.Text.StringBuilder stt2 = new System.Text.StringBuilder(richTextBox2.Text);
                stt2.Replace("+", "");
                richTextBox2.Text = stt2.ToString();

                MoveRephAfterVowelSign();
                System.Text.StringBuilder stt3 = new System.Text.StringBuilder(richTextBox2.Text);
                stt3.Replace("+", "");
                richTextBox2.Text = stt3.ToString();
                
                label1.Text = "";
                // label1 is already empty here, so nothing is shown while these last two passes
                // run.
                MoveRephAfterConsonant();
                FixClusters();
        }

    }
}
