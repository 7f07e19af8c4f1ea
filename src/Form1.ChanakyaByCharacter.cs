/*
 * Maps text from a font-based encoding, in which Latin letters and symbols stand for Devanagari
 * glyphs, to Unicode Devanagari, and then reorders the result. ConvertChanakyaByCharacter reads
 * richTextBox1 one selected character at a time, runs each character through a fixed chain of
 * StringBuilder replacements, and appends the output to richTextBox2. It then hands the whole
 * output to RunCleanUpPasses. The reorder passes (button1_Click, button2_Click,
 * MoveShortIAfterConsonant, MoveShortIAfterConjunct) each rewrite richTextBox2 in place, moving
 * the short-i sign "ि" from in front of a consonant or cluster to after it, which is the order
 * Unicode uses. The other handlers save richTextBox2 as RTF, copy RTF markup between the two
 * boxes, and show the About dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Text;
using System.Runtime.InteropServices;
using CenteredMessageboxDemo;

namespace fontSearchRiceStringBulder
{
    public partial class Form1 : Form
    {
        private void toolStripButton11_Click(object sender, EventArgs e)
        {
            // Saves richTextBox2 as RTF. An empty box shows a message instead.
            if (richTextBox2.TextLength > 0)
            {
                // The form shares one save dialog, so its extension, suggested name and filter are
                // set again on every click. DefaultExt adds ".rtf" when the user types a name
                // without an extension.
                saveFileDialog1.DefaultExt = "rtf";
                saveFileDialog1.FileName = "NewFile";
                saveFileDialog1.Filter = "Rich Text Files (*.rtf)|*.rtf|All Files (*.*) | *.*";
                // Cancelling leaves the disk untouched. SaveFile with only a path writes the box's
                // content in RTF format, so formatting from the conversion is kept.
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    richTextBox2.SaveFile(saveFileDialog1.FileName);

            }
            else if (richTextBox2.TextLength < 1)
                MessageBox.Show("ཡིག་ཆ་ཉར་ཚག་བྱས་ནའང་ཡིག་ཆ་སྟོང་བ་རེད་འདུག");
        }

     



        /// <summary>
        /// Converts all of richTextBox1 into richTextBox2, one character at a time, and keeps the
        /// status bar progress and the window title percentage current as it goes. Output goes to
        /// richTextBox2's caret position, so it replaces any selection there and otherwise adds to
        /// the existing text rather than clearing it first. After the loop it runs the shared
        /// clean-up passes and reports completion.
        /// </summary>
        public void ConvertChanakyaByCharacter()
        {
            ToolStripProgressBar1.Visible = true;
            ToolStripProgressBar1.Minimum = 0;
            // Maximum is the whole length, so Value = i2 below shows how far the loop has got.
            ToolStripProgressBar1.Maximum = richTextBox1.TextLength;
            int i2 = 0;
            for (int i = 0; i < richTextBox1.TextLength; i++)
            {
                i2 = i;
                // Selecting a single character makes SelectedText return just that character, so
                // the table below works on one source character per pass, together with whatever
                // font that character carries.
                richTextBox1.SelectionStart = i2;
                richTextBox1.SelectionLength = 1;


                System.Drawing.FontFamily e1 = richTextBox1.SelectionFont.FontFamily;
                // The Replace calls run in order over this one-character builder, so a later rule
                // sees the output of earlier ones. For example, "A" becomes "न्" at its rule, and
                // no later key is a Devanagari letter, so it stays "न्". Any output that matches
                // an earlier key is not converted again, because that rule has already run.
                System.Text.StringBuilder FirstNotes = new StringBuilder(richTextBox1.SelectedText);

                // Plain ASCII digits become Devanagari digits, so "7" turns into "७" here, before
                // any of the symbol rules run.
                FirstNotes.Replace("1", "१");
                FirstNotes.Replace("2", "२");
                FirstNotes.Replace("3", "३");
                FirstNotes.Replace("4", "४");
                FirstNotes.Replace("5", "५");
                FirstNotes.Replace("6", "६");
                FirstNotes.Replace("7", "७");
                FirstNotes.Replace("8", "८");
                FirstNotes.Replace("9", "९");
                FirstNotes.Replace("0", "०");
                FirstNotes.Replace("10", "ऍ");
                FirstNotes.Replace("12", "ऑ");

                FirstNotes.Replace("–", "।"); //win
                FirstNotes.Replace("—", "ः");  //win
                FirstNotes.Replace("˝", "्र");
                FirstNotes.Replace("˛", "्र");



                FirstNotes.Replace("A", "न्");
                FirstNotes.Replace("#", "प्त");  // win
                FirstNotes.Replace("%", "त्न");
                FirstNotes.Replace("@", "ञ्च");  // win
                FirstNotes.Replace("[", "[");
                FirstNotes.Replace("\\", "झ्र");  // win
                FirstNotes.Replace("]", "]");
                FirstNotes.Replace("^", "ट्ट");  // win
                FirstNotes.Replace("ˆ", "ह्ण");  // win
                FirstNotes.Replace("_", "ट्ठ");  // win
                FirstNotes.Replace("`", "क्व");


                // Braces, the pipe and the tilde also give Devanagari digits, in the same way as
                // "v", "w", "x", "y" and "z" further down.
                FirstNotes.Replace("{", "६"); // win
                FirstNotes.Replace("|", "७"); // win
                FirstNotes.Replace("}", "८"); // win
                FirstNotes.Replace("~", "९"); // win

                FirstNotes.Replace("¡", "ज");

                FirstNotes.Replace("¨", "ऋ्ृ"); // win

                FirstNotes.Replace("´", "ऋ");

                FirstNotes.Replace("¸", "རརར");



                FirstNotes.Replace("¿", "छ");


                FirstNotes.Replace("ˇ", "क्ष्");


                FirstNotes.Replace("˘", "ऽ"); // win
                FirstNotes.Replace("˙", "ॐ");  // win
                FirstNotes.Replace("˚", "ळ");
                FirstNotes.Replace("˜", "्"); // win
                FirstNotes.Replace("‘", "े");
                FirstNotes.Replace("’", "ब");


                FirstNotes.Replace("‚", "स");  // win
                // Curly double quotes become single curly quotes. The rule that maps "‘" to a
                // vowel sign ran earlier, so these outputs stay as quotes.
                FirstNotes.Replace("“", "‘"); // win
                FirstNotes.Replace("”", "’");  // win


                FirstNotes.Replace("„", "ह");


                FirstNotes.Replace("‹", "ल"); // win
                FirstNotes.Replace("›", "ळ"); // win

                FirstNotes.Replace("¢", "ं"); // win

                FirstNotes.Replace("£", "ल्ल"); // win

                FirstNotes.Replace("¤", "झ्"); // win   


                FirstNotes.Replace("¥", "ं"); // win


                FirstNotes.Replace("⁄", "⁄"); //win

                FirstNotes.Replace("≠", "ऌ");

                FirstNotes.Replace("±", "ह्");  // win

                FirstNotes.Replace("«", "ड");

                FirstNotes.Replace("»", "फ");  // win

                FirstNotes.Replace("÷", "भ");

                FirstNotes.Replace("∂", "ल"); // win


                FirstNotes.Replace("∆", "ठ");

                FirstNotes.Replace("∏", "़");  // win

                FirstNotes.Replace("∑", "क"); // win

                FirstNotes.Replace("√", "व्");  // win

                FirstNotes.Replace("∫", "ख्र");

                FirstNotes.Replace("≈", "ट");

                FirstNotes.Replace("≤", "ट्ट"); // win

                FirstNotes.Replace("≥", "श्");  // win

                FirstNotes.Replace("◊", "म"); // win

                FirstNotes.Replace("©", "उ");

                FirstNotes.Replace("¬", "प");

                FirstNotes.Replace("®", "िं"); // win


                FirstNotes.Replace("°", "ँ");  // win


                FirstNotes.Replace("µ", "द्ब्र"); // win


                FirstNotes.Replace("¶", "ष्ट्व"); // win

                FirstNotes.Replace("…", "ढ"); // win



                // The dagger maps to an ASCII hyphen. No later key is a hyphen, so it reaches
                // richTextBox2 unchanged.
                FirstNotes.Replace("†", "-");







                FirstNotes.Replace("‡", "श्");  // win

                FirstNotes.Replace("•", "अ");

                FirstNotes.Replace("•", "ष"); // win


                FirstNotes.Replace("‰", "ु"); // win


                FirstNotes.Replace("¼", "्ा"); // win
                FirstNotes.Replace("¾", "औ");
                FirstNotes.Replace("³", "ॉ");
                FirstNotes.Replace("∞", "ए");
                FirstNotes.Replace("a", "ड्ड");
                FirstNotes.Replace("ª", "ग");


                FirstNotes.Replace("Á", "ि");  // win
                FirstNotes.Replace("á", "ण्");
                FirstNotes.Replace("À", "ल्"); // win
                FirstNotes.Replace("à", "त्"); // win
                FirstNotes.Replace("Â", "ू");  // win

                FirstNotes.Replace("â", "थ्");  // win

                FirstNotes.Replace("Ä", "क्"); // win


                FirstNotes.Replace("ä", "ध्"); // win


                FirstNotes.Replace("Ã", "त");  // win
                FirstNotes.Replace("ã", "न्"); // win
                FirstNotes.Replace("Å", "ख्"); // win
                FirstNotes.Replace("å", "प्"); // win

                // A worked case of rule order: "Æ" gives an ASCII "0", and the "0" to "०" rule has
                // already run, so the ASCII zero is what is inserted.
                FirstNotes.Replace("Æ", "0"); // win


                FirstNotes.Replace("æ", "ङ");  // win

                FirstNotes.Replace("B", "क्च");  // win

                FirstNotes.Replace("b", "ड्ढ");

                FirstNotes.Replace("C", "ष्ट");  // win

                FirstNotes.Replace("c", "ष्");

                FirstNotes.Replace("Ç", "ग्");

                FirstNotes.Replace("ç", "फ्");  // win

                FirstNotes.Replace("D", "ष्ठ");  // win

                FirstNotes.Replace("d", "स्र");  // win

                FirstNotes.Replace("E", "श्व");  // win

                FirstNotes.Replace("e", "द्ग"); // win



                FirstNotes.Replace("É", "घ्");  // win

                FirstNotes.Replace("é", "ब्");  // win

                FirstNotes.Replace("È", "ु"); // win

                FirstNotes.Replace("è", "भ्"); // win

                FirstNotes.Replace("Ê", "्ा");  // win

                FirstNotes.Replace("ê", "म्");  // win

                FirstNotes.Replace("Ë", "ी"); // win

                FirstNotes.Replace("ë", "च्"); // win


                FirstNotes.Replace("F", "स्न"); // win
                FirstNotes.Replace("f", "द्घ"); // win


                FirstNotes.Replace("ƒ", "य्"); //win

                FirstNotes.Replace("ﬁ", "॑"); //win



                FirstNotes.Replace("ﬂ", "व"); // win


                FirstNotes.Replace("G", "त्र"); // win


                FirstNotes.Replace("g", "द्द");  // win



                // A single "H" expands to two danda marks, so one source character can produce
                // several output characters. This is also why output length differs from input
                // length.
                FirstNotes.Replace("H", "।।");  // win

                FirstNotes.Replace("h", "द्ध"); // win


                FirstNotes.Replace("I", "ढ्ढ");  // win


                FirstNotes.Replace("i", "द्ब"); // win




                FirstNotes.Replace("ı", "ौ"); // win

                FirstNotes.Replace("Í", "ू");  // win

                FirstNotes.Replace("í", "ज्"); // win


                FirstNotes.Replace("Ì", "र्");  // win


                FirstNotes.Replace("ì", "च्च्");  // win


                FirstNotes.Replace("Î", "ृ");  // win


                FirstNotes.Replace("î", "ज्ज्");  // win   // not workout

                FirstNotes.Replace("Ï", "र्");   // win


                FirstNotes.Replace("ï", "ज़्");    // win



                FirstNotes.Replace("J", "छ्व");  // win


                FirstNotes.Replace("j", "द्भ"); // win


                FirstNotes.Replace("K", "्य");   // win
                FirstNotes.Replace("k", "द्म");  // win
                FirstNotes.Replace("L", "रु"); // win


                FirstNotes.Replace("l", "द्य"); // win


                FirstNotes.Replace("M", "रू"); // win
                FirstNotes.Replace("m", "द्व");  // win
                FirstNotes.Replace("N", "हृ");  // win
                FirstNotes.Replace("n", "ठ्ठ"); // win
                FirstNotes.Replace("Ñ", "ल्ल");  // win
                FirstNotes.Replace("ñ", "ङ्क्त");  // win


                FirstNotes.Replace("O", "ह्र");  // win

                FirstNotes.Replace("o", "श्");  // win

                FirstNotes.Replace("º", "द");  // win

                FirstNotes.Replace("Ó", "॔"); // win

                FirstNotes.Replace("ó", "−");  // win

                FirstNotes.Replace("Ò", "ै");   // win
                FirstNotes.Replace("ò", "त्र्");  // win

                FirstNotes.Replace("ô", "ज्ञ्"); // win


                FirstNotes.Replace("Ö", "ज्");  // win
                FirstNotes.Replace("ö", "ेँ"); // win


                FirstNotes.Replace("Õ", "थ"); // win


                FirstNotes.Replace("Ø", "ख्न"); // win


                FirstNotes.Replace("ø", "च");  // win


                FirstNotes.Replace("Œ", "द"); // win


                FirstNotes.Replace("œ", "ध"); // win

                FirstNotes.Replace("P", "क्क"); // win

                FirstNotes.Replace("p", "श्च");  // win

                FirstNotes.Replace("Q", "क्त");  // win

                FirstNotes.Replace("q", "ह्न");  // win

                // The longest expansion in the table: one "R" produces a conjunct cluster of
                // several code points.
                FirstNotes.Replace("R", "त्र्क्त");     // win

                FirstNotes.Replace("r", "ह्म्");  // win

                FirstNotes.Replace("S", "स्");  // win
                FirstNotes.Replace("s", "ह्य");  // win
                FirstNotes.Replace("ß", "इ");  // win
                FirstNotes.Replace("T", "ञ्ज");   // win
                FirstNotes.Replace("t", "ह्ल"); // win


                FirstNotes.Replace("™", "ऊ");  // win
                FirstNotes.Replace("u", "ह्व");  // win


                FirstNotes.Replace("Ú", "ॅ");   // win
                FirstNotes.Replace("Ù", "ो");  // win

                FirstNotes.Replace("ù", "स्त्र"); // win

                FirstNotes.Replace("Û", "न्न्");  // win


                FirstNotes.Replace("û", "त्त्"); // win

                FirstNotes.Replace("Ü", "ञ्");   // win

                FirstNotes.Replace("ü", "श्र्");   // win





                FirstNotes.Replace("V", "ङ्क");  // win
                FirstNotes.Replace("v", "१");  // wi
                FirstNotes.Replace("W", "ङ्ख"); // win
                FirstNotes.Replace("w", "२");  // win

                FirstNotes.Replace("X", "ङ्ग"); // win
                FirstNotes.Replace("x", "३");  // win

                FirstNotes.Replace("Y", "ङ्घ"); // win
                FirstNotes.Replace("y", "४");  // win
                FirstNotes.Replace("Ÿ", "न");

                FirstNotes.Replace("Ÿ", "न");

                FirstNotes.Replace("ÿ", "य");


                FirstNotes.Replace("Z", "र्मं"); // win

                FirstNotes.Replace("z", "५");  // win



                FirstNotes.Replace("π", "ख"); // win

                FirstNotes.Replace("Ω", "ड्ट");  // win
                FirstNotes.Replace("\uF8FF", "े"); // win

                // Setting SelectedText inserts at richTextBox2's caret and leaves the caret after
                // the inserted text, so successive characters come out in source order.
                richTextBox2.SelectedText = FirstNotes.ToString();
                ToolStripProgressBar1.Value = i2;
                // With 200 characters and i2 at 50, (50 − 0) / (200 − 0) × 100 gives 25, shown as
                // "25%" in the title. The last pass shows (n − 1) / n, for example 99% for 100
                // characters. When the text is empty the loop body never runs, so this division is
                // never reached with a zero range.
                int percentage = (int)(((double)(ToolStripProgressBar1.Value - ToolStripProgressBar1.Minimum) / (ToolStripProgressBar1.Maximum - ToolStripProgressBar1.Minimum)) * 100);
                this.Text = (percentage.ToString() + "%");

                i2++;
            }
            // The clean-up passes that every converter runs, which also turn the reph marker
            // from "¸" into र्.
            RunCleanUpPasses();
            // These labels report the final counter, the source length and the progress bar's
            // value and maximum after the conversion and clean-up.
            label1.Text = "i = " + i2.ToString();
            label2.Text = "rich text lenthe = " + richTextBox1.TextLength.ToString();
            label3.Text = "Pro value = " + ToolStripProgressBar1.Value.ToString();
            label4.Text = "pro max = " + ToolStripProgressBar1.Maximum;
            // i2 ends at TextLength, which is Maximum, so this branch runs, for empty input too.
            if (i2 >= ToolStripProgressBar1.Maximum)
            {

                CenteredMessageboxDemo.MsgBox.Show("ཡིག་ཆ་འདི་ལེགས་པར་བསྒྱུར་ཟིན།", "གལ་ཆེའི་གསལ་བརྡ།", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);


                // After the completion message, the progress bar is reset to zero and hidden along
                // with the status label, ready for the next run.
                ToolStripProgressBar1.Value = 0;
                ToolStripProgressBar1.Visible = false;
                ToolStripStatusLabel1.Visible = false;

            }
        }




        /// <summary>
        /// Moves the short-i sign "ि" from in front of a listed consonant or cluster to after it in
        /// richTextBox2. For example, "िब" becomes "बि" and "िक्ष" becomes "क्षि". Letters and
        /// clusters not listed here keep the sign in front.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            System.Text.StringBuilder str = new StringBuilder(richTextBox2.Text);

            // Each Replace covers the whole text before the next rule starts, so the rule order
            // decides the result wherever patterns overlap. Once a pair has been swapped it no
            // longer starts with "ि", so a longer pattern such as "िक्ष" comes before the shorter
            // one it starts with.
            str.Replace("िब", "बि");
            str.Replace("िह", "हि");
            str.Replace("िग", "गि");
            str.Replace("िद", "दि");
            str.Replace("िज्ञ", "ज्ञि");
            str.Replace("िज", "जि");
            str.Replace("िड", "डि");
            str.Replace("िप", "पि");
            str.Replace("िर", "रि");
            str.Replace("िक्ष", "क्षि");
            str.Replace("िक", "कि");
            str.Replace("ित्र", "त्रि");
            str.Replace("ित", "ति");
            str.Replace("िच", "चि");
            str.Replace("िट", "टि");
            str.Replace("िम", "मि");
            str.Replace("िन", "नि");
            str.Replace("िव", "वि");
            str.Replace("िल", "लि");
            str.Replace("िस", "सि");
            str.Replace("िय", "यि");
            str.Replace("िऍ", "ऍि");

            // Only the cluster "श्र" is listed for this letter, so a sign in front of a plain "श"
            // is left where it is by this pass.
            str.Replace("िश्र", "श्रि");

            str.Replace("िऋ", "ऋि");

            str.Replace("िआ", "आि");
            str.Replace("िई", "ईि");
            str.Replace("िऊ", "ऊि");
            str.Replace("िभ", "भि");
            str.Replace("िङ", "ङि");
            str.Replace("िघ", "घि");
            str.Replace("िध", "धि");
            str.Replace("िझ", "झि");
            str.Replace("िढ", "ढि");
            str.Replace("िऑ", "ऑि");





            // Assigning Text replaces all of richTextBox2 with the reordered string as plain text,
            // so character formatting from the conversion is not carried over.
            richTextBox2.Text = str.ToString();

        }

        /// <summary>
        /// Does the same move as button1_Click, but for text where the parts of a conjunct are
        /// separated by spaces. For example, "िक ् क" becomes "क ् कि", with the sign placed after
        /// the whole cluster. The same ordering rule applies: each longer pattern comes before the
        /// shorter ones it starts with.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            System.Text.StringBuilder str = new StringBuilder(richTextBox2.Text);
            str.Replace("िअ", "अि");
            str.Replace("िउ", "उि");
            str.Replace("िऊ", "ऊि");
            // Each pattern includes the spaces between the parts of the cluster. "िक ् क" matches
            // only when the virama and the second letter are separated by single spaces exactly as
            // written here.
            str.Replace("िऋ ् ृ", "ऋ ् ृि");
            str.Replace("िक ् क", "क ् कि");
            str.Replace("िक ् च", "क ् चि");
            str.Replace("िक ् त", "क ् ति");
            str.Replace("िक ् व", "क ् वि");
            str.Replace("िग", "गि");
            str.Replace("िङ ् क", "ङ ् कि");
            str.Replace("िङ ् ख", "ङ ् खि");
            str.Replace("िङ ् ग", "ङ ् गि");
            str.Replace("िङ ् घ", "ङ ् घि");
            str.Replace("िछ ् व", "छ ् वि");
            str.Replace("िज", "जि");
            str.Replace("िज", "जि");
            str.Replace("िझ  ् ", "झ  ् ि");
            str.Replace("िझ ् र", "झ ् रि");
            str.Replace("िझ ् र", "झ ् रि");
            str.Replace("िञ ् च", "ञ ् चि");
            str.Replace("िञ ् ज", "ञ ् जि");
            str.Replace("िट ् ट", "ट ् टि");
            str.Replace("िट ् ठ", "ट ् ठि");
            str.Replace("िठ ् ठ", "ठ ् ठि");
            str.Replace("िड ् ड", "ड ् डि");
            str.Replace("िड ् ढ", "ड ् ढि");
            str.Replace("िड", "डि");
            str.Replace("िढ ् ढ", "ढ ् ढि");
            str.Replace("िढ", "ढि");
            str.Replace("ित ् न ", "त ् न ि");
            str.Replace("ित ् र", "त ् रि");
            str.Replace("िद ् ग", "द ् गि");
            str.Replace("िद ् घ", "द ् घि");
            str.Replace("िद ् द", "द ् दि");
            str.Replace("िद ् ध", "द ् धि");
            str.Replace("िद ् ब", "द ् बि");
            str.Replace("िद ् भ", "द ् भि");
            str.Replace("िद ् म", "द ् मि");
            str.Replace("िद ् य", "द ् यि");
            str.Replace("िद ् व", "द ् वि");
            str.Replace("िद", "दि");
            str.Replace("िध", "धि");
            str.Replace("िन", "नि");
            str.Replace("िन", "नि");
            str.Replace("िप ् त", "प ् ति");
            str.Replace("िप", "पि");
            str.Replace("िब", "बि");
            // Here the sign lands directly after the virama, with no space, because the pattern
            // ends at the virama.
            str.Replace("िय ्", "य ्ि");
            str.Replace("िर ऊ", "र ऊि");
            str.Replace("िर ु", "र ुि");
            str.Replace("िर ् म ं", "र ् म ंि");
            str.Replace("िल ् ल", "ल ् लि");
            str.Replace("िल", "लि");
            str.Replace("िळ", "ळि");
            str.Replace("िश ् च", "श ् चि");
            str.Replace("िश ् व", "श ् वि");
            // The form with a trailing space comes before the one without, because the shorter
            // pattern is a prefix of the longer one. The same holds for the "ष ्" and "स ्" forms
            // below.
            str.Replace("िश ् ", "श ् ि");
            str.Replace("िश ्", "श ्ि");
            str.Replace("िष ् ट", "ष ् टि");
            str.Replace("िष ् ठ", "ष ् ठि");
            str.Replace("िष ्", "ष ्ि");
            str.Replace("िस ् न", "स ् नि");
            str.Replace("िस ् र", "स ् रि");
            str.Replace("िस ्", "स ्ि");
            // The plain "िस" rule runs after every "स" cluster, so those clusters have already had
            // their sign moved as a whole.
            str.Replace("िस", "सि");
            str.Replace("िह ृ", "ह ृि");
            str.Replace("िह ् ण", "ह ् णि");
            str.Replace("िह ् न", "ह ् नि");
            str.Replace("िह ् म ्", "ह ् म ्ि");
            str.Replace("िह ् य", "ह ् यि");
            str.Replace("िह ् र", "ह ् रि");
            str.Replace("िह ् ल", "ह ् लि");
            str.Replace("िह ् व", "ह ् वि");
            str.Replace("िह ्", "ह ्ि");
            str.Replace("िह", "हि");
            str.Replace("िि ं", "ि ंि");
            str.Replace("िु", "ुि");
            str.Replace("िे", "ेि");
            str.Replace("िॉ", "ॉि");
            // The plain "ित", "िक" and "िर" rules run last, so clusters that start with these
            // letters, such as "िक ् क" and "ित ् र", are moved as a whole first.
            str.Replace("ित", "ति");
            str.Replace("िक", "कि");
            str.Replace("िर", "रि");



            // As in button1_Click, the whole box is rewritten as plain text from the builder.
            richTextBox2.Text = str.ToString();
        }


        /// <summary>
        /// Shows richTextBox1's RTF markup as editable text in richTextBox2. button4_Click parses
        /// that text back into richTextBox1, so the two make a round trip through the markup.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            richTextBox2.Text = richTextBox1.Rtf;
        }

        private void button4_Click(object sender, EventArgs e)
        {
            // Parses richTextBox2's text as RTF. If the text is not valid RTF, the Rtf setter
            // throws ArgumentException, and its message is shown instead.
            try
            {
                richTextBox1.Rtf = richTextBox2.Text;
            }
            catch (ArgumentException ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        private void button5_Click(object sender, EventArgs e)
        {
        }



        /// <summary>
        /// Opens the About form modally. A form shown with ShowDialog is not disposed when it
        /// closes, so it is disposed here once the dialog returns.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            About myabout = new About();
            myabout.ShowDialog();
            myabout.Dispose();
        }

        /// <summary>
        /// Moves the short-i sign after the single consonant that follows it, using "+" as a
        /// temporary marker. Each match is rewritten as "+consonant+ि+", so "िकत" becomes "+क+ि+त".
        /// The "+" after the sign keeps the later "ित" rule from matching the sign that was just
        /// moved, and removing the markers gives "कित".
        /// </summary>
        public void MoveShortIAfterConsonant()
        {
            System.Text.StringBuilder str = new StringBuilder(richTextBox2.Text);

            // Each nukta form comes before its plain letter. Where a nukta form is spelled as
            // letter plus nukta, the whole form therefore moves together instead of being split by
            // the plain rule.
            str.Replace("िक़", "+क़+ि+");
            str.Replace("िक", "+क+ि+");
            str.Replace("िख़", "+ख़+ि+");
            str.Replace("िख", "+ख+ि+");
            str.Replace("िग़", "+ग़+ि+");
            str.Replace("िग", "+ग+ि+");
            str.Replace("िघ", "+घ+ि+");
            str.Replace("िङ", "+ङ+ि+");
            str.Replace("िच", "+च+ि+");
            str.Replace("िछ", "+छ+ि+");
            str.Replace("िज़", "+ज़+ि+");
            str.Replace("िज", "+ज+ि+");
            str.Replace("िझ", "+झ+ि+");
            str.Replace("िञ", "+ञ+ि+");
            str.Replace("िट", "+ट+ि+");
            str.Replace("िठ", "+ठ+ि+");
            str.Replace("िड़", "+ड़+ि+");
            str.Replace("िड", "+ड+ि+");
            str.Replace("िढ़", "+ढ़+ि+");
            str.Replace("िढ", "+ढ+ि+");
            str.Replace("िण", "+ण+ि+");
            str.Replace("ित", "+त+ि+");
            str.Replace("िथ", "+थ+ि+");
            str.Replace("िद", "+द+ि+");
            str.Replace("िध", "+ध+ि+");
            str.Replace("िन", "+न+ि+");
            str.Replace("िऩ", "+ऩ+ि+");
            str.Replace("िप", "+प+ि+");
            str.Replace("िफ़", "+फ़+ि+");
            str.Replace("िफ", "+फ+ि+");
            str.Replace("िब", "+ब+ि+");
            str.Replace("िभ", "+भ+ि+");
            str.Replace("िम", "+म+ि+");
            str.Replace("िय़", "+य़+ि+");
            str.Replace("िय", "+य+ि+");
            str.Replace("िर", "+र+ि+");
            str.Replace("िऱ", "+ऱ+ि+");
            str.Replace("िल", "+ल+ि+");
            str.Replace("िळ", "+ळ+ि+");
            str.Replace("िऴ", "+ऴ+ि+");
            str.Replace("िव", "+व+ि+");
            str.Replace("िश", "+श+ि+");
            str.Replace("िष", "+ष+ि+");
            str.Replace("िस", "+स+ि+");
            str.Replace("िह", "+ह+ि+");


            // Removing every "+" restores the text once all rules have run. Any "+" that was
            // already in richTextBox2 is removed as well.
            str.Replace("+", "");






            // Assigning the builder back replaces all of richTextBox2 with the reordered string.
            richTextBox2.Text = str.ToString();


        }

        /// <summary>
        /// Same marker technique as MoveShortIAfterConsonant, for a sign that comes before a virama
        /// and a consonant. For example, "ि्य" becomes "+्य+ि+" and then "्यि", so the sign follows
        /// the half-form cluster.
        /// </summary>
        public void MoveShortIAfterConjunct()
        {
            // Every pattern here starts with "ि" followed by the virama. No pattern in
            // MoveShortIAfterConsonant matches that sequence, so the two passes change different
            // parts of the text.
            System.Text.StringBuilder str = new StringBuilder(richTextBox2.Text);

            // As in the single-consonant pass, nukta forms are listed before their plain letters.
            str.Replace("ि्क़", "+्क़+ि+");
            str.Replace("ि्क", "+्क+ि+");
            str.Replace("ि्ख़", "+्ख़+ि+");
            str.Replace("ि्ख", "+्ख+ि+");
            str.Replace("ि्ग़", "+्ग़+ि+");
            str.Replace("ि्ग", "+्ग+ि+");
            str.Replace("ि्घ", "+्घ+ि+");
            str.Replace("ि्ङ", "+्ङ+ि+");
            str.Replace("ि्च", "+्च+ि+");
            str.Replace("ि्छ", "+्छ+ि+");
            str.Replace("ि्ज़", "+्ज़+ि+");
            str.Replace("ि्ज", "+्ज+ि+");
            str.Replace("ि्झ", "+्झ+ि+");
            str.Replace("ि्ञ", "+्ञ+ि+");
            str.Replace("ि्ट", "+्ट+ि+");
            str.Replace("ि्ठ", "+्ठ+ि+");
            str.Replace("ि्ड़", "+्ड़+ि+");
            str.Replace("ि्ड", "+्ड+ि+");
            str.Replace("ि्ढ़", "+्ढ़+ि+");
            str.Replace("ि्ढ", "+्ढ+ि+");
            str.Replace("ि्ण", "+्ण+ि+");
            str.Replace("ि्त", "+्त+ि+");
            str.Replace("ि्थ", "+्थ+ि+");
            str.Replace("ि्द", "+्द+ि+");
            str.Replace("ि्ध", "+्ध+ि+");
            str.Replace("ि्न", "+्न+ि+");
            str.Replace("ि्ऩ", "+्ऩ+ि+");
            str.Replace("ि्प", "+्प+ि+");
            str.Replace("ि्फ़", "+्फ़+ि+");
            str.Replace("ि्फ", "+्फ+ि+");
            str.Replace("ि्ब", "+्ब+ि+");
            str.Replace("ि्भ", "+्भ+ि+");
            str.Replace("ि्म", "+्म+ि+");
            str.Replace("ि्य़", "+्य़+ि+");
            str.Replace("ि्य", "+्य+ि+");
            str.Replace("ि्र", "+्र+ि+");
            str.Replace("ि्ऱ", "+्ऱ+ि+");
            str.Replace("ि्ल", "+्ल+ि+");
            str.Replace("ि्ळ", "+्ळ+ि+");
            str.Replace("ि्ऴ", "+्ऴ+ि+");
            str.Replace("ि्व", "+्व+ि+");
            str.Replace("ि्श", "+्श+ि+");
            str.Replace("ि्ष", "+्ष+ि+");
            str.Replace("ि्स", "+्स+ि+");
            str.Replace("ि्ह", "+्ह+ि+");



            // The markers stop a moved sign from being matched again by a later rule. Removing
            // them also deletes any "+" that was already in the text.
            str.Replace("+", "");






            richTextBox2.Text = str.ToString();


        }








    }

















}
