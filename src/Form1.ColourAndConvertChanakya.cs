/*
 * Rewrites font names in richTextBox1's RTF, then scans rtb in 15-character chunks, turning text
 * set in the font named Chanakya into Devanagari through a fixed chain of StringBuilder.Replace
 * calls and copying all other text unchanged. A chunk whose selection has a single font is handled
 * whole. A chunk spanning several fonts makes SelectionFont null, and the resulting exception
 * sends control to a character-by-character pass over the same 15 positions. The converted and
 * copied text is gathered in reading order into one string, written to richTextBox2, and then
 * RunCleanUpPasses is called. The source text is recoloured by how each part was handled, and
 * labels, a message box and the toolbar progress bar report counts and elapsed seconds.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;

namespace fontSearchRiceStringBulder
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Does the whole conversion in one call on the UI thread. The font renaming works on
        /// richTextBox1, while the scan, colouring and conversion work on rtb, so the renamed fonts
        /// matter to the scan when rtb is that same control.
        /// </summary>
        private void ColourAndConvertChanakya(RichTextBox rtb)
        {

            // ChanakyaCount counts whole 15-character chunks. MixedCount and notcount count single
            // characters inside mixed chunks, so the three label figures are in different units.
            int ChanakyaCount = 0;
            int MixedCount = 0;
            int notcount = 0;
            // The output box is emptied first and is only filled once, after the scan, from
            // capturedWords.
            richTextBox2.Clear();
            // Works on the RTF markup rather than the plain text, because font names live in the
            // markup's font table and can only be swapped there.
            System.Text.StringBuilder rtf = new System.Text.StringBuilder(richTextBox1.Rtf);


            // Plain text replacement over the whole markup string. After the reload below, runs
            // set in Microsoft Sans Serif report the name "Chanakya" and are converted by the scan
            // as if they were in that font.
            rtf.Replace("Microsoft Sans Serif", "Chanakya");
            // These two renames do not affect the "Chanakya" test. They only change which font
            // those runs are shown in after the reload.
            rtf.Replace("LTibetanColorado", "LTibetan");
            rtf.Replace("Times-Roman", "Times New Roman");

            // Assigning Rtf reloads the control with the renamed fonts. This must happen before
            // the loop, because SelectionFont is read from the reloaded content.
            richTextBox1.Rtf = rtf.ToString();



            // Receives every chunk or character exactly as it is handled: converted when it is in
            // Chanakya, copied as is otherwise. This keeps the output in the same order as the
            // source.
            string capturedWords = "";

            // Started after the RTF rewrite, so the reported seconds cover the scan loop and not
            // the reload.
            Stopwatch stopWatch = new Stopwatch();
            stopWatch.Start();

            // Start of the next chunk. It advances by 15 alongside j, so the two are equal at the
            // top of every pass. The catch path rewinds it to the chunk start and steps it back to
            // the chunk end one character at a time.
            int lastIndex = 0;
            // The bound is inclusive. With TextLength 40, j takes 0, 15 and 30, and the last chunk
            // is the 10 characters 30 to 39. With TextLength 45, a fourth pass runs at 45 and
            // selects nothing.
            for (int j = 0; j <= rtb.TextLength; j += 15)
            {


                // Range and value are set on every pass. Because j never exceeds TextLength, Value
                // stays within Maximum.
                ToolStripProgressBar1.Minimum = 0;
                ToolStripProgressBar1.Maximum = rtb.TextLength;
                ToolStripProgressBar1.Value = j;
                // Captures the chunk start before lastIndex moves on to the next chunk.
                int selPosit = lastIndex;

                lastIndex += 15;
                // Near the end the selection stops at the end of the text, so the last chunk may
                // be shorter than 15. Everything below reads or changes this selection.
                rtb.Select(selPosit, 15);


                // The try is the test for a mixed chunk. RichTextBox returns a null SelectionFont
                // when the selection has more than one font, so reading Name throws
                // NullReferenceException and the chunk is redone per character in the catch.
                try
                {

                    // Exact, case-sensitive comparison against the font name, which after the
                    // rename also covers former Microsoft Sans Serif runs.
                    if (rtb.SelectionFont.Name == "Chanakya")
                    {
                        // Counts whole chunks, not characters.
                        ChanakyaCount++;


                        // Marks the source so the user can see which chunks were converted in one
                        // piece.
                        rtb.SelectionColor = Color.DarkGreen;

                        // A copy of the selected characters. The Replace chain edits this copy,
                        // never the control's text.
                        StringBuilder temp = new StringBuilder(rtb.SelectedText);


                        // Every Replace scans the whole buffer, including text produced by earlier
                        // steps, so order matters. The digits are handled first, so the digit keys
                        // further down, such as "v" and "{", map straight to Devanagari digits.
                        temp.Replace("1", "१");
                        temp.Replace("2", "२");
                        temp.Replace("3", "३");
                        temp.Replace("4", "४");
                        temp.Replace("5", "५");
                        temp.Replace("6", "६");
                        temp.Replace("7", "७");
                        temp.Replace("8", "८");
                        temp.Replace("9", "९");
                        temp.Replace("0", "०");
                        temp.Replace("\x0010", "ऍ");
                        temp.Replace("\x0012", "ऑ");
                        // Must come before the single "•" step and the single "Ê" step. Otherwise
                        // "•Ê" would become अ and then ा, giving अा instead of the single vowel आ.
                        temp.Replace("•Ê", "आ");
                        temp.Replace("–", "।");
                        temp.Replace("—", "ः");

                        temp.Replace("˝", "्र");
                        temp.Replace("˛", "्र");
                        temp.Replace("A", "न्");
                        temp.Replace("#", "प्त");
                        temp.Replace("%", "त्न");
                        temp.Replace("@", "ञ्च");
                        temp.Replace("[", "[");
                        temp.Replace(@"\", "झ्र");
                        temp.Replace("]", "]");
                        temp.Replace("^", "ट्ट");
                        temp.Replace("ˆ", "ह्ण");
                        temp.Replace("_", "ट्ठ");
                        temp.Replace("`", "क्व");
                        // These four keys and lower-case v to z below together give all nine
                        // Devanagari digits. As a result, ASCII 1 and "v" both yield १.
                        temp.Replace("{", "६");
                        temp.Replace("|", "७");
                        temp.Replace("}", "८");
                        temp.Replace("~", "९");
                        temp.Replace("¡", "ज");

                        temp.Replace("¨", "ऋ्ृ");
                        temp.Replace("´", "ऋ");
                        temp.Replace("¸", "རརར");
                        temp.Replace("¿", "छ");
                        temp.Replace("ˇ", "क्ष्");
                        temp.Replace("˘", "ऽ");
                        temp.Replace("˙", "ॐ");
                        temp.Replace("˚", "ळ");
                        temp.Replace("˜", "्");
                        // Runs before the "“" step below, so only curly quotes that were already
                        // in the text turn into े.
                        temp.Replace("‘", "े");
                        temp.Replace("’", "ब");
                        temp.Replace("‚", "स");
                        // Comes after the "‘" step above, so the ‘ produced here stays a quote in
                        // the output. Swapping the two lines would turn both quote kinds into े.
                        temp.Replace("“", "‘");
                        // Same order rule as the line above, relative to the "’" step that yields
                        // ब.
                        temp.Replace("”", "’");
                        temp.Replace("„", "ह");
                        temp.Replace("‹", "ल");
                        temp.Replace("›", "ळ");
                        temp.Replace("¢", "ं");
                        temp.Replace("£", "ल्ल");
                        temp.Replace("¤", "झ्");
                        temp.Replace("¥", "ं");
                        temp.Replace("⁄", "⁄");
                        temp.Replace("≠", "ऌ");

                        temp.Replace("±", "ह्");
                        temp.Replace("«", "ड");
                        temp.Replace("»", "फ");
                        temp.Replace("÷", "भ");
                        temp.Replace("∂", "ल");
                        temp.Replace("∆", "ठ");
                        temp.Replace("∏", "़");
                        temp.Replace("∑", "क");
                        temp.Replace("√", "व्");
                        temp.Replace("∫", "ख्र");
                        temp.Replace("≈", "ट");
                        temp.Replace("≤", "ट्ट");
                        temp.Replace("≥", "श्");
                        temp.Replace("◊", "म");
                        temp.Replace("©", "उ");
                        temp.Replace("¬", "प");
                        temp.Replace("®", "िं");
                        temp.Replace("°", "ँ");
                        temp.Replace("µ", "द्ब्र");

                        temp.Replace("¶", "ष्ट्व");
                        temp.Replace("…", "ढ");
                        temp.Replace("†", "-");
                        temp.Replace("‡", "श्");
                        // By this point any "•" followed by "Ê" has already been consumed by the
                        // pair step near the top.
                        temp.Replace("•", "अ");
                        temp.Replace("•", "ष");
                        temp.Replace("‰", "ु");
                        temp.Replace("¼", "ा");
                        temp.Replace("¾", "औ");
                        temp.Replace("³", "ॉ");
                        temp.Replace("∞", "ए");
                        temp.Replace("a", "ड्ड");
                        temp.Replace("ª", "ग");
                        temp.Replace("Á", "ि");
                        temp.Replace("á", "ण्");
                        temp.Replace("À", "ल्");
                        temp.Replace("à", "त्");
                        temp.Replace("Â", "ू");
                        temp.Replace("â", "थ्");
                        temp.Replace("Ä", "क्");
                        temp.Replace("ä", "ध्");
                        temp.Replace("Ã", "त");
                        temp.Replace("ã", "न्");
                        temp.Replace("Å", "ख्");
                        temp.Replace("å", "प्");
                        // Runs after the digit steps, so this ASCII 0 stays ASCII in the output,
                        // while a typed 0 became ०.
                        temp.Replace("Æ", "0");
                        temp.Replace("æ", "ङ");
                        temp.Replace("B", "क्च");
                        temp.Replace("b", "ड्ढ");
                        temp.Replace("C", "ष्ट");
                        temp.Replace("c", "ष्");
                        temp.Replace("Ç", "ग्");
                        temp.Replace("ç", "फ्");
                        temp.Replace("D", "ष्ठ");
                        temp.Replace("d", "स्र");
                        temp.Replace("E", "श्व");
                        temp.Replace("e", "द्ग");
                        temp.Replace("É", "घ्");
                        temp.Replace("é", "ब्");
                        temp.Replace("È", "ु");
                        temp.Replace("è", "भ्");
                        // Handles "Ê" only where it did not follow "•", since the pair was
                        // replaced earlier.
                        temp.Replace("Ê", "ा");
                        temp.Replace("ê", "म्");
                        temp.Replace("Ë", "ी");
                        temp.Replace("ë", "च्");
                        temp.Replace("F", "स्न");
                        temp.Replace("f", "द्घ");
                        temp.Replace("ƒ", "य्");
                        temp.Replace("ﬁ", "॑");
                        temp.Replace("ﬂ", "व");
                        temp.Replace("G", "त्र");
                        temp.Replace("g", "द्द");
                        temp.Replace("H", "।।");
                        temp.Replace("h", "द्ध");
                        temp.Replace("I", "ढ्ढ");
                        temp.Replace("i", "द्ब");
                        temp.Replace("ı", "ौ");
                        temp.Replace("Í", "ू");
                        temp.Replace("í", "ज्");
                        temp.Replace("Ì", "र्");
                        temp.Replace("ì", "च्च्");
                        temp.Replace("Î", "ृ");
                        temp.Replace("î", "ज्ज्");
                        temp.Replace("Ï", "र्");
                        temp.Replace("ï", "ज़्");
                        temp.Replace("J", "छ्व");
                        temp.Replace("j", "द्भ");
                        temp.Replace("K", "्य");
                        temp.Replace("k", "द्म");
                        temp.Replace("L", "रु");
                        temp.Replace("l", "द्य");
                        temp.Replace("M", "रू");
                        temp.Replace("m", "द्व");
                        temp.Replace("N", "हृ");
                        temp.Replace("n", "ठ्ठ");
                        temp.Replace("Ñ", "ल्ल");
                        temp.Replace("ñ", "ङ्क्त");
                        temp.Replace("O", "ह्र");
                        temp.Replace("o", "श्");
                        temp.Replace("º", "द");
                        temp.Replace("Ó", "॔");
                        temp.Replace("ó", "−");
                        temp.Replace("Ò", "ै");
                        temp.Replace("ò", "त्र्");
                        temp.Replace("ô", "ज्ञ्");
                        temp.Replace("Ö", "ज्");
                        temp.Replace("ö", "ेँ");
                        temp.Replace("Õ", "थ");
                        temp.Replace("Ø", "ख्न");
                        temp.Replace("ø", "च");
                        temp.Replace("Œ", "द");
                        temp.Replace("œ", "ध");
                        temp.Replace("P", "क्क");
                        temp.Replace("p", "श्च");
                        temp.Replace("Q", "क्त");
                        temp.Replace("q", "ह्न");
                        temp.Replace("R", "त्र्क्त");
                        temp.Replace("r", "ह्म्");
                        temp.Replace("S", "स्");
                        temp.Replace("s", "ह्य");
                        temp.Replace("ß", "इ");
                        temp.Replace("T", "ञ्ज");
                        temp.Replace("t", "ह्ल");
                        temp.Replace("™", "ऊ");
                        // Replacing with an empty string deletes the character from the converted
                        // text, as is also done for "§" and "Ô" at the end.
                        temp.Replace("U", "");
                        temp.Replace("u", "ह्व");
                        temp.Replace("Ú", "ॅ");
                        temp.Replace("Ù", "ो");
                        temp.Replace("ù", "स्त्र");
                        temp.Replace("Û", "न्न्");
                        temp.Replace("û", "त्त्");
                        temp.Replace("Ü", "ञ्");
                        temp.Replace("ü", "श्र्");
                        temp.Replace("V", "ङ्क");
                        // Lower-case v, w, x, y and z give १ to ५ in that order, filling out the
                        // digit keys from "{" to "~".
                        temp.Replace("v", "१");
                        temp.Replace("W", "ङ्ख");
                        temp.Replace("w", "२");
                        temp.Replace("X", "ङ्ग");
                        temp.Replace("x", "३");
                        temp.Replace("Y", "ङ्घ");
                        temp.Replace("y", "४");

                        temp.Replace("Ÿ", "न");
                        temp.Replace("Ÿ", "न");
                        temp.Replace("ÿ", "य");
                        temp.Replace("Z", "र्मं");
                        temp.Replace("z", "५");
                        temp.Replace("π", "ख");
                        temp.Replace("Ω", "ड्ट");
                        // Builds a one-character string from a code point written as an escape,
                        // because this key is matched as a string.
                        temp.Replace(""+'\uF8FF', "े");
                        temp.Replace(""+'\u2044', "र");

                        temp.Replace("§", "");
                        temp.Replace("Ô", "");
                        temp.Replace("-", "-");

                        // Appends the converted chunk directly after whatever the previous chunk
                        // produced.
                        capturedWords += temp.ToString();

                    }


                    else
                    {

                        // A whole chunk in any other single font is coloured red and copied as is.
                        rtb.SelectionColor = Color.Red;

                        // Unconverted text still goes into the output, so richTextBox2 holds the
                        // full document.
                        capturedWords += rtb.SelectedText;

                    }



                }

                catch (Exception)
                {

                    int Index;
                    int SelecPointBefore;
                    int l;

                    // Index is the last position of the chunk that failed. For example, with
                    // lastIndex at 45, Index is 44 and the chunk started at 30.
                    Index = lastIndex - 1;
                    // Rewinds to the chunk start. The per-character loop then adds one per
                    // character, so lastIndex ends back at the chunk end and stays in step with j.
                    lastIndex = lastIndex - 15;
                    // Walks the chunk one position at a time, starting at its first character.
                    SelecPointBefore = lastIndex;
                    l = lastIndex;

                    // The inclusive bounds give exactly 15 passes, for example positions 30 to 44.
                    // Positions at or past the end of the text give an empty selection.
                    for (; l <= Index; l++)
                    {

                        // After this step, lastIndex is the position just past the character being
                        // examined.
                        lastIndex++;

                        // A single character carries one font, so SelectionFont here is a font and
                        // not the null that sent control to this path.
                        rtb.Select(SelecPointBefore, 1);
                        SelecPointBefore++;

                        // Without braces, this if governs the whole if/else below. A character
                        // whose font name is null is skipped entirely: it is not coloured, counted
                        // or added to capturedWords.
                        if (rtb.SelectionFont.Name != null)

                            if (rtb.SelectionFont.Name == "Chanakya")
                            {
                                // Counts single characters, unlike ChanakyaCount, which counts
                                // chunks.
                                MixedCount++;


                                // Blue, rather than the dark green of whole chunks, marks Chanakya
                                // characters that sat in a mixed chunk.
                                rtb.SelectionColor = Color.Blue;

                                // The text here is one character, so two-character keys such as
                                // "•Ê" can never match. A "•Ê" pair inside a mixed chunk is
                                // converted as अ and ा separately.
                                StringBuilder temp = new StringBuilder(rtb.SelectedText);

                                // This is a second copy of the table above. An edit to one list is
                                // not carried over to the other, so both must be changed together.
                                temp.Replace("1", "१");
                                temp.Replace("2", "२");
                                temp.Replace("3", "३");
                                temp.Replace("4", "४");
                                temp.Replace("5", "५");
                                temp.Replace("6", "६");
                                temp.Replace("7", "७");
                                temp.Replace("8", "८");
                                temp.Replace("9", "९");
                                temp.Replace("0", "०");
                                temp.Replace("\x0010", "ऍ");
                                temp.Replace("\x0012", "ऑ");
                                temp.Replace("•Ê", "आ");
                                temp.Replace("–", "।");
                                temp.Replace("—", "ः");

                                temp.Replace("˝", "्र");
                                temp.Replace("˛", "्र");
                                temp.Replace("A", "न्");
                                temp.Replace("#", "प्त");
                                temp.Replace("%", "त्न");
                                temp.Replace("@", "ञ्च");
                                temp.Replace("[", "[");
                                temp.Replace(@"\", "झ्र");
                                temp.Replace("]", "]");
                                temp.Replace("^", "ट्ट");
                                temp.Replace("ˆ", "ह्ण");
                                temp.Replace("_", "ट्ठ");
                                temp.Replace("`", "क्व");
                                temp.Replace("{", "६");
                                temp.Replace("|", "७");
                                temp.Replace("}", "८");
                                temp.Replace("~", "९");
                                temp.Replace("¡", "ज");

                                temp.Replace("¨", "ऋ्ृ");
                                temp.Replace("´", "ऋ");
                                temp.Replace("¸", "རརར");
                                temp.Replace("¿", "छ");
                                temp.Replace("ˇ", "क्ष्");
                                temp.Replace("˘", "ऽ");
                                temp.Replace("˙", "ॐ");
                                temp.Replace("˚", "ळ");
                                temp.Replace("˜", "्");
                                temp.Replace("‘", "े");
                                temp.Replace("’", "ब");
                                temp.Replace("‚", "स");
                                temp.Replace("“", "‘");
                                temp.Replace("”", "’");
                                temp.Replace("„", "ह");
                                temp.Replace("‹", "ल");
                                temp.Replace("›", "ळ");
                                temp.Replace("¢", "ं");
                                temp.Replace("£", "ल्ल");
                                temp.Replace("¤", "झ्");
                                temp.Replace("¥", "ं");
                                temp.Replace("⁄", "⁄");
                                temp.Replace("≠", "ऌ");

                                temp.Replace("±", "ह्");
                                temp.Replace("«", "ड");
                                temp.Replace("»", "फ");
                                temp.Replace("÷", "भ");
                                temp.Replace("∂", "ल");
                                temp.Replace("∆", "ठ");
                                temp.Replace("∏", "़");
                                temp.Replace("∑", "क");
                                temp.Replace("√", "व्");
                                temp.Replace("∫", "ख्र");
                                temp.Replace("≈", "ट");
                                temp.Replace("≤", "ट्ट");
                                temp.Replace("≥", "श्");
                                temp.Replace("◊", "म");
                                temp.Replace("©", "उ");
                                temp.Replace("¬", "प");
                                temp.Replace("®", "िं");
                                temp.Replace("°", "ँ");
                                temp.Replace("µ", "द्ब्र");

                                temp.Replace("¶", "ष्ट्व");
                                temp.Replace("…", "ढ");
                                temp.Replace("†", "-");
                                temp.Replace("‡", "श्");
                                temp.Replace("•", "अ");
                                temp.Replace("•", "ष");
                                temp.Replace("‰", "ु");
                                temp.Replace("¼", "ा");
                                temp.Replace("¾", "औ");
                                temp.Replace("³", "ॉ");
                                temp.Replace("∞", "ए");
                                temp.Replace("a", "ड्ड");
                                temp.Replace("ª", "ग");
                                temp.Replace("Á", "ि");
                                temp.Replace("á", "ण्");
                                temp.Replace("À", "ल्");
                                temp.Replace("à", "त्");
                                temp.Replace("Â", "ू");
                                temp.Replace("â", "थ्");
                                temp.Replace("Ä", "क्");
                                temp.Replace("ä", "ध्");
                                temp.Replace("Ã", "त");
                                temp.Replace("ã", "न्");
                                temp.Replace("Å", "ख्");
                                temp.Replace("å", "प्");
                                temp.Replace("Æ", "0");
                                temp.Replace("æ", "ङ");
                                temp.Replace("B", "क्च");
                                temp.Replace("b", "ड्ढ");
                                temp.Replace("C", "ष्ट");
                                temp.Replace("c", "ष्");
                                temp.Replace("Ç", "ग्");
                                temp.Replace("ç", "फ्");
                                temp.Replace("D", "ष्ठ");
                                temp.Replace("d", "स्र");
                                temp.Replace("E", "श्व");
                                temp.Replace("e", "द्ग");
                                temp.Replace("É", "घ्");
                                temp.Replace("é", "ब्");
                                temp.Replace("È", "ु");
                                temp.Replace("è", "भ्");
                                temp.Replace("Ê", "ा");
                                temp.Replace("ê", "म्");
                                temp.Replace("Ë", "ी");
                                temp.Replace("ë", "च्");
                                temp.Replace("F", "स्न");
                                temp.Replace("f", "द्घ");
                                temp.Replace("ƒ", "य्");
                                temp.Replace("ﬁ", "॑");
                                temp.Replace("ﬂ", "व");
                                temp.Replace("G", "त्र");
                                temp.Replace("g", "द्द");
                                temp.Replace("H", "।।");
                                temp.Replace("h", "द्ध");
                                temp.Replace("I", "ढ्ढ");
                                temp.Replace("i", "द्ब");
                                temp.Replace("ı", "ौ");
                                temp.Replace("Í", "ू");
                                temp.Replace("í", "ज्");
                                temp.Replace("Ì", "र्");
                                temp.Replace("ì", "च्च्");
                                temp.Replace("Î", "ृ");
                                temp.Replace("î", "ज्ज्");
                                temp.Replace("Ï", "र्");
                                temp.Replace("ï", "ज़्");
                                temp.Replace("J", "छ्व");
                                temp.Replace("j", "द्भ");
                                temp.Replace("K", "्य");
                                temp.Replace("k", "द्म");
                                temp.Replace("L", "रु");
                                temp.Replace("l", "द्य");
                                temp.Replace("M", "रू");
                                temp.Replace("m", "द्व");
                                temp.Replace("N", "हृ");
                                temp.Replace("n", "ठ्ठ");
                                temp.Replace("Ñ", "ल्ल");
                                temp.Replace("ñ", "ङ्क्त");
                                temp.Replace("O", "ह्र");
                                temp.Replace("o", "श्");
                                temp.Replace("º", "द");
                                temp.Replace("Ó", "॔");
                                temp.Replace("ó", "−");
                                temp.Replace("Ò", "ै");
                                temp.Replace("ò", "त्र्");
                                temp.Replace("ô", "ज्ञ्");
                                temp.Replace("Ö", "ज्");
                                temp.Replace("ö", "ेँ");
                                temp.Replace("Õ", "थ");
                                temp.Replace("Ø", "ख्न");
                                temp.Replace("ø", "च");
                                temp.Replace("Œ", "द");
                                temp.Replace("œ", "ध");
                                temp.Replace("P", "क्क");
                                temp.Replace("p", "श्च");
                                temp.Replace("Q", "क्त");
                                temp.Replace("q", "ह्न");
                                temp.Replace("R", "त्र्क्त");
                                temp.Replace("r", "ह्म्");
                                temp.Replace("S", "स्");
                                temp.Replace("s", "ह्य");
                                temp.Replace("ß", "इ");
                                temp.Replace("T", "ञ्ज");
                                temp.Replace("t", "ह्ल");
                                temp.Replace("™", "ऊ");
                                temp.Replace("U", "");
                                temp.Replace("u", "ह्व");
                                temp.Replace("Ú", "ॅ");
                                temp.Replace("Ù", "ो");
                                temp.Replace("ù", "स्त्र");
                                temp.Replace("Û", "न्न्");
                                temp.Replace("û", "त्त्");
                                temp.Replace("Ü", "ञ्");
                                temp.Replace("ü", "श्र्");
                                temp.Replace("V", "ङ्क");
                                temp.Replace("v", "१");
                                temp.Replace("W", "ङ्ख");
                                temp.Replace("w", "२");
                                temp.Replace("X", "ङ्ग");
                                temp.Replace("x", "३");
                                temp.Replace("Y", "ङ्घ");
                                temp.Replace("y", "४");

                                temp.Replace("Ÿ", "न");
                                temp.Replace("Ÿ", "न");
                                temp.Replace("ÿ", "य");
                                temp.Replace("Z", "र्मं");
                                temp.Replace("z", "५");
                                temp.Replace("π", "ख");
                                temp.Replace("Ω", "ड्ट");
                                temp.Replace("" + '\uF8FF', "े");
                                temp.Replace("" + '\u2044', "र");

                                temp.Replace("§", "");
                                temp.Replace("Ô", "");
                                temp.Replace("-", "-");
                                // Appended character by character, so the mixed chunk keeps its
                                // original order in the output.
                                capturedWords += temp.ToString();
                                

                                SelecPointBefore = lastIndex;

                            }


                            else
                            {

                                // Counts non-Chanakya characters from mixed chunks only. Red
                                // chunks handled whole above are not counted here.
                                notcount++;

                                // The same red as whole non-Chanakya chunks, so colour alone does
                                // not show whether red text came from a mixed chunk.
                                rtb.SelectionColor = Color.Red;

                                // Copied unchanged, like the red whole chunks.
                                capturedWords += rtb.SelectedText;

                                SelecPointBefore = lastIndex;
                            }




                    }

                }

            }

            // Stopped before the output is written and before RunCleanUpPasses, so the reported
            // time leaves those out.
            stopWatch.Stop();


            // The 1000d forces floating division. For example, 2345 ms gives 2.345 seconds, where
            // integer division would give 2.
            double seconds = stopWatch.ElapsedMilliseconds / 1000d;

            // A single assignment of the complete result. Building it up in the control piece by
            // piece would redraw the box on every chunk.
            richTextBox2.Text = capturedWords;

            // Called only once richTextBox2 holds the whole converted text and before the counts
            // are shown.
            RunCleanUpPasses();
            // Each label shows fixed Tibetan text followed by one number. This one shows the
            // whole-chunk count.
            label1.Text = "ཕྲེང་ཆ་ཚང་བོད་ཡིག་ཡིན་པ། " + ChanakyaCount;
            label2.Text = "ཕྲེང་བོད་དབྱིན་བསྲེས་པ། " + MixedCount;
            label3.Text = "བོད་ཡིག་དུ་མ་བསྒྱུར་བ། " + notcount;
            // The seconds value is written with default double formatting, so the decimal
            // separator follows the current culture.
            label4.Text = "ཁྱོན་བསྡོམས་ཀྱི་དུས་ཡིན།  སྐར་ཆ། " + seconds + " འགོར།";
            // The message box is modal. The progress bar reset below waits until the user closes
            // it.
            System.Windows.Forms.MessageBox.Show("ཡིག་ཆ་འདི་ལེགས་པར་བསྒྱུར་ཟིན།" + '\n' + " དུན་ཡིན་སྐར་ཆ། " + seconds + " འགོར།");

            // Clears the bar so the next run starts from zero. Maximum is left at the last
            // TextLength.
            ToolStripProgressBar1.Value = 0;


        }

    }

}
