/*
 * Turns text set in the LTibetan font inside a RichTextBox into Tibetan-script characters, and
 * colours the source box to show which parts were converted. First it renames some font names in
 * richTextBox1's RTF so that they read as plain LTibetan. Then it walks rtb in 15-character
 * chunks. A chunk wholly in LTibetan is sent through a long, ordered chain of StringBuilder
 * replacements. A chunk in one other font is copied almost unchanged, and a chunk that mixes fonts
 * is handled one character at a time. The converted pieces are joined in order into one string,
 * which goes to richTextBox2, and the counts and elapsed seconds go to labels, the progress bar
 * and a message box.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace fontSearchRiceStringBulder
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Uses rtb's selection as its cursor. Every chunk and character is examined by selecting
        /// it, reading SelectionFont and setting SelectionColor, so the caller's selection is lost
        /// and rtb is left coloured. The method returns nothing; its output is richTextBox2's text
        /// and the four labels.
        /// </summary>
        private void ColourAndConvertLTibetan(RichTextBox rtb)
        {
            // correct counts whole 15-character chunks in LTibetan, while intermix and garbage
            // count single characters inside mixed chunks. A chunk wholly in another font adds to
            // none of them, so the labels mix units.
            int correct = 0;
            int intermix = 0;
            int garbage = 0;
            richTextBox2.Clear();
            StringBuilder rtf = new StringBuilder(richTextBox1.Rtf);
            // Replace acts on every match in the RTF, font table and body alike, and "LTibetan
            // Greek" must be replaced before anything else that could match inside it.
            rtf.Replace("LTibetan Greek", "LTibetan");
            rtf.Replace("LTibetanColorado", "LTibetan");
            rtf.Replace("Times-Roman", "Times New Roman");
            // Writing the RTF back reloads the box's whole content, so this has to happen before
            // the loop starts selecting ranges.
            richTextBox1.Rtf = rtf.ToString();
            // Timing starts after the RTF rewrite, so the seconds reported later cover only the
            // chunk loop and the conversion.
            Stopwatch stopWatch = new Stopwatch();
            stopWatch.Start();
            // Collects the converted text in document order. Each chunk, or each character of a
            // mixed chunk, is appended once as it is processed.
            string ab = "";
            int pp = 0;
            // cc only controls the loop and the progress bar, and it stays equal to the chunk
            // start j. For a text of 40 characters, the passes start at 0, 15 and 30, and the last
            // pass covers 30 to 39.
            int cc = 0;
            // The <= lets the loop run one pass at the very end when the length is a multiple of
            // 15. For a text of 30 characters, the passes are at 0, 15 and 30, and the last one
            // selects nothing. Because j equals cc, a selection never starts past the end of the
            // text.
            while (cc <= rtb.TextLength)
            {
                // Progress bar
                ToolStripProgressBar1.Minimum = 0;
                // Maximum is reset to TextLength on each pass. Value is cc, which the loop
                // condition keeps no greater than TextLength, so Value always stays inside the
                // range.
                ToolStripProgressBar1.Maximum = rtb.TextLength; // Passing the counter value to ToolStripProgressBar1
                ToolStripProgressBar1.Value = cc;

                int j = pp;
                pp = pp + 15;
                // The last chunk may be shorter than 15 characters when it reaches the end of the
                // text.
                rtb.Select(j, 15);

                try
                {
                    // In WinForms, SelectionFont is null when the selection holds more than one
                    // font. Reading .Name then throws a NullReferenceException, and that is what
                    // sends a mixed chunk into the catch below for character-by-character
                    // handling.
                    if (rtb.SelectionFont.Name == "LTibetan")
                    {
                        // correct is incremented before any conversion. If a later line in this
                        // block throws, the catch also processes the chunk, and the count stays
                        // raised.
                        correct++;
                        rtb.SelectionColor = System.Drawing.Color.DarkGreen;
                        StringBuilder sb = new StringBuilder(rtb.SelectedText);
                        // Each Replace works on the result of every Replace before it. Moving a
                        // line can therefore change the output whenever an earlier replacement
                        // produces text that a later pattern matches.
                        sb.Replace("ྭ", "ྜྲ");
                        sb.Replace("?", "ཧྲ");
                        sb.Replace("ChrW(&H201C)", "ྡ");
                        sb.Replace("ChrW(&H201D)", "རྡ");
                        sb.Replace("ChrW(&H2019)", "རྣ");
                        sb.Replace("ChrW(&H2211)", "ཁྱ");
                        sb.Replace("ChrW(&H3A9)", "ཱ");
                        sb.Replace("!", "།");
                        sb.Replace("#", "ི");
                        sb.Replace("$", "ུ");
                        sb.Replace("%", "ུ");
                        sb.Replace("&", "ུ");
                        sb.Replace("'", "ཧྲ");
                        sb.Replace("(", "ོ");
                        sb.Replace(")", "༄༅");
                        sb.Replace("*", "ེ");
                        sb.Replace("+", "ྃ");
                        sb.Replace(",", "ཨ");
                        sb.Replace("-", "་");
                        sb.Replace(".", "ཕ༹");
                        sb.Replace("/", "བ༹");
                        sb.Replace("0", "༠");
                        sb.Replace("1", "༡");
                        sb.Replace("2", "༢");
                        sb.Replace("3", "༣");
                        sb.Replace("4", "༤");
                        sb.Replace("5", "༥");
                        sb.Replace("6", "༦");
                        sb.Replace("7", "༧");
                        sb.Replace("8", "༨");
                        sb.Replace("9", "༩");
                        sb.Replace(":", "ཟ");
                        sb.Replace(";", "ཟ");
                        sb.Replace("<", "རྞ");
                        sb.Replace("=", "ཾ");
                        sb.Replace(">", "ཥ");
                        // An empty replacement deletes the matched character. The lines on 166,
                        // 169 and 188 do the same for their characters.
                        sb.Replace("@", "");
                        sb.Replace("A", "པ");
                        sb.Replace("B", "ཤ");
                        sb.Replace("C", "ྲ");
                        sb.Replace("D", "བ");
                        sb.Replace("E", "ག");
                        sb.Replace("F", "མ");
                        sb.Replace("G", "ཙ");
                        sb.Replace("H", "ཚ");
                        sb.Replace("I", "ྙ");
                        sb.Replace("J", "ཛ");
                        sb.Replace("K", "ྭ");
                        sb.Replace("L", "ྀ");
                        sb.Replace("M", "ཧ");
                        sb.Replace("N", "ས");
                        sb.Replace("O", "ཏ");
                        // Some replacements insert several characters. ab can therefore grow
                        // longer than rtb's text, but chunk positions come only from rtb indexes,
                        // so this growth never shifts the chunking.
                        sb.Replace("P", "ཧཱུྃ");
                        sb.Replace("Q", "ཀ");
                        sb.Replace("R", "གྱ");
                        sb.Replace("S", "ཕ");
                        sb.Replace("T", "ཾ");
                        sb.Replace("U", "ཇ");
                        sb.Replace("V", "ལ");
                        sb.Replace("W", "ཀྱ");
                        sb.Replace("X", "ྱ");
                        sb.Replace("Y", "རྩྱ");
                        sb.Replace("Z", "ཱ");
                        sb.Replace("[", "ད");
                        sb.Replace("\\", "ཏྲ");
                        sb.Replace("]", "ན");
                        sb.Replace("^", "ུ");
                        sb.Replace("_", "༈");
                        sb.Replace("`", "ཡ");
                        sb.Replace("a", "པ");
                        sb.Replace("b", "ཤ");
                        sb.Replace("c", "ར");
                        sb.Replace("d", "བ");
                        sb.Replace("e", "ག");
                        sb.Replace("f", "མ");
                        sb.Replace("g", "ཙ");
                        sb.Replace("h", "ཚ");
                        sb.Replace("i", "ཉ");
                        sb.Replace("j", "ཛ");
                        sb.Replace("k", "ཝ");
                        sb.Replace("l", "ཞ");
                        sb.Replace("m", "ཧ");
                        sb.Replace("n", "ས");
                        sb.Replace("o", "ཏ");
                        sb.Replace("p", "ཐ");
                        sb.Replace("q", "ཀ");
                        sb.Replace("r", "ང");
                        sb.Replace("s", "ཕ");
                        sb.Replace("t", "ཅ");
                        sb.Replace("u", "ཇ");
                        sb.Replace("v", "ལ");
                        sb.Replace("w", "ཁ");
                        sb.Replace("x", "ཡ");
                        sb.Replace("y", "ཆ");
                        sb.Replace("z", "འ");
                        sb.Replace("{", "ད");
                        sb.Replace("|", "ན");
                        sb.Replace("}", "྄");
                        sb.Replace("~", "ྶ");
                        sb.Replace("‚", "༄");
                        sb.Replace("ƒ", "ྨ");
                        sb.Replace("„", "ཁྲ");
                        sb.Replace("…", "རྞ");
                        sb.Replace("†", "ྕ");
                        sb.Replace("‡", "ཎྱ");
                        sb.Replace("ˆ", "ྟྭ");
                        sb.Replace("‰", "རྒ");
                        sb.Replace("‹", "ི");
                        sb.Replace("Œ", "རྐ");
                        sb.Replace("ChrW(&HF8FF)", "ྭ");
                        sb.Replace("ChrW(&H2018)", "ྣ");
                        sb.Replace("”", "རྡ");
                        sb.Replace("o", "");
                        sb.Replace("-", "");
                        sb.Replace("_", "ᨏ");
                        sb.Replace("˜", "ཧྱ");
                        sb.Replace("™", "ཥ");
                        sb.Replace("š", "");
                        sb.Replace("›", "རྒ");
                        sb.Replace("œ", "ྐ");
                        sb.Replace("ž", "");
                        sb.Replace("Ÿ", "རྡ");
                        sb.Replace("¡", "ཥ");
                        sb.Replace("¢", "རྒ");
                        sb.Replace("£", "ཊ");
                        sb.Replace("¤", "རྐ");
                        sb.Replace("¥", "ཋྱ");
                        sb.Replace("¦", "");
                        sb.Replace("§", "ཌ");
                        sb.Replace("¨", "ྗ");
                        sb.Replace("©", "ྩ");
                        sb.Replace("ª", "ᨐ");
                        sb.Replace("«", "ྲ");
                        sb.Replace("(\u00AD", "ོ");
                        // Soft hyphens (U+00AD) are removed here. This runs after the rule on the
                        // line above, which first tries to match a soft hyphen that follows "(".
                        sb.Replace("\u00AD", "");
                        sb.Replace("®", "ྔ");
                        sb.Replace("¯", "ཋ");
                        sb.Replace("°", "ེ");
                        sb.Replace("±", "ཾ");
                        sb.Replace("²", "");
                        sb.Replace("³", "");
                        sb.Replace("´", "ྒ");
                        sb.Replace("µ", "ྷ");
                        sb.Replace("¸", "ྼ");
                        sb.Replace("¹", "");
                        sb.Replace("º", "༔");
                        sb.Replace("»", "ཋྱ");
                        sb.Replace("¼", "");
                        sb.Replace("¿", "ྷྱ");
                        sb.Replace("À", "ྀ");
                        sb.Replace("Á", "རྠ");
                        sb.Replace("Â", "རྔ");
                        sb.Replace("Ã", "ཻ");
                        sb.Replace("Ä", "རྦ");
                        sb.Replace("Å", "རྤ");
                        sb.Replace("Æ", "ྟྱ");
                        sb.Replace("Ç", "ྑྱ");
                        sb.Replace("È", "རྙ");
                        sb.Replace("É", "ྜྲ");
                        sb.Replace("Ê", "ངྲ");
                        sb.Replace("Ë", "རྗ");
                        sb.Replace("Ì", "རྩ");
                        sb.Replace("Í", "རྣ");
                        sb.Replace("Î", "རྦ");
                        sb.Replace("Ï", "རྨ");
                        sb.Replace("Ð", "");
                        sb.Replace("Ñ", "ཉྱ");
                        sb.Replace("Ò", "རྗ");
                        sb.Replace("Ó", "རྟ");
                        sb.Replace("Ô", "རྫ");
                        sb.Replace("Õ", "ཽ");
                        sb.Replace("Ö", "ྑ");
                        sb.Replace("×", "");
                        sb.Replace("Ø", "རྟ");
                        sb.Replace("Ù", "ྻ");
                        sb.Replace("Ú", "ཉྲ");
                        sb.Replace("Û", "ྰ");
                        sb.Replace("Ü", "ིཾ");
                        sb.Replace("Ý", "");
                        sb.Replace("Þ", "");
                        sb.Replace("ß", "ྥ");
                        sb.Replace("à", "རྵ");
                        sb.Replace("á", "ེཾ");
                        sb.Replace("â", "ཊྱ");
                        sb.Replace("ã", "ང");
                        sb.Replace("ä", "ཎ");
                        sb.Replace("å", "ྤ");
                        sb.Replace("æ", "ཛྱ");
                        sb.Replace("ç", "ྲ");
                        sb.Replace("è", "ཌ");
                        sb.Replace("é", "ཊ");
                        sb.Replace("ê", "ྞ");
                        sb.Replace("ë", "ཁ");
                        sb.Replace("ì", "ཉ");
                        sb.Replace("í", "ངྱ");
                        sb.Replace("î", "ཉྱ");
                        sb.Replace("ï", "ནྱ");
                        sb.Replace("ð", "");
                        sb.Replace("ñ", "དྱ");
                        sb.Replace("ò", "རྨ");
                        sb.Replace("ó", "ཏྱ");
                        sb.Replace("ô", "ཊྱ");
                        sb.Replace("õ", "ཊ");
                        sb.Replace("ö", "ྷ");
                        sb.Replace("÷", "ྷྲ");
                        sb.Replace("ø", "ྟ");
                        sb.Replace("ù", "ཌ");
                        sb.Replace("ú", "ཋ");
                        sb.Replace("û", "ཎ");
                        sb.Replace("ü", "ཥ");
                        sb.Replace("ý", "་");
                        // Both ý and þ produce the same character.
                        sb.Replace("þ", "་"); //extra space
                        sb.Replace("ÿ", "ཊྲ");
                        sb.Replace("»", "ཟ");
                        sb.Replace("I", "ཤྱ");
                        sb.Replace("ˇ", "ཛྲ");
                        sb.Replace("˘", "ྟྲ");
                        sb.Replace("˙", "ྪ");
                        sb.Replace("˚", "ྭ");
                        sb.Replace("ÿ", "་"); // extra space
                        sb.Replace("˛", "ར");
                        sb.Replace("˝", "རྱ");
                        sb.Replace("Σ", "ཁྱ");
                        sb.Replace("Ω", "ྰ");
                        sb.Replace("π", "ྠ");
                        sb.Replace("∂", "ྦ");
                        sb.Replace("∆", "ཛ");
                        sb.Replace("∏", "ཐྱ");
                        sb.Replace("∕", "ཥྱ");
                        sb.Replace("∙", "ོ");
                        sb.Replace("√", "ླ");
                        sb.Replace("∞", "ྛ");
                        sb.Replace("∫", "ྴ");
                        sb.Replace("≈", "ྱ");
                        sb.Replace("≠", "ཿ");
                        sb.Replace("≤", "ཌྲ");
                        sb.Replace("≥", "ྵྲ");
                        sb.Replace("◊", "ྡྲ");

                        sb.Replace("\uF002", "ཌྱ");

                        sb.Replace("’", "རྣ");
                        sb.Replace("“", "ྡ");
                        sb.Replace("μ", "ྷ");
                        sb.Replace("∑", "ཁྱ");
                        sb.Replace("‘", "ྣ");
                        sb.Replace("˜", "ཧྱ");

                        sb.Replace("_", "༈");
                        sb.Replace("\uF8FF", "ྭ");

                        // The converted chunk is appended in place, so ab keeps the same chunk
                        // order as rtb.
                        ab = ab + sb;
                    }
                    else
                    {
                        // A chunk wholly in a font other than LTibetan is coloured red. It raises
                        // none of the three counters, so it appears in no label.
                        rtb.SelectionColor = System.Drawing.Color.Red;
                        StringBuilder sb = new StringBuilder(rtb.SelectedText);
                        // Only these two replacements run on such a chunk. All other characters
                        // reach ab unchanged.
                        sb.Replace("μ", "ྷ");
                        sb.Replace("_", "༈");
                        ab = ab + sb.ToString();
                    }
                }
                catch (Exception)
                {
                    // mreset is the last index of the chunk. It is worked out from pp, which has
                    // already been advanced by 15.
                    int mreset = pp - 1;
                    // pp was already moved 15 past the chunk start, so subtracting 15 puts both pp
                    // and g back on the chunk start. mreset was taken before this, from the
                    // advanced pp. For a chunk at 30, pp is 45, so mreset is 44 and pp and g
                    // become 30.
                    int g = pp = pp - 15;

                    // mreset stays fixed while i and pp both grow, so this runs mreset minus start
                    // plus one times. For the chunk at 30 it reads characters 30 to 44, 15 in all,
                    // and leaves pp at 45 for the next chunk.
                    for (int i = pp; i <= mreset; i++)
                    {
                        // pp is advanced before the character is handled, so it always points one
                        // past the character that is selected with g.
                        pp = pp + 1;

                        // Selecting one character at a time means SelectionFont covers a single
                        // font and is not null, so .Name can be read in this loop.
                        rtb.Select(g, 1);
                        g++;
                        // A character whose font name is null is skipped entirely. It is not
                        // coloured, not counted and not added to ab, so it disappears from the
                        // output.
                        if (rtb.SelectionFont.Name == null)
                        {
                        }
                        else if (rtb.SelectionFont.Name == "LTibetan")
                        {
                            // intermix counts LTibetan characters found in mixed chunks only. A
                            // 15-character chunk with 5 LTibetan characters and 10 in another font
                            // adds 5 here and 10 to garbage.
                            intermix++;
                            rtb.SelectionColor = System.Drawing.Color.Blue;
                            StringBuilder sb1 = new StringBuilder(rtb.SelectedText);
                            // This follows the whole-chunk table nearly line for line, so a
                            // character converts much the same whether its chunk is pure or mixed.
                            // Any edit made to one table needs the matching edit in the other.
                            sb1.Replace("ྭ", "ྜྲ");
                            sb1.Replace("?", "ཧྲ");
                            sb1.Replace("ChrW(&H201C)", "ྡ");
                            sb1.Replace("ChrW(&H201D)", "རྡ");
                            sb1.Replace("ChrW(&H2019)", "རྣ");
                            sb1.Replace("ChrW(&H2211)", "ཁྱ");
                            sb1.Replace("ChrW(&H3A9)", "ཱ");
                            sb1.Replace("!", "།");
                            sb1.Replace("#", "ི");
                            sb1.Replace("$", "ུ");
                            sb1.Replace("%", "ུ");
                            sb1.Replace("&", "ུ");
                            sb1.Replace("'", "ཧྲ");
                            sb1.Replace("(", "ོ");
                            sb1.Replace(")", "༄༅");
                            sb1.Replace("*", "ེ");
                            sb1.Replace("+", "ྃ");
                            sb1.Replace(",", "ཨ");
                            sb1.Replace("-", "་");
                            sb1.Replace(".", "ཕ༹");
                            sb1.Replace("/", "བ༹");
                            sb1.Replace("0", "༠");
                            sb1.Replace("1", "༡");
                            sb1.Replace("2", "༢");
                            sb1.Replace("3", "༣");
                            sb1.Replace("4", "༤");
                            sb1.Replace("5", "༥");
                            sb1.Replace("6", "༦");
                            sb1.Replace("7", "༧");
                            sb1.Replace("8", "༨");
                            sb1.Replace("9", "༩");
                            sb1.Replace(":", "ཟ");
                            sb1.Replace(";", "ཟ");
                            sb1.Replace("<", "རྞ");
                            sb1.Replace("=", "ཾ");
                            sb1.Replace(">", "ཥ");
                            sb1.Replace("@", "");
                            sb1.Replace("A", "པ");
                            sb1.Replace("B", "ཤ");
                            sb1.Replace("C", "ྲ");
                            sb1.Replace("D", "བ");
                            sb1.Replace("E", "ག");
                            sb1.Replace("F", "མ");
                            sb1.Replace("G", "ཙ");
                            sb1.Replace("H", "ཚ");
                            sb1.Replace("I", "ྙ");
                            sb1.Replace("J", "ཛ");
                            sb1.Replace("K", "ྭ");
                            sb1.Replace("L", "ྀ");
                            sb1.Replace("M", "ཧ");
                            sb1.Replace("N", "ས");
                            sb1.Replace("O", "ཏ");
                            sb1.Replace("P", "ཧཱུྃ");
                            sb1.Replace("Q", "ཀ");
                            sb1.Replace("R", "གྱ");
                            sb1.Replace("S", "ཕ");
                            sb1.Replace("T", "ཾ");
                            sb1.Replace("U", "ཇ");
                            sb1.Replace("V", "ལ");
                            sb1.Replace("W", "ཀྱ");
                            sb1.Replace("X", "ྱ");
                            sb1.Replace("Y", "རྩྱ");
                            sb1.Replace("Z", "ཱ");
                            sb1.Replace("[", "ད");
                            sb1.Replace("\\", "ཏྲ");
                            sb1.Replace("]", "ན");
                            sb1.Replace("^", "ུ");
                            sb1.Replace("_", "༈");
                            sb1.Replace("`", "ཡ");
                            sb1.Replace("a", "པ");
                            sb1.Replace("b", "ཤ");
                            sb1.Replace("c", "ར");
                            sb1.Replace("d", "བ");
                            sb1.Replace("e", "ག");
                            sb1.Replace("f", "མ");
                            sb1.Replace("g", "ཙ");
                            sb1.Replace("h", "ཚ");
                            sb1.Replace("i", "ཉ");
                            sb1.Replace("j", "ཛ");
                            sb1.Replace("k", "ཝ");
                            sb1.Replace("l", "ཞ");
                            sb1.Replace("m", "ཧ");
                            sb1.Replace("n", "ས");
                            sb1.Replace("o", "ཏ");
                            sb1.Replace("p", "ཐ");
                            sb1.Replace("q", "ཀ");
                            sb1.Replace("r", "ང");
                            sb1.Replace("s", "ཕ");
                            sb1.Replace("t", "ཅ");
                            sb1.Replace("u", "ཇ");
                            sb1.Replace("v", "ལ");
                            sb1.Replace("w", "ཁ");
                            sb1.Replace("x", "ཡ");
                            sb1.Replace("y", "ཆ");
                            sb1.Replace("z", "འ");
                            sb1.Replace("{", "ད");
                            sb1.Replace("|", "ན");
                            sb1.Replace("}", "྄");
                            sb1.Replace("~", "ྶ");
                            sb1.Replace("‚", "༄");
                            sb1.Replace("ƒ", "ྨ");
                            sb1.Replace("„", "ཁྲ");
                            sb1.Replace("…", "རྞ");
                            sb1.Replace("†", "ྕ");
                            sb1.Replace("‡", "ཎྱ");
                            sb1.Replace("ˆ", "ྟྭ");
                            sb1.Replace("‰", "རྒ");
                            sb1.Replace("‹", "ི");
                            sb1.Replace("Œ", "རྐ");
                            sb1.Replace("\uF8FF", "ྭ");
                            sb1.Replace("ChrW(&H2018)", "ྣ");
                            sb1.Replace("”", "རྡ");
                            sb1.Replace("o", "");
                            sb1.Replace("-", "");
                            sb1.Replace("_", "ᨏ");
                            sb1.Replace("˜", "ཧྱ");
                            sb1.Replace("™", "ཥ");
                            sb1.Replace("š", "");
                            sb1.Replace("›", "རྒ");
                            sb1.Replace("œ", "ྐ");
                            sb1.Replace("ž", "");
                            sb1.Replace("Ÿ", "རྡ");
                            sb1.Replace("¡", "ཥ");
                            sb1.Replace("¢", "རྒ");
                            sb1.Replace("£", "ཊ");
                            sb1.Replace("¤", "རྐ");
                            sb1.Replace("¥", "ཋྱ");
                            sb1.Replace("¦", "");
                            sb1.Replace("§", "ཌ");
                            sb1.Replace("¨", "ྗ");
                            sb1.Replace("©", "ྩ");
                            sb1.Replace("ª", "ᨐ");
                            sb1.Replace("«", "ྲ");
                            sb1.Replace("(\u00AD", "ོ");
                            sb1.Replace("\u00AD", "");

                            sb1.Replace("®", "ྔ");
                            sb1.Replace("¯", "ཋ");
                            sb1.Replace("°", "ེ");
                            sb1.Replace("±", "ཾ");
                            sb1.Replace("²", "");
                            sb1.Replace("³", "");
                            sb1.Replace("´", "ྒ");
                            sb1.Replace("µ", "ྷ");
                            sb1.Replace("¸", "ྼ");
                            sb1.Replace("¹", "");
                            sb1.Replace("º", "༔");
                            sb1.Replace("»", "ཋྱ");
                            sb1.Replace("¼", "");
                            sb1.Replace("¿", "ྷྱ");
                            sb1.Replace("À", "ྀ");
                            sb1.Replace("Á", "རྠ");
                            sb1.Replace("Â", "རྔ");
                            sb1.Replace("Ã", "ཻ");
                            sb1.Replace("Ä", "རྦ");
                            sb1.Replace("Å", "རྤ");
                            sb1.Replace("Æ", "ྟྱ");
                            sb1.Replace("Ç", "ྑྱ");
                            sb1.Replace("È", "རྙ");
                            sb1.Replace("É", "ྜྲ");
                            sb1.Replace("Ê", "ངྲ");
                            sb1.Replace("Ë", "རྗ");
                            sb1.Replace("Ì", "རྩ");
                            sb1.Replace("Í", "རྣ");
                            sb1.Replace("Î", "རྦ");
                            sb1.Replace("Ï", "རྨ");
                            sb1.Replace("Ð", "");
                            sb1.Replace("Ñ", "ཉྱ");
                            sb1.Replace("Ò", "རྗ");
                            sb1.Replace("Ó", "རྟ");
                            sb1.Replace("Ô", "རྫ");
                            sb1.Replace("Õ", "ཽ");
                            sb1.Replace("Ö", "ྑ");
                            sb1.Replace("×", "");
                            sb1.Replace("Ø", "རྟ");
                            sb1.Replace("Ù", "ྻ");
                            sb1.Replace("Ú", "ཉྲ");
                            sb1.Replace("Û", "ྰ");
                            sb1.Replace("Ü", "ིཾ");
                            sb1.Replace("Ý", "");
                            sb1.Replace("Þ", "");
                            sb1.Replace("ß", "ྥ");
                            sb1.Replace("à", "རྵ");
                            sb1.Replace("á", "ེཾ");
                            sb1.Replace("â", "ཊྱ");
                            sb1.Replace("ã", "ང");
                            sb1.Replace("ä", "ཎ");
                            sb1.Replace("å", "ྤ");
                            sb1.Replace("æ", "ཛྱ");
                            sb1.Replace("ç", "ྲ");
                            sb1.Replace("è", "ཌ");
                            sb1.Replace("é", "ཊ");
                            sb1.Replace("ê", "ྞ");
                            sb1.Replace("ë", "ཁ");
                            sb1.Replace("ì", "ཉ");
                            sb1.Replace("í", "ངྱ");
                            sb1.Replace("î", "ཉྱ");
                            sb1.Replace("ï", "ནྱ");
                            sb1.Replace("ð", "");
                            sb1.Replace("ñ", "དྱ");
                            sb1.Replace("ò", "རྨ");
                            sb1.Replace("ó", "ཏྱ");
                            sb1.Replace("ô", "ཊྱ");
                            sb1.Replace("õ", "ཊ");
                            sb1.Replace("ö", "ྷ");
                            sb1.Replace("÷", "ྷྲ");
                            sb1.Replace("ø", "ྟ");
                            sb1.Replace("ù", "ཌ");
                            sb1.Replace("ú", "ཋ");
                            sb1.Replace("û", "ཎ");
                            sb1.Replace("ü", "ཥ");
                            sb1.Replace("ý", "་");
                            sb1.Replace("þ", "་"); //extra space
                            sb1.Replace("ÿ", "ཊྲ");
                            sb1.Replace("»", "ཟ");
                            sb1.Replace("I", "ཤྱ");
                            sb1.Replace("ˇ", "ཛྲ");
                            sb1.Replace("˘", "ྟྲ");
                            sb1.Replace("˙", "ྪ");
                            sb1.Replace("˚", "ྭ");
                            sb1.Replace("ÿ", "་"); // extra space
                            sb1.Replace("˛", "ར");
                            sb1.Replace("˝", "རྱ");
                            sb1.Replace("Σ", "ཁྱ");
                            sb1.Replace("Ω", "ྰ");
                            sb1.Replace("π", "ྠ");
                            sb1.Replace("∂", "ྦ");
                            sb1.Replace("∆", "ཛ");
                            sb1.Replace("∏", "ཐྱ");
                            sb1.Replace("∕", "ཥྱ");
                            sb1.Replace("∙", "ོ");
                            sb1.Replace("√", "ླ");
                            sb1.Replace("∞", "ྛ");
                            sb1.Replace("∫", "ྴ");
                            sb1.Replace("≈", "ྱ");
                            sb1.Replace("≠", "ཿ");
                            sb1.Replace("≤", "ཌྲ");
                            sb1.Replace("≥", "ྵྲ");
                            sb1.Replace("◊", "ྡྲ");
                            sb1.Replace("\uF002", "ཌྱ");
                            sb1.Replace("’", "རྣ");
                            sb1.Replace("“", "ྡ");
                            sb1.Replace("μ", "ྷ");
                            sb1.Replace("∑", "ཁྱ");
                            sb1.Replace("‘", "ྣ");

                            sb1.Replace("_", "༈");
                            // Appending one character at a time keeps ab in rtb's order, even when
                            // LTibetan and other-font characters alternate inside a chunk.
                            ab = ab + sb1;
                            // g and pp each move by one per character, so this leaves g at the
                            // index of the next character.
                            g = pp;
                        }
                        else
                        {
                            //sequence if is NOT tibetan get RED as A COLOR
                            garbage++;
                            // Characters in another font are marked red, the same colour used for
                            // whole other-font chunks, and are counted in garbage.
                            rtb.SelectionColor = System.Drawing.Color.Red;
                            StringBuilder sb1 = new StringBuilder(rtb.SelectedText);
                            // Unlike the whole-chunk red branch, only μ is replaced here. An
                            // underscore in a mixed chunk passes through unchanged.
                            sb1.Replace("μ", "ྷ");
                            ab = ab + sb1;
                            g = pp;
                        }
                    }
                }

                // cc always moves 15 per pass, as pp does, mixed chunks included, and only cc ends
                // the loop.
                cc = cc + 15;
            }

            // The stopwatch stops before any output is shown, so the time does not include writing
            // richTextBox2 or the clean-up passes.
            stopWatch.Stop();

            // Dividing by 1000d gives seconds as a double. For example, 2350 ms is shown as 2.35.
            double seconds = stopWatch.ElapsedMilliseconds / 1000d;

            // ab is written to the output box in one step, after the whole loop has finished.
            richTextBox2.Text = ab;
            // Called only after richTextBox2 holds the full converted text, and before the labels
            // and the message box are updated.
            RunCleanUpPasses();

            // Each label joins its fixed Tibetan caption with a count. correct counts chunks,
            // while the other two count characters.
            label1.Text = "ཕྲེང་ཆ་ཚང་བོད་ཡིག་ཡིན་པ། " + correct;
            label2.Text = "ཕྲེང་བོད་དབྱིན་བསྲེས་པ། " + intermix;
            label3.Text = "བོད་ཡིག་དུ་མ་བསྒྱུར་བ། " + garbage;
            // The seconds value uses the default double formatting, so it shows as many decimal
            // places as the value needs.
            label4.Text = "ཁྱོན་བསྡོམས་ཀྱི་དུས་ཡིན།  སྐར་ཆ། " + seconds + " འགོར།";

            // The message box is modal, so the progress bar reset on the next line runs only after
            // the user closes it.
            MessageBox.Show("ཡིག་ཆ་འདི་ལེགས་པར་བསྒྱུར་ཟིན།" + "\n " + "དུན་ཡིན་སྐར་ཆ། " + seconds + " འགོར།");
            // Resetting Value to 0 leaves Maximum at the last text length. The next run sets the
            // range again on its first pass.
            ToolStripProgressBar1.Value = 0;
        }
    }
}
