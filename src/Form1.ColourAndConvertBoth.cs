/*
 * Converts text set in the Chanakya and LTibetan fonts into Unicode Devanagari and Tibetan, writes
 * the result to richTextBox2, and colours the source to show how each part was handled. It first
 * renames fonts in richTextBox1's RTF markup, then walks rtb in 15-character chunks. A chunk in
 * one recognised font goes through a fixed chain of StringBuilder.Replace calls and is coloured
 * dark green, while a chunk in any other font is copied unchanged and coloured red. A chunk whose
 * font cannot be read as one, because it mixes fonts, drops into the catch block and is handled
 * one character at a time in blue or red. Both paths share everyXcharacters as the next chunk's
 * start and append to allMIX in text order, after which the output is placed, RunCleanUpPasses
 * runs, and the counters and elapsed time are shown.
 */
using System;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;




namespace fontSearchRiceStringBulder
{
    public partial class Form1 : Form
    {


        /// <summary>
        /// Reads fonts through rtb but rewrites and reloads richTextBox1 first, so the renamed font
        /// names only reach the checks below when rtb is that same box. MessageBox.Show at the end
        /// is modal, so the method only returns after the user closes the message.
        /// </summary>
        private void ColourAndConvertBoth(RichTextBox rtb)
        {
            // The three counters are shown at the end. colorsGreen counts whole 15-character
            // chunks converted in one known font, while colorsBlue and colorsRed count single
            // characters from chunks that had to be split. A whole chunk copied unchanged because
            // of an unknown font adds to none of them.
            int colorsBlue = 0;
            int colorsGreen = 0;
            int colorsRed = 0;
            // Emptied first so an old result is not left showing; the box is only filled again
            // once the whole text has been walked.
            richTextBox2.Clear();
            // Works on the raw RTF markup, where font names appear as plain text, so a string
            // replace renames a font for every run of text that uses it.
            StringBuilder rtf = new StringBuilder(richTextBox1.Rtf);

            // we make a string binder and replace all the unknow falt with unicode
            rtf.Replace("Microsoft Sans Serif", "Chanakya");
            // Replace matches anywhere in the markup, not only in the font table, and is
            // case-sensitive. Here the longer name is cut down to its prefix, so both names end up
            // as the one name the LTibetan branch tests for.
            rtf.Replace("LTibetanColorado", "LTibetan");
            // Times New Roman is not tested for below, so text in it takes the path that copies it
            // unconverted and marks it red.
            rtf.Replace("Times-Roman", "Times New Roman");
            // Assigning Rtf reloads the whole control from the edited markup and replaces its
            // earlier content and formatting, so this has to happen before any selection is made.
            richTextBox1.Rtf = rtf.ToString();
            // Collects the output of every chunk and character in the order they are visited,
            // which is their order in the text. It is written to richTextBox2 only after the loop
            // ends.
            var allMIX = "";
            // Started after the RTF rewrite and stopped before the output is written, so only the
            // chunk walk is timed.
            Stopwatch sw = new Stopwatch();//This is use to time how long it takes to convert the whole document
            sw.Start();//Time starts
            // Start of the next chunk, shared with the per-character path in the catch block,
            // which rewinds and advances it. It must equal Loop at the top of each pass, or the
            // selected chunk and the progress value drift apart.
            int everyXcharacters = 0;

            // Steps by 15 while Loop is at most the length. Text of 40 characters is walked as
            // chunks starting at 0, 15 and 30, and the last one holds 10 characters. With a length
            // of 30, a pass also starts at 30 and selects nothing, so it adds nothing to allMIX.
            for (int Loop = 0; Loop <= rtb.TextLength; Loop += 15)


            {
                // These lines sit outside the try, so a failure here would not be handed to the
                // per-character path.
                ToolStripProgressBar1.Minimum = 0;
                ToolStripProgressBar1.Maximum = rtb.TextLength;
                // Setting Value outside Minimum..Maximum throws. Loop never passes TextLength,
                // which is also the Maximum, so Value stays in range.
                ToolStripProgressBar1.Value = Loop;


                // everyXcharacters2 keeps the start of this chunk, and everyXcharacters moves to
                // the start of the next. It equals Loop + 15, also after a mixed chunk has been
                // walked in the catch path.
                int everyXcharacters2 = everyXcharacters;
                everyXcharacters = everyXcharacters + 15;

                // SelectedText never reaches past the end of the text, so the last chunk can hold
                // fewer than 15 characters.
                rtb.Select(everyXcharacters2, 15);// This selects a number of characters at a time.


                // RichTextBox.SelectionFont is null when the selection spans more than one font,
                // so reading Name then throws a NullReferenceException. That throw, not a separate
                // test, sends a mixed chunk to the catch block to be handled character by
                // character.
                try//test to see if text conversion is possible
                {
                    // String == is ordinal and case-sensitive, so a font name in other casing or
                    // with a suffix falls through to the LTibetan test and then to the red path.
                    if ((rtb.SelectionFont.Name == "Chanakya"))
                    {
                        // Adds one per chunk however many characters it holds, so a short last
                        // chunk counts the same as a full one.
                        colorsGreen += 1;
                        // The colour goes on the whole selected chunk in rtb. It records how the
                        // chunk was handled and leaves the font unchanged, so later font tests are
                        // not affected.
                        rtb.SelectionColor = Color.DarkGreen;
                        // A copy of the chunk's text. The replacements below change only this copy
                        // and never rtb, so rtb keeps its original characters.
                        StringBuilder picker = new StringBuilder(rtb.SelectedText);


                        // In this section we replace the picker text with the unicode formating
                        // This is directly because the selection of the text was Microsoft Sans Serif
                        // for those didn't select that correct one we need a catch all for the canakya font

                        // we make a string binder and replace all the Chanakya fonts with unicode
                        picker.Replace("1", "१");
                        // Each Replace swaps every occurrence in the whole builder,
                        // case-sensitively, and the calls run from top to bottom, so later rules
                        // see the output of earlier ones. Order therefore matters, as the quote
                        // and ⁄ rules further down show.
                        picker.Replace("2", "२");
                        picker.Replace("3", "३");
                        picker.Replace("4", "४");
                        picker.Replace("5", "५");
                        picker.Replace("6", "६");
                        picker.Replace("7", "७");
                        picker.Replace("8", "८");
                        picker.Replace("9", "९");
                        picker.Replace("0", "०");
                        picker.Replace("\x0010", "ऍ");
                        picker.Replace("\x0012", "ऑ");
                        // This two-character key comes ahead of the rules for • and Ê alone, so
                        // the pair is caught as one unit. Example: •Ê gives आ here, but if • were
                        // handled first it would become अ and Ê would later become ा, giving अा.
                        picker.Replace("•Ê", "आ");
                        picker.Replace("–", "।");
                        picker.Replace("—", "ः");
                        picker.Replace("˝", "्र");
                        picker.Replace("˛", "्र");
                        // Upper and lower case of one letter map to unrelated outputs (A gives न्,
                        // a gives ड्ड further down), which is why the case-sensitive match decides
                        // the result.
                        picker.Replace("A", "न्");
                        picker.Replace("#", "प्त");
                        picker.Replace("%", "त्न");
                        picker.Replace("@", "ञ्च");
                        // [ and ] map to themselves and pass through unchanged.
                        picker.Replace("[", "[");
                        picker.Replace("\\", "झ्र");
                        picker.Replace("]", "]");
                        picker.Replace("^", "ट्ट");
                        picker.Replace("ˆ", "ह्ण");
                        picker.Replace("_", "ट्ठ");
                        picker.Replace("`", "क्व");
                        // These map straight to Devanagari digits, since the digit lines at the
                        // top of the table already ran. The same holds for v, w, x, y and z
                        // further down; Æ gives an ASCII "0".
                        picker.Replace("{", "६");
                        picker.Replace("|", "७");
                        picker.Replace("}", "८");
                        picker.Replace("~", "९");
                        picker.Replace("¡", "ज");
                        picker.Replace("¨", "ऋ्ृ");
                        picker.Replace("´", "ऋ");
                        picker.Replace("¸", "རརར");
                        picker.Replace("¿", "छ");
                        picker.Replace("ˇ", "क्ष्");
                        picker.Replace("˘", "ऽ");
                        picker.Replace("˙", "ॐ");
                        picker.Replace("˚", "ळ");
                        picker.Replace("˜", "्");
                        // ‘ and ’ are converted here, before the double-quote rules below turn “
                        // and ” into ‘ and ’. The single quotes made there therefore stay quote
                        // marks and do not become े and ब.
                        picker.Replace("‘", "े");
                        picker.Replace("’", "ब");
                        picker.Replace("‚", "स");
                        picker.Replace("“", "\u2018");
                        picker.Replace("”", "\u2019");
                        picker.Replace("„", "ह");
                        picker.Replace("‹", "ल");
                        picker.Replace("›", "ळ");
                        picker.Replace("¢", "ं");
                        picker.Replace("£", "ल्ल");
                        picker.Replace("¤", "झ्");
                        picker.Replace("¥", "ं");
                        picker.Replace("⁄", "⁄");
                        picker.Replace("≠", "ऌ");
                        picker.Replace("±", "ह्");
                        picker.Replace("«", "ड");
                        picker.Replace("»", "फ");
                        picker.Replace("÷", "भ");
                        picker.Replace("∂", "ल");
                        picker.Replace("∆", "ठ");
                        picker.Replace("∏", "़");
                        picker.Replace("∑", "क");
                        picker.Replace("√", "व्");
                        picker.Replace("∫", "ख्र");
                        picker.Replace("≈", "ट");
                        picker.Replace("≤", "ट्ट");
                        picker.Replace("≥", "श्");
                        picker.Replace("◊", "म");
                        picker.Replace("©", "उ");
                        picker.Replace("¬", "प");
                        // Many keys expand to two or more code points, so picker grows as it is
                        // converted. Nothing here depends on the output keeping the chunk's
                        // length.
                        picker.Replace("®", "िं");
                        picker.Replace("°", "ँ");
                        picker.Replace("µ", "द्ब्र");
                        picker.Replace("¶", "ष्ट्व");
                        picker.Replace("…", "ढ");
                        // † becomes a plain hyphen, which the hyphen rule at the end of the table
                        // leaves as it is.
                        picker.Replace("†", "-");
                        picker.Replace("‡", "श्");
                        picker.Replace("•", "अ");
                        picker.Replace("•", "ष");
                        picker.Replace("‰", "ु");
                        picker.Replace("¼", "ा");
                        picker.Replace("¾", "औ");
                        picker.Replace("³", "ॉ");
                        picker.Replace("∞", "ए");
                        // None of the outputs written so far contain Latin letters, so the letter
                        // rules from here on only see characters that came from the chunk itself.
                        picker.Replace("a", "ड्ड");

                        picker.Replace("ª", "ग");
                        picker.Replace("Á", "ि");
                        picker.Replace("á", "ण्");
                        picker.Replace("À", "ल्");
                        picker.Replace("à", "त्");
                        picker.Replace("Â", "ू");
                        picker.Replace("â", "थ्");
                        picker.Replace("Ä", "क्");
                        picker.Replace("ä", "ध्");

                        picker.Replace("Ã", "त");
                        picker.Replace("ã", "न्");
                        picker.Replace("Å", "ख्");
                        picker.Replace("å", "प्");
                        picker.Replace("Æ", "0");

                        picker.Replace("æ", "ङ");
                        picker.Replace("B", "क्च");
                        picker.Replace("b", "ड्ढ");
                        picker.Replace("C", "ष्ट");
                        picker.Replace("c", "ष्");
                        picker.Replace("Ç", "ग्");
                        picker.Replace("ç", "फ्");
                        picker.Replace("D", "ष्ठ");
                        picker.Replace("d", "स्र");
                        picker.Replace("E", "श्व");
                        picker.Replace("e", "द्ग");
                        picker.Replace("É", "घ्");
                        picker.Replace("é", "ब्");
                        picker.Replace("È", "ु");
                        picker.Replace("è", "भ्");
                        // Ê alone becomes ा; a Ê that came right after • was already taken by the
                        // pair rule near the top.
                        picker.Replace("Ê", "ा");
                        picker.Replace("ê", "म्");
                        picker.Replace("Ë", "ी");
                        picker.Replace("ë", "च्");
                        picker.Replace("F", "स्न");
                        picker.Replace("f", "द्घ");
                        picker.Replace("ƒ", "य्");
                        picker.Replace("ﬁ", "॑"); // replace picker with vadic accents
                        picker.Replace("ﬂ", "व");
                        picker.Replace("G", "त्र");
                        picker.Replace("g", "द्द");
                        picker.Replace("H", "।।");
                        picker.Replace("h", "द्ध");
                        picker.Replace("I", "ढ्ढ");
                        picker.Replace("i", "द्ब");
                        picker.Replace("ı", "ौ");
                        picker.Replace("Í", "ू");
                        picker.Replace("í", "ज्");
                        picker.Replace("Ì", "र्");
                        picker.Replace("ì", "च्च्");
                        picker.Replace("Î", "ृ");
                        picker.Replace("î", "ज्ज्");
                        picker.Replace("Ï", "र्");
                        picker.Replace("ï", "ज़्");
                        picker.Replace("J", "छ्व");
                        picker.Replace("j", "द्भ");
                        picker.Replace("K", "्य");
                        picker.Replace("k", "द्म");
                        picker.Replace("L", "रु");
                        picker.Replace("l", "द्य");
                        picker.Replace("M", "रू");
                        picker.Replace("m", "द्व");
                        picker.Replace("N", "हृ");
                        picker.Replace("n", "ठ्ठ");
                        picker.Replace("Ñ", "ल्ल");
                        picker.Replace("ñ", "ङ्क्त");
                        picker.Replace("O", "ह्र");
                        picker.Replace("o", "श्");
                        picker.Replace("º", "द");
                        picker.Replace("Ó", "॔");
                        // ó gives a minus sign, a different character from the hyphen, which the
                        // hyphen rule keeps as it is.
                        picker.Replace("ó", "−");
                        picker.Replace("Ò", "ै");
                        picker.Replace("ò", "त्र्");
                        picker.Replace("ô", "ज्ञ्");
                        picker.Replace("Ö", "ज्");
                        picker.Replace("ö", "ेँ");
                        picker.Replace("Õ", "थ");
                        picker.Replace("Ø", "ख्न");
                        picker.Replace("ø", "च");
                        picker.Replace("Œ", "द");
                        picker.Replace("œ", "ध");
                        picker.Replace("P", "क्क");
                        picker.Replace("p", "श्च");
                        picker.Replace("Q", "क्त");
                        picker.Replace("q", "ह्न");
                        picker.Replace("R", "त्र्क्त");
                        picker.Replace("r", "ह्म्");
                        picker.Replace("S", "स्");
                        picker.Replace("s", "ह्य");
                        picker.Replace("ß", "इ");
                        picker.Replace("T", "ञ्ज");
                        picker.Replace("t", "ह्ल");
                        picker.Replace("™", "ऊ");
                        // An empty replacement deletes the character. Every U in a Chanakya chunk
                        // is dropped from the output, as are § and Ô at the end of the table.
                        picker.Replace("U", "");
                        picker.Replace("u", "ह्व");
                        picker.Replace("Ú", "ॅ");
                        picker.Replace("Ù", "ो");
                        picker.Replace("ù", "स्त्र");
                        picker.Replace("Û", "न्न्");
                        picker.Replace("û", "त्त्");
                        picker.Replace("Ü", "ञ्");
                        picker.Replace("ü", "श्र्");
                        picker.Replace("V", "ङ्क");
                        picker.Replace("v", "१");
                        picker.Replace("W", "ङ्ख");
                        picker.Replace("w", "२");
                        picker.Replace("X", "ङ्ग");
                        picker.Replace("x", "३");
                        picker.Replace("Y", "ङ्घ");
                        picker.Replace("y", "४");
                        picker.Replace("Ÿ", "न");
                        picker.Replace("Ÿ", "न");
                        picker.Replace("ÿ", "य");
                        picker.Replace("Z", "र्मं");
                        picker.Replace("z", "५");
                        picker.Replace("π", "ख");
                        picker.Replace("Ω", "ड्ट");
                        picker.Replace("\uF8FF", "े");
                        // A ⁄ reaches this rule unchanged, because the earlier rule for it maps it
                        // to itself, so every ⁄ ends up as र.
                        picker.Replace("⁄", "र");
                        picker.Replace("§", "");
                        picker.Replace("Ô", "");




                        // Maps the hyphen to itself, so hyphens stay as they are, including those
                        // made from † above.
                        picker.Replace("-", "-");

                        // The converted chunk goes right after the previous chunk's output,
                        // keeping document order. Unconverted and per-character output goes into
                        // the same string.
                        allMIX = allMIX + picker.ToString();
                    }
                    else if ((rtb.SelectionFont.Name == "LTibetan"))
                    {
                        // Shares colorsGreen and DarkGreen with the Chanakya branch, so the final
                        // count does not tell the two fonts apart.
                        colorsGreen += 1;
                        rtb.SelectionColor = Color.DarkGreen;
                        // Same copy-and-convert pattern as the Chanakya branch, using the LTibetan
                        // table below; rtb is again left unchanged.
                        StringBuilder picker = new StringBuilder(rtb.SelectedText);


                        // we make a string binder and replace all the LTibetan fonts with unicode
                        picker.Replace("ྭ", "ྜྲ");
                        // The rule for ྭ runs first, so the ྭ that K, ˚ and others produce further
                        // down is left as it is and is not turned into ྜྲ. Order in this table
                        // matters as much as in the Chanakya one.
                        picker.Replace("?", "ཧྲ");
                        picker.Replace("ChrW(&H201C)", "ྡ");
                        picker.Replace("ChrW(&H201D)", "རྡ");
                        picker.Replace("ChrW(&H2019)", "རྣ");
                        picker.Replace("ChrW(&H2211)", "ཁྱ");
                        picker.Replace("ChrW(&H3A9)", "ཱ");
                        // Punctuation and digits are converted before the letters. Their outputs
                        // are Tibetan, so the letter rules that follow cannot touch them.
                        picker.Replace("!", "།");
                        picker.Replace("#", "ི");
                        picker.Replace("$", "ུ");
                        picker.Replace("%", "ུ");
                        picker.Replace("&", "ུ");
                        picker.Replace("'", "ཧྲ");
                        picker.Replace("(", "ོ");
                        picker.Replace(")", "༄༅");
                        picker.Replace("*", "ེ");
                        picker.Replace("+", "ྃ");
                        picker.Replace(",", "ཨ");
                        // Here the hyphen becomes ་, unlike the Chanakya table, where a hyphen
                        // stays a hyphen.
                        picker.Replace("-", "་");
                        picker.Replace(".", "ཕ༹");
                        picker.Replace("/", "བ༹");
                        // ASCII digits become Tibetan digits here, while the Chanakya table makes
                        // Devanagari digits. The same 1 therefore converts differently depending
                        // on the font of its chunk.
                        picker.Replace("0", "༠");
                        picker.Replace("1", "༡");
                        picker.Replace("2", "༢");
                        picker.Replace("3", "༣");
                        picker.Replace("4", "༤");
                        picker.Replace("5", "༥");
                        picker.Replace("6", "༦");
                        picker.Replace("7", "༧");
                        picker.Replace("8", "༨");
                        picker.Replace("9", "༩");
                        picker.Replace(":", "ཟ");
                        picker.Replace(";", "ཟ");
                        picker.Replace("<", "རྞ");
                        picker.Replace("=", "ཾ");
                        picker.Replace(">", "ཥ");
                        // @ is dropped, like several Latin-1 characters further down that map to
                        // an empty string, so the output can be shorter than the chunk.
                        picker.Replace("@", "");
                        // Upper and lower case mostly give the same letter (A and a both give པ),
                        // but not always: C gives ྲ while c gives ར, so the case-sensitive match
                        // still decides the result.
                        picker.Replace("A", "པ");
                        picker.Replace("B", "ཤ");
                        picker.Replace("C", "ྲ");
                        picker.Replace("D", "བ");
                        picker.Replace("E", "ག");
                        picker.Replace("F", "མ");
                        picker.Replace("G", "ཙ");
                        picker.Replace("H", "ཚ");
                        picker.Replace("I", "ྙ");
                        picker.Replace("J", "ཛ");
                        picker.Replace("K", "ྭ");
                        picker.Replace("L", "ྀ");
                        picker.Replace("M", "ཧ");
                        picker.Replace("N", "ས");
                        picker.Replace("O", "ཏ");
                        picker.Replace("P", "ཧཱུྃ");
                        picker.Replace("Q", "ཀ");
                        picker.Replace("R", "གྱ");
                        picker.Replace("S", "ཕ");
                        picker.Replace("T", "ཾ");
                        picker.Replace("U", "ཇ");
                        picker.Replace("V", "ལ");
                        picker.Replace("W", "ཀྱ");
                        picker.Replace("X", "ྱ");
                        picker.Replace("Y", "རྩྱ");
                        picker.Replace("Z", "ཱ");
                        picker.Replace("[", "ད");
                        picker.Replace("\\", "ཏྲ");
                        picker.Replace("]", "ན");
                        picker.Replace("^", "ུ");
                        picker.Replace("_", "༈");
                        picker.Replace("`", "ཡ");
                        picker.Replace("a", "པ");
                        picker.Replace("b", "ཤ");
                        picker.Replace("c", "ར");
                        picker.Replace("d", "བ");
                        picker.Replace("e", "ག");
                        picker.Replace("f", "མ");
                        picker.Replace("g", "ཙ");
                        picker.Replace("h", "ཚ");
                        picker.Replace("i", "ཉ");
                        picker.Replace("j", "ཛ");
                        picker.Replace("k", "ཝ");
                        picker.Replace("l", "ཞ");
                        picker.Replace("m", "ཧ");
                        picker.Replace("n", "ས");
                        picker.Replace("o", "ཏ");
                        picker.Replace("p", "ཐ");
                        picker.Replace("q", "ཀ");
                        picker.Replace("r", "ང");
                        picker.Replace("s", "ཕ");
                        picker.Replace("t", "ཅ");
                        picker.Replace("u", "ཇ");
                        picker.Replace("v", "ལ");
                        picker.Replace("w", "ཁ");
                        picker.Replace("x", "ཡ");
                        picker.Replace("y", "ཆ");
                        picker.Replace("z", "འ");
                        picker.Replace("{", "ད");
                        picker.Replace("|", "ན");
                        picker.Replace("}", "྄");
                        picker.Replace("~", "ྶ");
                        picker.Replace("‚", "༄");
                        picker.Replace("ƒ", "ྨ");
                        picker.Replace("„", "ཁྲ");
                        picker.Replace("…", "རྞ");
                        picker.Replace("†", "ྕ");
                        picker.Replace("‡", "ཎྱ");
                        picker.Replace("ˆ", "ྟྭ");
                        picker.Replace("‰", "རྒ");
                        // ‹ gives the same vowel sign as # did above; several keys in this table
                        // share one output.
                        picker.Replace("‹", "ི");
                        picker.Replace("Œ", "རྐ");
                        picker.Replace("ChrW(&HF8FF)", "ྭ");
                        picker.Replace("ChrW(&H2018)", "ྣ");
                        picker.Replace("”", "རྡ");
                        picker.Replace("o", "");
                        picker.Replace("_", "ᨏ");
                        picker.Replace("˜", "ཧྱ");
                        picker.Replace("™", "ཥ");
                        picker.Replace("š", "");
                        picker.Replace("›", "རྒ");
                        picker.Replace("œ", "ྐ");
                        picker.Replace("ž", "");
                        picker.Replace("Ÿ", "རྡ");
                        picker.Replace("¡", "ཥ");
                        picker.Replace("¢", "རྒ");
                        picker.Replace("£", "ཊ");
                        picker.Replace("¤", "རྐ");
                        picker.Replace("¥", "ཋྱ");
                        picker.Replace("¦", "");
                        picker.Replace("§", "ཌ");
                        picker.Replace("¨", "ྗ");
                        picker.Replace("©", "ྩ");
                        picker.Replace("ª", "ᨐ");
                        picker.Replace("«", "ྲ");
                        picker.Replace("(\u00AD", "ོ");
                        picker.Replace("\u00AD", "");
                        picker.Replace("®", "ྔ");
                        picker.Replace("¯", "ཋ");
                        picker.Replace("°", "ེ");
                        picker.Replace("±", "ཾ");
                        picker.Replace("²", "");
                        picker.Replace("³", "");
                        picker.Replace("´", "ྒ");
                        picker.Replace("µ", "ྷ");
                        picker.Replace("¸", "ྼ");
                        picker.Replace("¹", "");
                        picker.Replace("º", "༔");
                        picker.Replace("»", "ཋྱ");
                        picker.Replace("¼", "");
                        picker.Replace("¿", "ྷྱ");
                        picker.Replace("À", "ྀ");
                        picker.Replace("Á", "རྠ");
                        picker.Replace("Â", "རྔ");
                        picker.Replace("Ã", "ཻ");
                        picker.Replace("Ä", "རྦ");
                        picker.Replace("Å", "རྤ");
                        picker.Replace("Æ", "ྟྱ");
                        picker.Replace("Ç", "ྑྱ");
                        picker.Replace("È", "རྙ");
                        picker.Replace("É", "ྜྲ");
                        picker.Replace("Ê", "ངྲ");
                        picker.Replace("Ë", "རྗ");
                        picker.Replace("Ì", "རྩ");
                        picker.Replace("Í", "རྣ");
                        picker.Replace("Î", "རྦ");
                        picker.Replace("Ï", "རྨ");
                        picker.Replace("Ð", "");
                        picker.Replace("Ñ", "ཉྱ");
                        picker.Replace("Ò", "རྗ");
                        picker.Replace("Ó", "རྟ");
                        picker.Replace("Ô", "རྫ");
                        picker.Replace("Õ", "ཽ");
                        picker.Replace("Ö", "ྑ");
                        picker.Replace("×", "");
                        picker.Replace("Ø", "རྟ");
                        picker.Replace("Ù", "ྻ");
                        picker.Replace("Ú", "ཉྲ");
                        picker.Replace("Û", "ྰ");
                        picker.Replace("Ü", "ིཾ");
                        picker.Replace("Ý", "");
                        picker.Replace("Þ", "");
                        picker.Replace("ß", "ྥ");
                        picker.Replace("à", "རྵ");
                        picker.Replace("á", "ེཾ");
                        picker.Replace("â", "ཊྱ");
                        picker.Replace("ã", "ང");
                        picker.Replace("ä", "ཎ");
                        picker.Replace("å", "ྤ");
                        picker.Replace("æ", "ཛྱ");
                        picker.Replace("ç", "ྲ");
                        picker.Replace("è", "ཌ");
                        picker.Replace("é", "ཊ");
                        picker.Replace("ê", "ྞ");
                        picker.Replace("ë", "ཁ");
                        picker.Replace("ì", "ཉ");
                        picker.Replace("í", "ངྱ");
                        picker.Replace("î", "ཉྱ");
                        picker.Replace("ï", "ནྱ");
                        picker.Replace("ð", "");
                        picker.Replace("ñ", "དྱ");
                        picker.Replace("ò", "རྨ");
                        picker.Replace("ó", "ཏྱ");
                        picker.Replace("ô", "ཊྱ");
                        picker.Replace("õ", "ཊ");
                        picker.Replace("ö", "ྷ");
                        picker.Replace("÷", "ྷྲ");
                        picker.Replace("ø", "ྟ");
                        picker.Replace("ù", "ཌ");
                        picker.Replace("ú", "ཋ");
                        picker.Replace("û", "ཎ");
                        picker.Replace("ü", "ཥ");
                        // ý and þ both map to ་, the same output the hyphen got above.
                        picker.Replace("ý", "་");
                        picker.Replace("þ", "་");
                        picker.Replace("ÿ", "ཊྲ");
                        picker.Replace("»", "ཟ");
                        picker.Replace("I", "ཤྱ");
                        picker.Replace("ˇ", "ཛྲ");
                        picker.Replace("˘", "ྟྲ");
                        picker.Replace("˙", "ྪ");
                        picker.Replace("˚", "ྭ");
                        picker.Replace("ÿ", "་");
                        picker.Replace("˛", "ར");
                        picker.Replace("˝", "རྱ");
                        picker.Replace("Σ", "ཁྱ");
                        picker.Replace("Ω", "ྰ");
                        picker.Replace("π", "ྠ");
                        picker.Replace("∂", "ྦ");
                        picker.Replace("∆", "ཛ");
                        picker.Replace("∏", "ཐྱ");
                        picker.Replace("∕", "ཥྱ");
                        picker.Replace("∙", "ོ");
                        picker.Replace("√", "ླ");
                        picker.Replace("∞", "ྛ");
                        picker.Replace("∫", "ྴ");
                        picker.Replace("≈", "ྱ");
                        picker.Replace("≠", "ཿ");
                        picker.Replace("≤", "ཌྲ");
                        picker.Replace("≥", "ྵྲ");
                        picker.Replace("◊", "ྡྲ");
                        picker.Replace("\uF002", "ཌྱ");
                        picker.Replace("’", "རྣ");
                        picker.Replace("“", "ྡ");
                        // μ here and µ earlier are different characters and need separate rules;
                        // both give ྷ.
                        picker.Replace("μ", "ྷ");
                        picker.Replace("∑", "ཁྱ");
                        picker.Replace("‘", "ྣ");
                        picker.Replace("˜", "ཧྱ");
                        picker.Replace("_", "༈");
                        picker.Replace("\uF8FF", "ྭ");


                        // Appended after the previous chunk's output, in the same string the
                        // Chanakya branch writes to.
                        allMIX = allMIX + picker.ToString();

                    }


                    else
                    {

                        // A chunk in any other font, including Times New Roman after the rename,
                        // is copied unchanged and marked red, and no counter is raised for it.
                        rtb.SelectionColor = Color.Red;
                        StringBuilder picker = new StringBuilder(rtb.SelectedText);


                        // Appended as is, so text in an unknown font still appears in richTextBox2
                        // in its proper place.
                        allMIX = allMIX + picker.ToString();
                    }





                }



                catch (Exception)
                {
                    // this puts down the colors when we realize there is a mix of fonts in the document or an error
                    // we write the code to go word by word to deal with the downturn of the helper we had
                    int currentword = everyXcharacters - 1;

                    // The chained assignment sets both everyXcharacters and flagstart back to the
                    // start of the failed chunk, which everyXcharacters had already passed by 15
                    // at the top of this pass. For a chunk starting at 30, everyXcharacters was 45
                    // and currentword is 44; both now hold 30.
                    int flagstart = everyXcharacters = everyXcharacters - 15;


                    // The bound is inclusive, running from the chunk start to start + 14, so the
                    // 15 characters of the chunk that failed are visited. The bounds are fixed on
                    // entry, so reassigning flagstart inside does not change the count. Afterwards
                    // everyXcharacters is start + 15, where the next chunk starts.
                    for (int StartAgain = flagstart; StartAgain <= currentword; StartAgain++)
                    {

                        // Advances one step for each visited position. Without this increment, the
                        // next pass of the outer loop would restart at the failed chunk's start
                        // and walk it twice.
                        everyXcharacters += 1;
                        // A one-character selection has a single font, so SelectionFont is
                        // normally set and the font test can run.
                        rtb.Select(flagstart, 1);
                        // flagstart is the next position to read. It moves in step with
                        // everyXcharacters, and both stay one ahead of the character just
                        // selected.
                        flagstart += 1;



                        // Any exception raised from here on is outside the try, since a try does
                        // not cover its own catch block, so it leaves the method and is not
                        // handled.
                        if (rtb.SelectionFont.Name != null)
                        {



                            // Same exact, case-sensitive name test as the chunk path, applied to
                            // one character.
                            if ((rtb.SelectionFont.Name == "Chanakya"))
                            {
                                // Blue counts characters, not chunks, so one mixed chunk can add
                                // up to 15 to colorsBlue.
                                colorsBlue += 1;
                                // Blue marks the converted characters of a mixed chunk, so in rtb
                                // a mixed chunk shows blue and red characters next to dark-green
                                // whole chunks.
                                rtb.SelectionColor = Color.Blue;
                                // Chasedword holds one character, so a key of two or more
                                // characters cannot match here. Example: •Ê handled this way
                                // becomes अ then ा, not आ; the same happens in the chunk path when
                                // the pair falls across two chunks.
                                StringBuilder Chasedword = new StringBuilder(rtb.SelectedText);

                                // we make a string binder and replace all the Chanakya fonts with unicode
                                Chasedword.Replace("1", "१");
                                // This table repeats the Chanakya table of the chunk path. An edit
                                // to one must also go into the other, or the same character
                                // converts differently depending on whether its chunk had mixed
                                // fonts.
                                Chasedword.Replace("2", "२");
                                Chasedword.Replace("3", "३");
                                Chasedword.Replace("4", "४");
                                Chasedword.Replace("5", "५");
                                Chasedword.Replace("6", "६");
                                Chasedword.Replace("7", "७");
                                Chasedword.Replace("8", "८");
                                Chasedword.Replace("9", "९");
                                Chasedword.Replace("0", "०");
                                Chasedword.Replace("\x0010", "ऍ");
                                Chasedword.Replace("\x0012", "ऑ");
                                Chasedword.Replace("•Ê", "आ");
                                Chasedword.Replace("–", "।");
                                Chasedword.Replace("—", "ः");
                                Chasedword.Replace("˝", "्र");
                                Chasedword.Replace("˛", "्र");
                                Chasedword.Replace("A", "न्");
                                Chasedword.Replace("#", "प्त");
                                Chasedword.Replace("%", "त्न");
                                Chasedword.Replace("@", "ञ्च");
                                Chasedword.Replace("[", "[");
                                Chasedword.Replace("\\", "झ्र");
                                Chasedword.Replace("]", "]");
                                Chasedword.Replace("^", "ट्ट");
                                Chasedword.Replace("ˆ", "ह्ण");
                                Chasedword.Replace("_", "ट्ठ");
                                Chasedword.Replace("`", "क्व");
                                Chasedword.Replace("{", "६");
                                Chasedword.Replace("|", "७");
                                Chasedword.Replace("}", "८");
                                Chasedword.Replace("~", "९");
                                Chasedword.Replace("¡", "ज");
                                Chasedword.Replace("¨", "ऋ्ृ");
                                Chasedword.Replace("´", "ऋ");
                                Chasedword.Replace("¸", "རརར");
                                Chasedword.Replace("¿", "छ");
                                Chasedword.Replace("ˇ", "क्ष्");
                                Chasedword.Replace("˘", "ऽ");
                                Chasedword.Replace("˙", "ॐ");
                                Chasedword.Replace("˚", "ळ");
                                Chasedword.Replace("˜", "्");
                                Chasedword.Replace("‘", "े");
                                Chasedword.Replace("’", "ब");
                                Chasedword.Replace("‚", "स");
                                Chasedword.Replace("“", "\u2018");
                                Chasedword.Replace("”", "\u2019");
                                Chasedword.Replace("„", "ह");
                                Chasedword.Replace("‹", "ल");
                                Chasedword.Replace("›", "ळ");
                                Chasedword.Replace("¢", "ं");
                                Chasedword.Replace("£", "ल्ल");
                                Chasedword.Replace("¤", "झ्");
                                Chasedword.Replace("¥", "ं");
                                Chasedword.Replace("⁄", "⁄");
                                Chasedword.Replace("≠", "ऌ");
                                Chasedword.Replace("±", "ह्");
                                Chasedword.Replace("«", "ड");
                                Chasedword.Replace("»", "फ");
                                Chasedword.Replace("÷", "भ");
                                Chasedword.Replace("∂", "ल");
                                Chasedword.Replace("∆", "ठ");
                                Chasedword.Replace("∏", "़");
                                Chasedword.Replace("∑", "क");
                                Chasedword.Replace("√", "व्");
                                Chasedword.Replace("∫", "ख्र");
                                Chasedword.Replace("≈", "ट");
                                Chasedword.Replace("≤", "ट्ट");
                                Chasedword.Replace("≥", "श्");
                                Chasedword.Replace("◊", "म");
                                Chasedword.Replace("©", "उ");
                                Chasedword.Replace("¬", "प");
                                Chasedword.Replace("®", "िं");
                                Chasedword.Replace("°", "ँ");
                                Chasedword.Replace("µ", "द्ब्र");
                                Chasedword.Replace("¶", "ष्ट्व");
                                Chasedword.Replace("…", "ढ");
                                Chasedword.Replace("†", "-");
                                Chasedword.Replace("‡", "श्");
                                Chasedword.Replace("•", "अ");
                                Chasedword.Replace("•", "ष");
                                Chasedword.Replace("‰", "ु");
                                Chasedword.Replace("¼", "ा");
                                Chasedword.Replace("¾", "औ");
                                Chasedword.Replace("³", "ॉ");
                                Chasedword.Replace("∞", "ए");
                                Chasedword.Replace("a", "ड्ड");
                                Chasedword.Replace("ª", "ग");
                                Chasedword.Replace("Á", "ि");
                                Chasedword.Replace("á", "ण्");
                                Chasedword.Replace("À", "ल्");
                                Chasedword.Replace("à", "त्");
                                Chasedword.Replace("Â", "ू");
                                Chasedword.Replace("â", "थ्");
                                Chasedword.Replace("Ä", "क्");
                                Chasedword.Replace("ä", "ध्");

                                Chasedword.Replace("Ã", "त");
                                Chasedword.Replace("ã", "न्");
                                Chasedword.Replace("Å", "ख्");
                                Chasedword.Replace("å", "प्");
                                Chasedword.Replace("Æ", "0");

                                Chasedword.Replace("æ", "ङ");
                                Chasedword.Replace("B", "क्च");
                                Chasedword.Replace("b", "ड्ढ");
                                Chasedword.Replace("C", "ष्ट");
                                Chasedword.Replace("c", "ष्");
                                Chasedword.Replace("Ç", "ग्");
                                Chasedword.Replace("ç", "फ्");
                                Chasedword.Replace("D", "ष्ठ");
                                Chasedword.Replace("d", "स्र");
                                Chasedword.Replace("E", "श्व");

                                Chasedword.Replace("e", "द्ग");

                                Chasedword.Replace("É", "घ्");
                                Chasedword.Replace("é", "ब्");
                                Chasedword.Replace("È", "ु");
                                Chasedword.Replace("è", "भ्");
                                Chasedword.Replace("Ê", "ा");
                                Chasedword.Replace("ê", "म्");
                                Chasedword.Replace("Ë", "ी");
                                Chasedword.Replace("ë", "च्");
                                Chasedword.Replace("F", "स्न");
                                Chasedword.Replace("f", "द्घ");
                                Chasedword.Replace("ƒ", "य्");
                                Chasedword.Replace("ﬁ", "॑"); // replace Chasedword with vadic accents
                                Chasedword.Replace("ﬂ", "व");
                                Chasedword.Replace("G", "त्र");
                                Chasedword.Replace("g", "द्द");
                                Chasedword.Replace("H", "।।");
                                Chasedword.Replace("h", "द्ध");
                                Chasedword.Replace("I", "ढ्ढ");
                                Chasedword.Replace("i", "द्ब");
                                Chasedword.Replace("ı", "ौ");
                                Chasedword.Replace("Í", "ू");
                                Chasedword.Replace("í", "ज्");
                                Chasedword.Replace("Ì", "र्");
                                Chasedword.Replace("ì", "च्च्");
                                Chasedword.Replace("Î", "ृ");
                                Chasedword.Replace("î", "ज्ज्");
                                Chasedword.Replace("Ï", "र्");
                                Chasedword.Replace("ï", "ज़्");
                                Chasedword.Replace("J", "छ्व");
                                Chasedword.Replace("j", "द्भ");
                                Chasedword.Replace("K", "्य");
                                Chasedword.Replace("k", "द्म");
                                Chasedword.Replace("L", "रु");
                                Chasedword.Replace("l", "द्य");
                                Chasedword.Replace("M", "रू");
                                Chasedword.Replace("m", "द्व");
                                Chasedword.Replace("N", "हृ");
                                Chasedword.Replace("n", "ठ्ठ");
                                Chasedword.Replace("Ñ", "ल्ल");
                                Chasedword.Replace("ñ", "ङ्क्त");
                                Chasedword.Replace("O", "ह्र");
                                Chasedword.Replace("o", "श्");
                                Chasedword.Replace("º", "द");
                                Chasedword.Replace("Ó", "॔");
                                Chasedword.Replace("ó", "−");
                                Chasedword.Replace("Ò", "ै");
                                Chasedword.Replace("ò", "त्र्");
                                Chasedword.Replace("ô", "ज्ञ्");
                                Chasedword.Replace("Ö", "ज्");
                                Chasedword.Replace("ö", "ेँ");
                                Chasedword.Replace("Õ", "थ");
                                Chasedword.Replace("Ø", "ख्न");
                                Chasedword.Replace("ø", "च");
                                Chasedword.Replace("Œ", "द");
                                Chasedword.Replace("œ", "ध");
                                Chasedword.Replace("P", "क्क");
                                Chasedword.Replace("p", "श्च");
                                Chasedword.Replace("Q", "क्त");
                                Chasedword.Replace("q", "ह्न");
                                Chasedword.Replace("R", "त्र्क्त");
                                Chasedword.Replace("r", "ह्म्");
                                Chasedword.Replace("S", "स्");
                                Chasedword.Replace("s", "ह्य");
                                Chasedword.Replace("ß", "इ");
                                Chasedword.Replace("T", "ञ्ज");
                                Chasedword.Replace("t", "ह्ल");
                                Chasedword.Replace("™", "ऊ");
                                Chasedword.Replace("U", "");
                                Chasedword.Replace("u", "ह्व");
                                Chasedword.Replace("Ú", "ॅ");
                                Chasedword.Replace("Ù", "ो");
                                Chasedword.Replace("ù", "स्त्र");
                                Chasedword.Replace("Û", "न्न्");
                                Chasedword.Replace("û", "त्त्");
                                Chasedword.Replace("Ü", "ञ्");
                                Chasedword.Replace("ü", "श्र्");
                                Chasedword.Replace("V", "ङ्क");
                                Chasedword.Replace("v", "१");
                                Chasedword.Replace("W", "ङ्ख");
                                Chasedword.Replace("w", "२");
                                Chasedword.Replace("X", "ङ्ग");
                                Chasedword.Replace("x", "३");
                                Chasedword.Replace("Y", "ङ्घ");
                                Chasedword.Replace("y", "४");
                                Chasedword.Replace("Ÿ", "न");
                                Chasedword.Replace("Ÿ", "न");
                                Chasedword.Replace("ÿ", "य");
                                Chasedword.Replace("Z", "र्मं");
                                Chasedword.Replace("z", "५");
                                Chasedword.Replace("π", "ख");
                                Chasedword.Replace("Ω", "ड्ट");
                                Chasedword.Replace("\uF8FF", "े");
                                Chasedword.Replace("⁄", "र");
                                Chasedword.Replace("§", "");
                                Chasedword.Replace("Ô", "");


                                // Characters are appended in ascending position, so a mixed
                                // chunk's output keeps its place among the whole chunks around it.
                                allMIX = allMIX + Chasedword.ToString();

                                // Both variables were advanced together above, so this assignment
                                // leaves flagstart with the value it already holds.
                                flagstart = everyXcharacters;

                            }
                            else if ((rtb.SelectionFont.Name == "LTibetan"))
                            {
                                // LTibetan characters in a mixed chunk also add to colorsBlue, so
                                // the blue total counts both fonts together.
                                colorsBlue += 1;
                                rtb.SelectionColor = Color.Blue;
                                StringBuilder Chasedword = new StringBuilder(rtb.SelectedText);


                                // we make a string binder and replace all the Tibetan fonts with unicode
                                Chasedword.Replace("ྭ", "ྜྲ");
                                // Same LTibetan table as the chunk path, entry for entry; keep the
                                // two in step when editing either one.
                                Chasedword.Replace("?", "ཧྲ");
                                Chasedword.Replace("ChrW(&H201C)", "ྡ");
                                Chasedword.Replace("ChrW(&H201D)", "རྡ");
                                Chasedword.Replace("ChrW(&H2019)", "རྣ");
                                Chasedword.Replace("ChrW(&H2211)", "ཁྱ");
                                Chasedword.Replace("ChrW(&H3A9)", "ཱ");
                                Chasedword.Replace("!", "།");
                                Chasedword.Replace("#", "ི");
                                Chasedword.Replace("$", "ུ");
                                Chasedword.Replace("%", "ུ");
                                Chasedword.Replace("&", "ུ");
                                Chasedword.Replace("'", "ཧྲ");
                                Chasedword.Replace("(", "ོ");
                                Chasedword.Replace(")", "༄༅");
                                Chasedword.Replace("*", "ེ");
                                Chasedword.Replace("+", "ྃ");
                                Chasedword.Replace(",", "ཨ");
                                Chasedword.Replace("-", "་");
                                Chasedword.Replace(".", "ཕ༹");
                                Chasedword.Replace("/", "བ༹");
                                Chasedword.Replace("0", "༠");
                                Chasedword.Replace("1", "༡");
                                Chasedword.Replace("2", "༢");
                                Chasedword.Replace("3", "༣");
                                Chasedword.Replace("4", "༤");
                                Chasedword.Replace("5", "༥");
                                Chasedword.Replace("6", "༦");
                                Chasedword.Replace("7", "༧");
                                Chasedword.Replace("8", "༨");
                                Chasedword.Replace("9", "༩");
                                Chasedword.Replace(":", "ཟ");
                                Chasedword.Replace(";", "ཟ");
                                Chasedword.Replace("<", "རྞ");
                                Chasedword.Replace("=", "ཾ");
                                Chasedword.Replace(">", "ཥ");
                                Chasedword.Replace("@", "");
                                Chasedword.Replace("A", "པ");
                                Chasedword.Replace("B", "ཤ");
                                Chasedword.Replace("C", "ྲ");
                                Chasedword.Replace("D", "བ");
                                Chasedword.Replace("E", "ག");
                                Chasedword.Replace("F", "མ");
                                Chasedword.Replace("G", "ཙ");
                                Chasedword.Replace("H", "ཚ");
                                Chasedword.Replace("I", "ྙ");
                                Chasedword.Replace("J", "ཛ");
                                Chasedword.Replace("K", "ྭ");
                                Chasedword.Replace("L", "ྀ");
                                Chasedword.Replace("M", "ཧ");
                                Chasedword.Replace("N", "ས");
                                Chasedword.Replace("O", "ཏ");
                                Chasedword.Replace("P", "ཧཱུྃ");
                                Chasedword.Replace("Q", "ཀ");
                                Chasedword.Replace("R", "གྱ");
                                Chasedword.Replace("S", "ཕ");
                                Chasedword.Replace("T", "ཾ");
                                Chasedword.Replace("U", "ཇ");
                                Chasedword.Replace("V", "ལ");
                                Chasedword.Replace("W", "ཀྱ");
                                Chasedword.Replace("X", "ྱ");
                                Chasedword.Replace("Y", "རྩྱ");
                                Chasedword.Replace("Z", "ཱ");
                                Chasedword.Replace("[", "ད");
                                Chasedword.Replace("\\", "ཏྲ");
                                Chasedword.Replace("]", "ན");
                                Chasedword.Replace("^", "ུ");
                                Chasedword.Replace("_", "༈");
                                Chasedword.Replace("`", "ཡ");
                                Chasedword.Replace("a", "པ");
                                Chasedword.Replace("b", "ཤ");
                                Chasedword.Replace("c", "ར");
                                Chasedword.Replace("d", "བ");
                                Chasedword.Replace("e", "ག");
                                Chasedword.Replace("f", "མ");
                                Chasedword.Replace("g", "ཙ");
                                Chasedword.Replace("h", "ཚ");
                                Chasedword.Replace("i", "ཉ");
                                Chasedword.Replace("j", "ཛ");
                                Chasedword.Replace("k", "ཝ");
                                Chasedword.Replace("l", "ཞ");
                                Chasedword.Replace("m", "ཧ");
                                Chasedword.Replace("n", "ས");
                                Chasedword.Replace("o", "ཏ");
                                Chasedword.Replace("p", "ཐ");
                                Chasedword.Replace("q", "ཀ");
                                Chasedword.Replace("r", "ང");
                                Chasedword.Replace("s", "ཕ");
                                Chasedword.Replace("t", "ཅ");
                                Chasedword.Replace("u", "ཇ");
                                Chasedword.Replace("v", "ལ");
                                Chasedword.Replace("w", "ཁ");
                                Chasedword.Replace("x", "ཡ");
                                Chasedword.Replace("y", "ཆ");
                                Chasedword.Replace("z", "འ");
                                Chasedword.Replace("{", "ད");
                                Chasedword.Replace("|", "ན");
                                Chasedword.Replace("}", "྄");
                                Chasedword.Replace("~", "ྶ");
                                Chasedword.Replace("‚", "༄");
                                Chasedword.Replace("ƒ", "ྨ");
                                Chasedword.Replace("„", "ཁྲ");
                                Chasedword.Replace("…", "རྞ");
                                Chasedword.Replace("†", "ྕ");
                                Chasedword.Replace("‡", "ཎྱ");
                                Chasedword.Replace("ˆ", "ྟྭ");
                                Chasedword.Replace("‰", "རྒ");
                                Chasedword.Replace("‹", "ི");
                                Chasedword.Replace("Œ", "རྐ");
                                Chasedword.Replace("ChrW(&HF8FF)", "ྭ");
                                Chasedword.Replace("ChrW(&H2018)", "ྣ");
                                Chasedword.Replace("”", "རྡ");
                                Chasedword.Replace("o", "");
                                Chasedword.Replace("_", "ᨏ");
                                Chasedword.Replace("˜", "ཧྱ");
                                Chasedword.Replace("™", "ཥ");
                                Chasedword.Replace("š", "");
                                Chasedword.Replace("›", "རྒ");
                                Chasedword.Replace("œ", "ྐ");
                                Chasedword.Replace("ž", "");
                                Chasedword.Replace("Ÿ", "རྡ");
                                Chasedword.Replace("¡", "ཥ");
                                Chasedword.Replace("¢", "རྒ");
                                Chasedword.Replace("£", "ཊ");
                                Chasedword.Replace("¤", "རྐ");
                                Chasedword.Replace("¥", "ཋྱ");
                                Chasedword.Replace("¦", "");
                                Chasedword.Replace("§", "ཌ");
                                Chasedword.Replace("¨", "ྗ");
                                Chasedword.Replace("©", "ྩ");
                                Chasedword.Replace("ª", "ᨐ");
                                Chasedword.Replace("«", "ྲ");
                                Chasedword.Replace("(\u00AD", "ོ");
                                Chasedword.Replace("\u00AD", "");
                                Chasedword.Replace("®", "ྔ");
                                Chasedword.Replace("¯", "ཋ");
                                Chasedword.Replace("°", "ེ");
                                Chasedword.Replace("±", "ཾ");
                                Chasedword.Replace("²", "");
                                Chasedword.Replace("³", "");
                                Chasedword.Replace("´", "ྒ");
                                Chasedword.Replace("µ", "ྷ");
                                Chasedword.Replace("¸", "ྼ");
                                Chasedword.Replace("¹", "");
                                Chasedword.Replace("º", "༔");
                                Chasedword.Replace("»", "ཋྱ");
                                Chasedword.Replace("¼", "");
                                Chasedword.Replace("¿", "ྷྱ");
                                Chasedword.Replace("À", "ྀ");
                                Chasedword.Replace("Á", "རྠ");
                                Chasedword.Replace("Â", "རྔ");
                                Chasedword.Replace("Ã", "ཻ");
                                Chasedword.Replace("Ä", "རྦ");
                                Chasedword.Replace("Å", "རྤ");
                                Chasedword.Replace("Æ", "ྟྱ");
                                Chasedword.Replace("Ç", "ྑྱ");
                                Chasedword.Replace("È", "རྙ");
                                Chasedword.Replace("É", "ྜྲ");
                                Chasedword.Replace("Ê", "ངྲ");
                                Chasedword.Replace("Ë", "རྗ");
                                Chasedword.Replace("Ì", "རྩ");
                                Chasedword.Replace("Í", "རྣ");
                                Chasedword.Replace("Î", "རྦ");
                                Chasedword.Replace("Ï", "རྨ");
                                Chasedword.Replace("Ð", "");
                                Chasedword.Replace("Ñ", "ཉྱ");
                                Chasedword.Replace("Ò", "རྗ");
                                Chasedword.Replace("Ó", "རྟ");
                                Chasedword.Replace("Ô", "རྫ");
                                Chasedword.Replace("Õ", "ཽ");
                                Chasedword.Replace("Ö", "ྑ");
                                Chasedword.Replace("×", "");
                                Chasedword.Replace("Ø", "རྟ");
                                Chasedword.Replace("Ù", "ྻ");
                                Chasedword.Replace("Ú", "ཉྲ");
                                Chasedword.Replace("Û", "ྰ");
                                Chasedword.Replace("Ü", "ིཾ");
                                Chasedword.Replace("Ý", "");
                                Chasedword.Replace("Þ", "");
                                Chasedword.Replace("ß", "ྥ");
                                Chasedword.Replace("à", "རྵ");
                                Chasedword.Replace("á", "ེཾ");
                                Chasedword.Replace("â", "ཊྱ");
                                Chasedword.Replace("ã", "ང");
                                Chasedword.Replace("ä", "ཎ");
                                Chasedword.Replace("å", "ྤ");
                                Chasedword.Replace("æ", "ཛྱ");
                                Chasedword.Replace("ç", "ྲ");
                                Chasedword.Replace("è", "ཌ");
                                Chasedword.Replace("é", "ཊ");
                                Chasedword.Replace("ê", "ྞ");
                                Chasedword.Replace("ë", "ཁ");
                                Chasedword.Replace("ì", "ཉ");
                                Chasedword.Replace("í", "ངྱ");
                                Chasedword.Replace("î", "ཉྱ");
                                Chasedword.Replace("ï", "ནྱ");
                                Chasedword.Replace("ð", "");
                                Chasedword.Replace("ñ", "དྱ");
                                Chasedword.Replace("ò", "རྨ");
                                Chasedword.Replace("ó", "ཏྱ");
                                Chasedword.Replace("ô", "ཊྱ");
                                Chasedword.Replace("õ", "ཊ");
                                Chasedword.Replace("ö", "ྷ");
                                Chasedword.Replace("÷", "ྷྲ");
                                Chasedword.Replace("ø", "ྟ");
                                Chasedword.Replace("ù", "ཌ");
                                Chasedword.Replace("ú", "ཋ");
                                Chasedword.Replace("û", "ཎ");
                                Chasedword.Replace("ü", "ཥ");
                                Chasedword.Replace("ý", "་");
                                Chasedword.Replace("þ", "་");
                                Chasedword.Replace("ÿ", "ཊྲ");
                                Chasedword.Replace("»", "ཟ");
                                Chasedword.Replace("I", "ཤྱ");
                                Chasedword.Replace("ˇ", "ཛྲ");
                                Chasedword.Replace("˘", "ྟྲ");
                                Chasedword.Replace("˙", "ྪ");
                                Chasedword.Replace("˚", "ྭ");
                                Chasedword.Replace("ÿ", "་");
                                Chasedword.Replace("˛", "ར");
                                Chasedword.Replace("˝", "རྱ");
                                Chasedword.Replace("Σ", "ཁྱ");
                                Chasedword.Replace("Ω", "ྰ");
                                Chasedword.Replace("π", "ྠ");
                                Chasedword.Replace("∂", "ྦ");
                                Chasedword.Replace("∆", "ཛ");
                                Chasedword.Replace("∏", "ཐྱ");
                                Chasedword.Replace("∕", "ཥྱ");
                                Chasedword.Replace("∙", "ོ");
                                Chasedword.Replace("√", "ླ");
                                Chasedword.Replace("∞", "ྛ");
                                Chasedword.Replace("∫", "ྴ");
                                Chasedword.Replace("≈", "ྱ");
                                Chasedword.Replace("≠", "ཿ");
                                Chasedword.Replace("≤", "ཌྲ");
                                Chasedword.Replace("≥", "ྵྲ");
                                Chasedword.Replace("◊", "ྡྲ");
                                Chasedword.Replace("\uF002", "ཌྱ");
                                Chasedword.Replace("’", "རྣ");
                                Chasedword.Replace("“", "ྡ");
                                Chasedword.Replace("μ", "ྷ");
                                Chasedword.Replace("∑", "ཁྱ");
                                Chasedword.Replace("‘", "ྣ");
                                Chasedword.Replace("˜", "ཧྱ");
                                Chasedword.Replace("_", "༈");
                                Chasedword.Replace("\uF8FF", "ྭ");


                                // Appended in position order, like the Chanakya characters of the
                                // same chunk.
                                allMIX = allMIX + Chasedword.ToString();

                                // As in the Chanakya branch, flagstart already equals
                                // everyXcharacters here.
                                flagstart = everyXcharacters;

                            }
                            else
                            {
                                // colorsRed is raised only here, once per unknown-font character
                                // in a mixed chunk. Whole unknown-font chunks from the try path
                                // never reach this counter.
                                colorsRed += 1;
                                rtb.SelectionColor = Color.Red;
                                // Copied unchanged, so the character keeps its place between the
                                // converted characters around it.
                                StringBuilder Chasedword = new StringBuilder(rtb.SelectedText);


                                allMIX = allMIX + Chasedword.ToString();
                                flagstart = everyXcharacters;
                            }
                        }

                    }
                }

            }
            //timer of how much time the program took to convert it
            sw.Stop();
            // Dividing by 1000d keeps the fraction, so 2350 ms gives 2.35 seconds.
            double seconds = sw.ElapsedMilliseconds / 1000d;
            // Assigned as plain text, so richTextBox2 gets no colouring; the colours exist only in
            // rtb. This replaces whatever the box held.
            richTextBox2.Text = allMIX;
            // Runs after the output is in place and after the stopwatch has stopped, so its time
            // is not part of the reported seconds.
            RunCleanUpPasses();


            // Shows whole chunks, not characters. For example, 10 full chunks are 150 characters,
            // though a short last chunk also counts as one.
            label1.Text = "ཕྲེང་ཆ་ཚང་སྒྱུར་དགོས་པ། " + colorsGreen.ToString();
            // Shows converted characters from mixed chunks, for both fonts together.
            label2.Text = "ཕྲེང་བསྲེས་མ། " + colorsBlue.ToString();
            // Shows only unknown-font characters from mixed chunks; whole chunks in an unknown
            // font are not included.
            label3.Text = "མ་བསྒྱུར་བ། " + colorsRed.ToString();

            // seconds.ToString() and the concatenation in the message box both format with the
            // current culture, so the decimal separator follows the system settings.
            label4.Text = "ཁྱོན་བསྡོམས་ཀྱི་དུས་ཡིན།  སྐར་ཆ། " + seconds.ToString() + " འགོར།";
            // MessageBox.Show is modal, so the method waits here until the box is closed, and the
            // progress bar keeps its last value until then.
            MessageBox.Show("ཡིག་ཆ་འདི་ལེགས་པར་བསྒྱུར་ཟིན།\n དུན་ཡིན་སྐར་ཆ། " + seconds + " འགོར།");

            // Resets the bar for the next run; Minimum and Maximum keep the values set inside the
            // loop.
            ToolStripProgressBar1.Value = 0;





        }






    }
}
