/*
 * Maps Latin-script code characters in a rich text box to Tibetan or Devanagari Unicode, reading
 * the box in 15-character selections and picking a replacement table from each selection's font
 * name: "LTibetan", "Chanakya" or anything else. Before the walk, the RTF of richTextBox1 is
 * rewritten so that variant font names compare equal to "LTibetan". Afterwards the joined text
 * goes to richTextBox2, a clean-up routine runs, and the counters and elapsed seconds are shown in
 * four labels and a message. A selection whose font can't be read falls into a catch block that
 * walks the same 15 positions one character at a time. That block shares the position counter ret
 * with the outer loop, so the next chunk still starts in the right place. Within every table the
 * order of calls matters, because each Replace works on what the earlier ones produced.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing.Text;
using System.Security.Principal;
using MessageBoxManaged;

namespace fontSearchRiceStringBulder
{
    public partial class Form1 : Form
    {
        

        
        /// <summary>
        /// Recolours rtb chunk by chunk by font, converts each LTibetan or Chanakya chunk to
        /// Unicode through ordered replacement tables, and puts the concatenated result in
        /// richTextBox2. Whole 15-character chunks in one font are counted in wholeChunks. Chunks
        /// that mix fonts are redone one character at a time and counted in mixedCharacters or
        /// otherCharacters.
        /// </summary>
        private void ColourAndConvertAll(RichTextBox rtb)
        {

            // Counts 15-character chunks read as one font and converted whole, LTibetan and
            // Chanakya together. Chunks in other fonts are not counted here.
            int wholeChunks = 0;
            // Counts single LTibetan or Chanakya characters converted one by one inside chunks
            // that mix fonts, so it goes up by at most 15 per mixed chunk.
            int mixedCharacters = 0;
            // Counts characters in other fonts found inside mixed chunks. Whole chunks in other
            // fonts do not add to it.
            int otherCharacters = 0;
            // Empties the output box first, so text from an earlier run is never mixed with this
            // one; the new text is only written once the whole walk is done.
            richTextBox2.Clear();
            // Works on the raw RTF of richTextBox1, where font names sit in the font table, so
            // plain string replacement can merge font names before the control parses them again.
            StringBuilder rtf = new StringBuilder(richTextBox1.Rtf);
            // The font tests further down are exact string matches against "LTibetan", so text in
            // these variant fonts would otherwise go the red, unconverted path; after this
            // renaming it takes the LTibetan table.
            rtf.Replace("LTibetan Greek", "LTibetan");
            rtf.Replace("LTibetanColorado", "LTibetan");
            // Renames this font as well; because only LTibetan and Chanakya are converted, this
            // changes only the name the control reports, not which table is used.
            rtf.Replace("Times-Roman", "Times New Roman");

            // Assigning the edited RTF makes richTextBox1 reload with the merged font names. The
            // loop below reads font names from rtb, so the merge counts wherever rtb shows this
            // reloaded content.
            richTextBox1.Rtf = rtf.ToString();

            // Times the chunk walk only; the timer is stopped before the output is written and the
            // clean-up runs.
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();

            // The converted text is built up here in chunk order. Each chunk or character is
            // appended exactly once, whichever path handles it, so the output keeps the order of
            // the source.
            string convertedCode = "";

            // Start of the next selection. The outer loop moves it on by 15, and the per-character
            // pass moves it on by 1 per character, so after either path it sits 15 past the
            // chunk's start.
            int ret = 0;

            // i steps 15 and only drives the progress bar and the loop end. The selection position
            // is ret, which also steps 15, a mixed chunk included. With TextLength 40 the passes
            // are i = 0, 15, 30, so there are TextLength/15 + 1 passes.
            for (int i = 0; i <= rtb.TextLength; i += 15)
            {
                // Setting Minimum and Maximum before Value on every pass keeps the bar in range
                // even if the text length changes. The loop condition keeps i at or below
                // TextLength, so Value never goes above Maximum; with empty text all three are 0.
                ToolStripProgressBar1.Minimum = 0;
                ToolStripProgressBar1.Maximum = rtb.TextLength;
                ToolStripProgressBar1.Value = i;

                // p is the start of this chunk. ret is moved on before the font test so that the
                // catch block can work out this chunk's last position from ret.
                int p = ret;
                ret = ret + 15;
                // Chunk edges take no account of content, so a multi-character key such as "•Ê"
                // that straddles two chunks is split and matches in neither. Setting
                // SelectionColor later in this pass colours exactly these 15 positions.
                rtb.Select(p, 15);



                try
                {
                    // The comparison is exact and case-sensitive. A selection with one font whose
                    // name differs in any way, even after the RTF renaming, goes to the other-font
                    // branch and is left unconverted.
                    if (rtb.SelectionFont.Name == "LTibetan")
                    {
                        // Counts the chunk before conversion; a chunk with an LTibetan font counts
                        // even if it is made of characters that no table entry matches.
                        wholeChunks = wholeChunks + 1;
                        // Dark green marks a whole chunk converted with the LTibetan table. Blue
                        // marks single LTibetan characters from a mixed chunk, so the colours show
                        // which path each part of the source took.
                        rtb.SelectionColor = Color.DarkGreen;
                        // SelectedText gives the plain characters without formatting, so the table
                        // below works on code characters only and the source box itself is left
                        // unchanged apart from its colour.
                        StringBuilder sb = new StringBuilder(rtb.SelectedText);

                        // Each Replace rewrites the result of all earlier ones, so order decides.
                        // For example, the "K" entry further down produces ྭ, and because the ྭ
                        // entry has already run by then, that ྭ stays as it is and is not turned
                        // into ྜྲ.
                        sb.Replace("ྭ", "ྜྲ");
                        sb.Replace("?", "ཧྲ");
                        sb.Replace("ChrW(&H201C)", "ྡ");
                        sb.Replace("ChrW(&H201D)", "རྡ");
                        sb.Replace("ChrW(&H2019)", "རྣ");
                        sb.Replace("ChrW(&H2211)", "ཁྱ");
                        sb.Replace("ChrW(&H3A9)", "ཱ");
                        // ASCII punctuation comes first. The outputs are Tibetan code points,
                        // which no later key in this table uses, so these results are not
                        // rewritten again further down.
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
                        // "-" becomes the Tibetan tsheg here, before any later "-" entry, so a
                        // later entry for the same key finds nothing left to match.
                        sb.Replace("-", "་");
                        sb.Replace(".", "ཕ༹");
                        sb.Replace("/", "བ༹");
                        // Digits map one to one onto Tibetan digits, for example "2024" becomes
                        // ༢༠༢༤.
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
                        // "@" is removed rather than mapped, so such a chunk comes out shorter
                        // than its source.
                        sb.Replace("@", "");
                        // Upper- and lower-case letters usually share a result ("A" and "a" both
                        // give པ), but some differ: "C" gives the subjoined ra ྲ while "c" gives
                        // the full letter ར.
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
                        // One code character can expand to several Unicode marks. "P" alone yields
                        // a four-mark stack, so the output length can't be worked out from the
                        // input length.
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
                        // From here on the keys are typographic and Latin-1 characters beyond
                        // ASCII. Many of them stand for whole stacks, such as a superscribed ra on
                        // top of a letter.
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
                        // Soft hyphens are removed everywhere in the chunk, including any left
                        // after the entry just above has run.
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
                        sb.Replace("þ", "་");
                        sb.Replace("ÿ", "ཊྲ");
                        sb.Replace("»", "ཟ");
                        sb.Replace("I", "ཤྱ");
                        sb.Replace("ˇ", "ཛྲ");
                        sb.Replace("˘", "ྟྲ");
                        sb.Replace("˙", "ྪ");
                        sb.Replace("˚", "ྭ");
                        sb.Replace("ÿ", "་");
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
                        // Private-use code points are matched as single characters through
                        // escapes, because they have no visible form in the source.
                        sb.Replace("\uF002", "ཌྱ");
                        sb.Replace("’", "རྣ");
                        sb.Replace("“", "ྡ");
                        sb.Replace("μ", "ྷ");
                        sb.Replace("∑", "ཁྱ");
                        sb.Replace("‘", "ྣ");
                        sb.Replace("˜", "ཧྱ");
                        sb.Replace("_", "༈");
                        sb.Replace("€", "རྐ");
                        sb.Replace("Ω", "ཱ");
                        sb.Replace("\uF8FF", "ྭ");

                        // Only the converted text is appended; the chunk's colour change affects
                        // rtb and never reaches the output.
                        convertedCode = convertedCode + sb.ToString();
                    }
                    else
                    {
                        // Reached only when the chunk has a single font that is not LTibetan, so
                        // the null-font case has already thrown before this point.
                        if (rtb.SelectionFont.Name == "Chanakya")
                        {
                            // Chanakya chunks add to the same counter as LTibetan ones, so
                            // wholeChunks does not say which of the two scripts was found.
                            wholeChunks = wholeChunks + 1;
                            // Medium spring green marks a whole Chanakya chunk; the per-character
                            // Chanakya path uses a separate teal shade.
                            rtb.SelectionColor = Color.MediumSpringGreen;
                            // A fresh builder for this chunk, so replacements never reach text
                            // from another chunk.
                            StringBuilder sb = new StringBuilder(rtb.SelectedText);

                            // Digits are mapped first. Any ASCII digit that a later entry produces
                            // is therefore left as it is, because the digit entries have already
                            // run.
                            sb.Replace("1", "१");
                            sb.Replace("2", "२");
                            sb.Replace("3", "३");
                            sb.Replace("4", "४");
                            sb.Replace("5", "५");
                            sb.Replace("6", "६");
                            sb.Replace("7", "७");
                            sb.Replace("8", "८");
                            sb.Replace("9", "९");
                            sb.Replace("0", "०");

                            // Control characters in the selected text are mapped to vowel letters.
                            sb.Replace("\u0010", "ऍ");
                            sb.Replace("\u0012", "ऑ");
                            // The two-character key must run before the single "•" and "Ê" entries
                            // below. For example, "•Ê" becomes आ here; if the single entries ran
                            // first it would become अ followed by ा.
                            sb.Replace("•Ê", "आ");
                            sb.Replace("–", "।");
                            sb.Replace("—", "ः");
                            // Both marks give the same subscript ra, so the source can't be
                            // rebuilt from the output.
                            sb.Replace("˝", "्र");
                            sb.Replace("˛", "्र");
                            // Many single letters expand to conjuncts or half forms ending in a
                            // virama, so one input character often gives two or three code points.
                            sb.Replace("A", "न्");
                            sb.Replace("#", "प्त");
                            sb.Replace("%", "त्न");
                            sb.Replace("@", "ञ्च");
                            sb.Replace("[", "[");
                            sb.Replace("\\", "झ्र");
                            sb.Replace("]", "]");
                            sb.Replace("^", "ट्ट");
                            sb.Replace("ˆ", "ह्ण");
                            sb.Replace("_", "ट्ठ");
                            sb.Replace("`", "क्व");
                            // Braces, bar and tilde also map to Devanagari digits, so "{" gives ६,
                            // the same as the digit "6".
                            sb.Replace("{", "६");
                            sb.Replace("|", "७");
                            sb.Replace("}", "८");
                            sb.Replace("~", "९");
                            sb.Replace("¡", "ज");
                            sb.Replace("¨", "ऋ्ृ");
                            sb.Replace("´", "ऋ");
                            sb.Replace("¸", "རརར");
                            sb.Replace("¿", "छ");
                            sb.Replace("ˇ", "क्ष्");
                            sb.Replace("˘", "ऽ");
                            sb.Replace("˙", "ॐ");
                            sb.Replace("˚", "ळ");
                            sb.Replace("˜", "्");
                            sb.Replace("‘", "े");
                            sb.Replace("’", "ब");
                            sb.Replace("‚", "स");
                            // The ‘ entry above has already turned every input ‘ into े, so the ‘
                            // produced here from “ is kept. In the same way, ” ends up as ’ and
                            // not as ब.
                            sb.Replace("“", "‘");
                            sb.Replace("”", "’");
                            sb.Replace("„", "ह");
                            sb.Replace("‹", "ल");
                            sb.Replace("›", "ळ");
                            sb.Replace("¢", "ं");
                            sb.Replace("£", "ल्ल");
                            sb.Replace("¤", "झ्");
                            sb.Replace("¥", "ं");
                            sb.Replace("⁄", "⁄");
                            sb.Replace("≠", "ऌ");
                            sb.Replace("±", "ह्");
                            sb.Replace("«", "ड");
                            sb.Replace("»", "फ");
                            sb.Replace("÷", "भ");
                            sb.Replace("∂", "ल");
                            sb.Replace("∆", "ठ");
                            sb.Replace("∏", "़");
                            sb.Replace("∑", "क");
                            sb.Replace("√", "व्");
                            sb.Replace("∫", "ख्र");
                            sb.Replace("≈", "ट");
                            sb.Replace("≤", "ट्ट");
                            sb.Replace("≥", "श्");
                            sb.Replace("◊", "म");
                            sb.Replace("©", "उ");
                            sb.Replace("¬", "प");
                            sb.Replace("®", "िं");
                            sb.Replace("°", "ँ");
                            sb.Replace("µ", "द्ब्र");
                            sb.Replace("¶", "ष्ट्व");
                            sb.Replace("…", "ढ");
                            // The dagger becomes a plain ASCII hyphen; no earlier entry rewrites
                            // "-", so the hyphen stays.
                            sb.Replace("†", "-");
                            sb.Replace("‡", "श्");
                            // Any "•" left after the "•Ê" pair has been handled becomes अ here.
                            sb.Replace("•", "अ");
                            sb.Replace("•", "ष");
                            sb.Replace("‰", "ु");
                            sb.Replace("¼", "ा");
                            sb.Replace("¾", "औ");
                            sb.Replace("³", "ॉ");
                            sb.Replace("∞", "ए");
                            sb.Replace("a", "ड्ड");
                            sb.Replace("ª", "ग");
                            sb.Replace("Á", "ि");
                            sb.Replace("á", "ण्");
                            sb.Replace("À", "ल्");
                            sb.Replace("à", "त्");
                            sb.Replace("Â", "ू");
                            sb.Replace("â", "थ्");
                            sb.Replace("Ä", "क्");
                            sb.Replace("ä", "ध्");
                            sb.Replace("Ã", "त");
                            sb.Replace("ã", "न्");
                            sb.Replace("Å", "ख्");
                            sb.Replace("å", "प्");
                            sb.Replace("Æ", "0");
                            sb.Replace("æ", "ङ");
                            sb.Replace("B", "क्च");
                            sb.Replace("b", "ड्ढ");
                            sb.Replace("C", "ष्ट");
                            sb.Replace("c", "ष्");
                            sb.Replace("Ç", "ग्");
                            sb.Replace("ç", "फ्");
                            sb.Replace("D", "ष्ठ");
                            sb.Replace("d", "स्र");
                            sb.Replace("E", "श्व");
                            sb.Replace("e", "द्ग");
                            sb.Replace("É", "घ्");
                            sb.Replace("é", "ब्");
                            sb.Replace("È", "ु");
                            sb.Replace("è", "भ्");
                            sb.Replace("Ê", "ा");
                            sb.Replace("ê", "म्");
                            sb.Replace("Ë", "ी");
                            sb.Replace("ë", "च्");
                            sb.Replace("F", "स्न");
                            sb.Replace("f", "द्घ");
                            sb.Replace("ƒ", "य्");
                            sb.Replace("ﬁ", "॑");
                            sb.Replace("ﬂ", "व");
                            sb.Replace("G", "त्र");
                            sb.Replace("g", "द्द");
                            // "H" gives a double danda, two code points from one character.
                            sb.Replace("H", "।।");
                            sb.Replace("h", "द्ध");
                            sb.Replace("I", "ढ्ढ");
                            sb.Replace("i", "द्ब");
                            sb.Replace("ı", "ौ");
                            sb.Replace("Í", "ू");
                            sb.Replace("í", "ज्");
                            sb.Replace("Ì", "र्");
                            sb.Replace("ì", "च्च्");
                            sb.Replace("Î", "ृ");
                            sb.Replace("î", "ज्ज्");
                            sb.Replace("Ï", "र्");
                            sb.Replace("ï", "ज़्");
                            sb.Replace("J", "छ्व");
                            sb.Replace("j", "द्भ");
                            sb.Replace("K", "्य");
                            sb.Replace("k", "द्म");
                            sb.Replace("L", "रु");
                            sb.Replace("l", "द्य");
                            sb.Replace("M", "रू");
                            sb.Replace("m", "द्व");
                            sb.Replace("N", "हृ");
                            sb.Replace("n", "ठ्ठ");
                            sb.Replace("Ñ", "ल्ल");
                            sb.Replace("ñ", "ङ्क्त");
                            sb.Replace("O", "ह्र");
                            sb.Replace("o", "श्");
                            sb.Replace("º", "द");
                            sb.Replace("Ó", "॔");
                            sb.Replace("ó", "−");
                            sb.Replace("Ò", "ै");
                            sb.Replace("ò", "त्र्");
                            sb.Replace("ô", "ज्ञ्");
                            sb.Replace("Ö", "ज्");
                            sb.Replace("ö", "ेँ");
                            sb.Replace("Õ", "थ");
                            sb.Replace("Ø", "ख्न");
                            sb.Replace("ø", "च");
                            sb.Replace("Œ", "द");
                            sb.Replace("œ", "ध");
                            sb.Replace("P", "क्क");
                            sb.Replace("p", "श्च");
                            sb.Replace("Q", "क्त");
                            sb.Replace("q", "ह्न");
                            sb.Replace("R", "त्र्क्त");
                            sb.Replace("r", "ह्म्");
                            sb.Replace("S", "स्");
                            sb.Replace("s", "ह्य");
                            sb.Replace("ß", "इ");
                            sb.Replace("T", "ञ्ज");
                            sb.Replace("t", "ह्ल");
                            sb.Replace("™", "ऊ");
                            sb.Replace("U", "");
                            sb.Replace("u", "ह्व");
                            sb.Replace("Ú", "ॅ");
                            sb.Replace("Ù", "ो");
                            sb.Replace("ù", "स्त्र");
                            sb.Replace("Û", "न्न्");
                            sb.Replace("û", "त्त्");
                            sb.Replace("Ü", "ञ्");
                            sb.Replace("ü", "श्र्");
                            sb.Replace("V", "ङ्क");
                            // The lower-case letters "v" to "z" give Devanagari digits one to
                            // five, mixed in with the upper-case letters that give conjuncts.
                            sb.Replace("v", "१");
                            sb.Replace("W", "ङ्ख");
                            sb.Replace("w", "२");
                            sb.Replace("X", "ङ्ग");
                            sb.Replace("x", "३");
                            sb.Replace("Y", "ङ्घ");
                            sb.Replace("y", "४");
                            sb.Replace("Ÿ", "न");
                            sb.Replace("Ÿ", "न");
                            sb.Replace("ÿ", "य");
                            sb.Replace("Z", "र्मं");
                            sb.Replace("z", "५");
                            sb.Replace("π", "ख");
                            sb.Replace("Ω", "ड्ट");
                            sb.Replace("\uF8FF", "े");
                            sb.Replace("⁄", "र");
                            sb.Replace("§", "");
                            sb.Replace("Ô", "");
                            sb.Replace("-", "-");

                            // The Chanakya result is appended in the same stream as LTibetan
                            // output, so richTextBox2 can hold both scripts in source order.
                            convertedCode = convertedCode + sb.ToString();
                        }
                        else
                        { 

                            // A whole chunk in any other font is marked red but still copied to
                            // the output. Only the two symbols below are changed, and neither the
                            // otherCharacters nor the per-character counter is increased.
                            rtb.SelectionColor = Color.Red;

                            // Copied into a builder only so that the two symbol replacements below
                            // can run before the append.
                            StringBuilder sb = new StringBuilder(rtb.SelectedText);

                            // The Greek mu becomes a Tibetan subscript and the underscore a
                            // Tibetan mark even in this unconverted font, so a red chunk may still
                            // contain Tibetan characters in the output.
                            sb.Replace("μ", "ྷ");
                            sb.Replace("_", "༈");

                            // As in the per-character pass, the text of an other-font chunk is
                            // kept in the output.
                            convertedCode = convertedCode + sb.ToString();

                        }
                    }
                }
                catch (Exception)
                {
                    // Entered when SelectionFont was null because the chunk mixes fonts. Nothing
                    // in the try block has been appended for this chunk yet, so the per-character
                    // pass below produces all of its output.
                    // ret was already moved 15 past this chunk's start. For a chunk starting at
                    // 30: ret is 45, chunkEnd is 44, and ret, p_dis and chunkStart all become 30.
                    int chunkEnd = ret - 1;
                    // Both ret and the per-character cursor p_dis are set back to the chunk's
                    // first position, so the inner loop walks the chunk again from its start.
                    int p_dis = ret = ret - 15;
                    // chunkStart keeps the start fixed while ret and p_dis move, so the loop
                    // bounds do not change during the walk.
                    int chunkStart = ret;

                    // k runs from chunkStart to chunkEnd inclusive, which is the chunk's 15
                    // positions (30 to 44 in the example). ret therefore ends at 45, where the next
                    // chunk starts.
                    for (int k = chunkStart; k <= chunkEnd; k++)
                    {


                        // ret gains one per character, so once the fifteenth character is done it
                        // again points to the next chunk's start, as it did before the catch.
                        ret = ret + 1;

                        // This pass runs inside the catch block with no try of its own, so an
                        // exception here ends the whole method rather than moving on to the next
                        // chunk.
                        rtb.Select(p_dis, 1);

                        // p_dis moves on in step with ret; both start at chunkStart and gain 1
                        // each time round.
                        p_dis = p_dis + 1;

                        if (rtb.SelectionFont.Name != null)
                        {
                            // A single character has a single font, so this test can tell LTibetan
                            // characters apart inside a chunk that mixed them with other fonts.
                            if (rtb.SelectionFont.Name == "LTibetan")
                            {
                                // Counts the character in the mixed total rather than in
                                // wholeChunks, so a 15-character chunk with one stray font adds up
                                // to 15 here.
                                mixedCharacters = mixedCharacters + 1;
                                // Blue shows that this character was converted on its own inside a
                                // mixed chunk.
                                rtb.SelectionColor = Color.Blue;

                                // The builder holds just one character, so only table keys of one
                                // character can match.
                                StringBuilder sb = new StringBuilder(rtb.SelectedText);


                                // Same order as the whole-chunk LTibetan table, so a single
                                // character converts the same way on both paths. Multi-character
                                // keys, such as soft hyphen pairs, can never match here.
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
                                // Written as an escape here where the whole-chunk table uses a
                                // literal name string; the escape matches the private-use
                                // character itself.
                                sb.Replace("\uF8FF", "ྭ");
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
                                sb.Replace("þ", "་");
                                sb.Replace("ÿ", "ཊྲ");
                                sb.Replace("»", "ཟ");
                                sb.Replace("I", "ཤྱ");
                                sb.Replace("ˇ", "ཛྲ");
                                sb.Replace("˘", "ྟྲ");
                                sb.Replace("˙", "ྪ");
                                sb.Replace("˚", "ྭ");
                                sb.Replace("ÿ", "་");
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
                                sb.Replace("_", "༈");

                                // Appended straight after the previous character's output, which
                                // keeps the source order within the chunk.
                                convertedCode = convertedCode + sb.ToString();

                                // p_dis already equals ret at this point, since both began at
                                // chunkStart and gained 1 on this pass, so this leaves them in
                                // step.
                                p_dis = ret;

                            }
                            else
                            {
                                // Exact name match again; a character in any other font, including
                                // one whose name only resembles Chanakya, goes to the red branch.
                                if (rtb.SelectionFont.Name == "Chanakya")
                                {
                                    // Chanakya characters share this counter with LTibetan ones,
                                    // so the label can't tell the two scripts apart.
                                    mixedCharacters = mixedCharacters + 1;
                                    // This teal shade marks Chanakya characters converted one by
                                    // one, set apart from the lighter green used for whole
                                    // Chanakya chunks.
                                    rtb.SelectionColor = Color.FromArgb(102, 204, 204);

                                    // One character per builder, so a key such as "•Ê" never
                                    // matches. That pair in a mixed chunk comes out as अ followed
                                    // by ा, not as आ.
                                    StringBuilder sb = new StringBuilder(rtb.SelectedText);



                                    // As in the whole-chunk Chanakya table, the digits are mapped
                                    // at the top, and "{", "|", "}", "~" and "v" to "z" map to
                                    // Devanagari digits further down. Some other entries, such as
                                    // "ñ", differ from the whole-chunk copy.
                                    sb.Replace("1", "१");
                                    sb.Replace("2", "२");
                                    sb.Replace("3", "३");
                                    sb.Replace("4", "४");
                                    sb.Replace("5", "५");
                                    sb.Replace("6", "६");
                                    sb.Replace("7", "७");
                                    sb.Replace("8", "८");
                                    sb.Replace("9", "९");
                                    sb.Replace("0", "०");

                                    sb.Replace("\u0010", "ऍ");
                                    sb.Replace("\u0012", "ऑ");
                                    sb.Replace("•Ê", "आ");
                                    sb.Replace("–", "।");
                                    sb.Replace("—", "ः");
                                    sb.Replace("˝", "्र");
                                    sb.Replace("˛", "्र");
                                    sb.Replace("A", "न्");
                                    sb.Replace("#", "प्त");
                                    sb.Replace("%", "त्न");
                                    sb.Replace("@", "ञ्च");
                                    sb.Replace("[", "[");
                                    sb.Replace("\\", "झ्र");
                                    sb.Replace("]", "]");
                                    sb.Replace("^", "ट्ट");
                                    sb.Replace("ˆ", "ह्ण");
                                    sb.Replace("_", "ट्ठ");
                                    sb.Replace("`", "क्व");
                                    sb.Replace("{", "६");
                                    sb.Replace("|", "७");
                                    sb.Replace("}", "८");
                                    sb.Replace("~", "९");
                                    sb.Replace("¡", "ज");
                                    sb.Replace("¨", "ऋ्ृ");
                                    sb.Replace("´", "ऋ");
                                    sb.Replace("¸", "རརར");
                                    sb.Replace("¿", "छ");
                                    sb.Replace("ˇ", "क्ष्");
                                    sb.Replace("˘", "ऽ");
                                    sb.Replace("˙", "ॐ");
                                    sb.Replace("˚", "ळ");
                                    sb.Replace("˜", "्");
                                    sb.Replace("‘", "े");
                                    sb.Replace("’", "ब");
                                    sb.Replace("‚", "स");
                                    sb.Replace("“", "‘");
                                    sb.Replace("”", "’");
                                    sb.Replace("„", "ह");
                                    sb.Replace("‹", "ल");
                                    sb.Replace("›", "ळ");
                                    sb.Replace("¢", "ं");
                                    sb.Replace("£", "ल्ल");
                                    sb.Replace("¤", "झ्");
                                    sb.Replace("¥", "ं");
                                    sb.Replace("⁄", "⁄");
                                    sb.Replace("≠", "ऌ");
                                    sb.Replace("±", "ह्");
                                    sb.Replace("«", "ड");
                                    sb.Replace("»", "फ");
                                    sb.Replace("÷", "भ");
                                    sb.Replace("∂", "ल");
                                    sb.Replace("∆", "ठ");
                                    sb.Replace("∏", "़");
                                    sb.Replace("∑", "क");
                                    sb.Replace("√", "व्");
                                    sb.Replace("∫", "ख्र");
                                    sb.Replace("≈", "ट");
                                    sb.Replace("≤", "ट्ट");
                                    sb.Replace("≥", "श्");
                                    sb.Replace("◊", "म");
                                    sb.Replace("©", "उ");
                                    sb.Replace("¬", "प");
                                    sb.Replace("®", "िं");
                                    sb.Replace("°", "ँ");
                                    sb.Replace("µ", "द्ब्र");
                                    sb.Replace("¶", "ष्ट्व");
                                    sb.Replace("…", "ढ");
                                    sb.Replace("†", "-");
                                    sb.Replace("‡", "श्");
                                    sb.Replace("•", "अ");
                                    sb.Replace("•", "ष");
                                    sb.Replace("‰", "ु");
                                    sb.Replace("¼", "ा");
                                    sb.Replace("¾", "औ");
                                    sb.Replace("³", "ॉ");
                                    sb.Replace("∞", "ए");
                                    sb.Replace("a", "ड्ड");
                                    sb.Replace("ª", "ग");
                                    sb.Replace("Á", "ि");
                                    sb.Replace("á", "ण्");
                                    sb.Replace("À", "ल्");
                                    sb.Replace("à", "त्");
                                    sb.Replace("Â", "ू");
                                    sb.Replace("â", "थ्");
                                    sb.Replace("Ä", "क्");
                                    sb.Replace("ä", "ध्");
                                    sb.Replace("Ã", "त");
                                    sb.Replace("ã", "न्");
                                    sb.Replace("Å", "ख्");
                                    sb.Replace("å", "प्");
                                    sb.Replace("Æ", "0");
                                    sb.Replace("æ", "ङ");
                                    sb.Replace("B", "क्च");
                                    sb.Replace("b", "ड्ढ");
                                    sb.Replace("C", "ष्ट");
                                    sb.Replace("c", "ष्");
                                    sb.Replace("Ç", "ग्");
                                    sb.Replace("ç", "फ्");
                                    sb.Replace("D", "ष्ठ");
                                    sb.Replace("d", "स्र");
                                    sb.Replace("E", "श्व");
                                    sb.Replace("e", "द्ग");
                                    sb.Replace("É", "घ्");
                                    sb.Replace("é", "ब्");
                                    sb.Replace("È", "ु");
                                    sb.Replace("è", "भ्");
                                    sb.Replace("Ê", "ा");
                                    sb.Replace("ê", "म्");
                                    sb.Replace("Ë", "ी");
                                    sb.Replace("ë", "च्");
                                    sb.Replace("F", "स्न");
                                    sb.Replace("f", "द्घ");
                                    sb.Replace("ƒ", "य्");
                                    sb.Replace("ﬁ", "॑");
                                    sb.Replace("ﬂ", "व");
                                    sb.Replace("G", "त्र");
                                    sb.Replace("g", "द्द");
                                    sb.Replace("H", "।।");
                                    sb.Replace("h", "द्ध");
                                    sb.Replace("I", "ढ्ढ");
                                    sb.Replace("i", "द्ब");
                                    sb.Replace("ı", "ौ");
                                    sb.Replace("Í", "ू");
                                    sb.Replace("í", "ज्");
                                    sb.Replace("Ì", "र्");
                                    sb.Replace("ì", "च्च्");
                                    sb.Replace("Î", "ृ");
                                    sb.Replace("î", "ज्ज्");
                                    sb.Replace("Ï", "र्");
                                    sb.Replace("ï", "ज़्");
                                    sb.Replace("J", "छ्व");
                                    sb.Replace("j", "द्भ");
                                    sb.Replace("K", "्य");
                                    sb.Replace("k", "द्म");
                                    sb.Replace("L", "रु");
                                    sb.Replace("l", "द्य");
                                    sb.Replace("M", "रू");
                                    sb.Replace("m", "द्व");
                                    sb.Replace("N", "हृ");
                                    sb.Replace("n", "ठ्ठ");
                                    sb.Replace("Ñ", "ल्ल");
                                    // Within this branch the table runs in the same order as the
                                    // whole-chunk one; only some results differ, as here.
                                    sb.Replace("ñ", "ः्क्त");
                                    sb.Replace("O", "ह्र");
                                    sb.Replace("o", "श्");
                                    sb.Replace("º", "द");
                                    sb.Replace("Ó", "॔");
                                    sb.Replace("ó", "−");
                                    sb.Replace("Ò", "ै");
                                    sb.Replace("ò", "त्र्");
                                    sb.Replace("ô", "ज्ञ्");
                                    sb.Replace("Ö", "ज्");
                                    sb.Replace("ö", "ेँ");
                                    sb.Replace("Õ", "थ");
                                    sb.Replace("Ø", "ख्न");
                                    sb.Replace("ø", "च");
                                    sb.Replace("Œ", "द");
                                    sb.Replace("œ", "ध");
                                    sb.Replace("P", "क्क");
                                    sb.Replace("p", "श्च");
                                    sb.Replace("Q", "क्त");
                                    sb.Replace("q", "ह्न");
                                    sb.Replace("R", "त्र्क्त");
                                    sb.Replace("r", "ह्म्");
                                    sb.Replace("S", "स्");
                                    sb.Replace("s", "ह्य");
                                    sb.Replace("ß", "इ");
                                    sb.Replace("T", "ञ्ज");
                                    sb.Replace("t", "ह्ल");
                                    sb.Replace("™", "ऊ");
                                    sb.Replace("U", "");
                                    sb.Replace("u", "ह्व");
                                    sb.Replace("Ú", "ॅ");
                                    sb.Replace("Ù", "ो");
                                    sb.Replace("ù", "स्त्र");
                                    sb.Replace("Û", "न्न्");
                                    sb.Replace("û", "त्त्");
                                    sb.Replace("Ü", "ञ्");
                                    sb.Replace("ü", "श्र्");
                                    sb.Replace("V", "ङ्क");
                                    sb.Replace("v", "१");
                                    sb.Replace("W", "ङ्ख");
                                    sb.Replace("w", "२");
                                    sb.Replace("X", "ङ्ग");
                                    sb.Replace("x", "३");
                                    sb.Replace("Y", "ङ्घ");
                                    sb.Replace("y", "४");
                                    sb.Replace("Ÿ", "न");
                                    sb.Replace("Ÿ", "न");
                                    sb.Replace("ÿ", "य");
                                    sb.Replace("Z", "र्मं");
                                    sb.Replace("z", "५");
                                    sb.Replace("π", "ख");
                                    sb.Replace("Ω", "ड्ट");
                                    sb.Replace("\uF8FF", "े");
                                    sb.Replace("⁄", "र");
                                    sb.Replace("§", "");
                                    sb.Replace("Ô", "");

                                    // Each Chanakya character is appended at once, so characters
                                    // that expand to several code points keep their place among
                                    // their neighbours.
                                    convertedCode = convertedCode + sb.ToString();

                                    // Keeps p_dis equal to ret, which already holds after both
                                    // gained 1 on this pass.
                                    p_dis = ret;
                                }
                                else
                                {
                                    // Only characters from mixed chunks reach this counter; a
                                    // whole chunk in another font is coloured red without being
                                    // counted.
                                    otherCharacters = otherCharacters + 1;

                                    // Red marks text that was not converted, the same colour as a
                                    // whole chunk in another font.
                                    rtb.SelectionColor = Color.Red;

                                    // The text is copied unchanged, so characters in other fonts
                                    // from a mixed chunk keep their place in richTextBox2.
                                    convertedCode = convertedCode + rtb.SelectedText;

                                    // As in the other branches, p_dis already matches ret here.
                                    p_dis = ret;


                                }
                            }
                        }
                    }
                }
            }
            // Stopped before the output box is filled, so the time shown covers only the chunk
            // walk and its conversions.
            stopwatch.Stop();
            // Whole milliseconds are turned into seconds with a fraction: 2345 ms gives 2.345.
            double seconds = stopwatch.ElapsedMilliseconds / 1000d;

            // All output is written in one assignment after the walk, so richTextBox2 shows
            // nothing new until every chunk has been handled.
            richTextBox2.Text = convertedCode;
            // Runs only after the converted text has been placed in richTextBox2, so it sees the
            // full result of this pass.
            RunCleanUpPasses();

            // label1 shows wholeChunks after a fixed Tibetan caption.
            label1.Text = "ཕྲེང་ཆ་ཚང་བོད་ཡིག་ཡིན་པ། " + wholeChunks;
            // label2 shows mixedCharacters, the number of LTibetan and Chanakya characters
            // converted one by one.
            label2.Text = "ཕྲེང་བོད་དབྱིན་བསྲེས་པ། " + mixedCharacters;
            // label3 shows otherCharacters, the number of other-font characters copied unchanged
            // from mixed chunks.
            label3.Text = "བོད་ཡིག་དུ་མ་བསྒྱུར་བ། " + otherCharacters;
            // label4 shows the elapsed seconds between two fixed Tibetan phrases.
            label4.Text = "ཁྱོན་བསྡོམས་ཀྱི་དུས་ཡིན།  སྐར་ཆ། " + seconds + " འགོར།";

            // Reports the same seconds value again in a message with a fixed Tibetan text.
            MessageBox.Show("ཡིག་ཆ་འདི་ལེགས་པར་བསྒྱུར་ཟིན།\n དུན་ཡིན་སྐར་ཆ། " + seconds + " འགོར།");

            // Puts the bar back to empty; 0 is within range because Minimum was set to 0 on every
            // pass.
            ToolStripProgressBar1.Value = 0;


        }


    }

}
