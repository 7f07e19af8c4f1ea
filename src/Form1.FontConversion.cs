/*
 * Converts text typed in legacy Tibetan fonts in the form's rich text boxes into Unicode Tibetan.
 * LoadMyFile and the toolStripButton6 handler both start by rewriting the raw RTF of richTextBox1,
 * so that font-name variants read as LTibetan and two characters become ཁྱ. The button handler
 * then asks for confirmation based on the text of toolStripComboBox2 and passes richTextBox1 to a
 * ColourAndConvert method. It then runs one fixed chain of Unicode fix-ups over the text of
 * richTextBox2. ConvertLTibetanInPlace and ConvertLTibetanInPlace2 instead rewrite richTextBox1
 * itself, mapping one LTibetan-font character at a time through a lookup table.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using fontSearchRiceStringBulder;

namespace fontSearchRiceStringBulder
{
	public partial class Form1 : System.Windows.Forms.Form
	{
        /// <summary>
        /// Runs entirely on the UI thread: it rewrites the RTF, asks once, and on Yes fills
        /// richTextBox2 and applies the same ten text fix-ups in every conversion branch.
        /// </summary>
        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            // Edits the raw RTF markup rather than the visible text, so the font table entries
            // named LTibetan Greek or LTibetanColorado become LTibetan. That is the exact family
            // name the per-character checks in ConvertLTibetanInPlace compare against.
            StringBuilder sb = new StringBuilder(richTextBox1.Rtf);
            sb.Replace("LTibetan Greek", "LTibetan");

            sb.Replace("∑", "ཁྱ");
            sb.Replace("蜡", "ཁྱ");
            sb.Replace("LTibetanColorado", "LTibetan");

            richTextBox1.Rtf = sb.ToString();

            // Made visible here and hidden again at the end of the handler on every path,
            // including No, Cancel and the warning branch.
            ToolStripStatusLabel1.Visible = true;
            ToolStripProgressBar1.Visible = true;

            DialogResult answer;


            // Exact, case-sensitive match on the combo box text. Any other text, including an
            // empty box, falls through to the warning in the last branch.
            if (toolStripComboBox2.Text == "LTibetan")
            {
                // Only Yes goes on. No and Cancel leave both boxes as they are, apart from the RTF
                // rewrite above, which has already been applied to richTextBox1.
                answer = CenteredMessageboxDemo.MsgBox.Show(
                  "འདི་ནི་LTibetan ཡིག་གཟུགས་མ་གཏོགས་པའི་ཡི་གེ་གང་ཡོད་ཚགས་རྒྱབ་ནས་རང་འཇག་གནས་ཐུབ་པ་ཡིན། \n " +
                  "འདི་ཅུང་ཙམ་འགོར་བོ་ཡོད། \n\n" +
                  "ཁྱེད་ཀྱིས་ LTibetan ཡིག་གཟུགས་བརྗེ་བསྒྱུར་བདམས་འདུག\n" +
                  "ཁྱེད་ཀྱིས་ངེས་པར་ཡིག་ཆ་འདི་ LTibetan གཅིག་གྱུར་ཡིག་གཟུགས་ལ་བསྒྱུར་རྒྱུ་ཡིན་ནམ།",

                  "གལ་ཆེའི་གསལ་བརྡ།",
                  MessageBoxButtons.YesNoCancel,
                  MessageBoxIcon.Question);

                if (answer == DialogResult.Yes)
                {
                    // richTextBox2 is emptied before ColourAndConvertLTibetan runs. The steps
                    // below read richTextBox2 back, so they act on whatever that call leaves
                    // there.
                    richTextBox2.Clear();

                    ColourAndConvertLTibetan(richTextBox1);
                 
                      richTextBox2.Font = new Font("Microsoft Himalaya", 19);
                     richTextBox2.Rtf = richTextBox2.Rtf.Replace(@"\u3851?\par", "");
                    // The fix-ups run on plain Text, so they see real characters rather than RTF
                    // escapes, and each one runs in the order written.
                    StringBuilder sb7 = new StringBuilder(richTextBox2.Text);
                    // \U00100000 is a supplementary private-use code point, stored as a surrogate
                    // pair, and it becomes the two-character stack སྐ.
                    sb7.Replace("\U00100000", "སྐ");
                    // Drops a space that stands directly before the vowel sign ོ, so the sign
                    // attaches to the preceding letter.
                    sb7.Replace(" ོ", "ོ");
                    sb7.Replace("སོྤྱ", "སྤྱོ");
                    sb7.Replace("་ི", "ི་");
                    sb7.Replace("་ོ", "ོ་");
                    sb7.Replace("་ེ", "ེ་");
                    sb7.Replace("་ུ", "ུ་");
                    sb7.Replace("ིྰ", "ཱི");
                    sb7.Replace("ི་ཱ", "ཱི་");
                    sb7.Replace("ེྱ", "ྱེ");
                    
                    // Writing Text back replaces the whole content of richTextBox2 with the
                    // fixed-up string.
                    richTextBox2.Text = sb7.ToString();
                }
            }
            else if (toolStripComboBox2.Text == "Chanakya")
            {
                answer = CenteredMessageboxDemo.MsgBox.Show(
                 "ཁྱེད་ཀྱིས་ Chanakya ཡིག་གཟུགས་བརྗེ་བསྒྱུར་བདམས་འདུག\n" +
                 "ཁྱེད་ཀྱིས་ངེས་པར་ཡིག་ཆ་འདི་ Chanaky གཅིག་གྱུར་ཡིག་གཟུགས་ལ་བསྒྱུར་རྒྱུ་ཡིན་ནམ།",
                 "གལ་ཆེའི་གསལ་བརྡ།",
                 MessageBoxButtons.YesNoCancel,
                 MessageBoxIcon.Question);

                if (answer == DialogResult.Yes)
                {
                    richTextBox2.Clear();
                    ColourAndConvertChanakya(richTextBox1);

                        // Sets the Chanakya font before the RTF edit; the same fix-up chain as in
                        // the LTibetan branch follows.
                        richTextBox2.Font = new Font("Chanakya", 19);
                    richTextBox2.Rtf = richTextBox2.Rtf.Replace(@"\u3851?\par", "");
                        StringBuilder sb7 = new StringBuilder(richTextBox2.Text);
                        sb7.Replace("\U00100000", "སྐ");
                        sb7.Replace(" ོ", "ོ");
                        sb7.Replace("སོྤྱ", "སྤྱོ");
                        sb7.Replace("་ི", "ི་");
                        sb7.Replace("་ོ", "ོ་");
                        sb7.Replace("་ེ", "ེ་");
                        sb7.Replace("་ུ", "ུ་");
                        sb7.Replace("ིྰ", "ཱི");
                        sb7.Replace("ི་ཱ", "ཱི་");
                        sb7.Replace("ེྱ", "ྱེ");
                        
                        richTextBox2.Text = sb7.ToString();
                 
                }
            }

            else if (toolStripComboBox2.Text == "LTibetan/Chanakya")
            {
                answer = CenteredMessageboxDemo.MsgBox.Show(
                  "ཁྱེད་ཀྱིས་ LTibetan དང་ Chanakya ཡིག་གཟུགས་གཉིས་ཀ་བརྗེ་བསྒྱུར་བདམས་འདུག\n" +
                  "ཁྱེད་ཀྱིས་ངེས་པར་ཡིག་ཆ་འདི་ LTibetan དང་ Chanakya  གཅིག་གྱུར་ཡིག་གཟུགས་ལ་བསྒྱུར་རྒྱུ་ཡིན་ནམ།",
                  "གལ་ཆེའི་གསལ་བརྡ།",
                  MessageBoxButtons.YesNoCancel,
                  MessageBoxIcon.Question);

                if (answer == DialogResult.Yes)
                {
                    richTextBox2.Clear();
                    ColourAndConvertBoth(richTextBox1);

                       // In this branch no font is set before the RTF edit; Microsoft Himalaya is
                       // applied only after the text has been written back.
                       richTextBox2.Rtf = richTextBox2.Rtf.Replace(@"\u3851?\par", "");
                    StringBuilder sb7 = new StringBuilder(richTextBox2.Text);
                    sb7.Replace("\U00100000", "སྐ");
                    sb7.Replace(" ོ", "ོ");
                    sb7.Replace("སོྤྱ", "སྤྱོ");
                    sb7.Replace("་ི", "ི་");
                    sb7.Replace("་ོ", "ོ་");
                    sb7.Replace("་ེ", "ེ་");
                    sb7.Replace("་ུ", "ུ་");
                    sb7.Replace("ིྰ", "ཱི");
                    sb7.Replace("ི་ཱ", "ཱི་");
                    sb7.Replace("ེྱ", "ྱེ");
                    richTextBox2.Text = sb7.ToString();
                    richTextBox2.Font = new Font("Microsoft Himalaya", 19);
                }
            }
            else
            {
                // The answer from this YesNo box is not read, so either button just ends the
                // handler.
                CenteredMessageboxDemo.MsgBox.Show(
                "ཡིག་ཆ་མི་འདུག་སྟོང་པ་རེད་འདུག",
                "གལ་ཆེའི་གསལ་བརྡ།",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Warning);
            }

            ToolStripStatusLabel1.Visible = false;
            ToolStripProgressBar1.Visible = false;
        }


        /// <summary>
        /// Converts richTextBox1 in place: each character whose own font is LTibetan is replaced by
        /// its Unicode Tibetan equivalent, and other characters are written back unchanged except
        /// for μ.
        /// </summary>
        public void ConvertLTibetanInPlace()
        {
            // BeginInvoke only queues the loop on the form's UI thread, so this method returns
            // before any character has been converted.
            this.BeginInvoke((MethodInvoker)(() =>
            {
                // TextLength is read again on each pass, so the loop follows the text as
                // replacements make it longer or shorter.
                for (int i = 0; i < richTextBox1.TextLength; i++)
                {
                    richTextBox1.SelectionStart = i;
                    richTextBox1.SelectionLength = 1;
                    // Selecting exactly one character gives that character's own font, so text
                    // that mixes fonts is handled character by character.
                    FontFamily currfont = richTextBox1.SelectionFont.FontFamily;

                    StringBuilder sb = new StringBuilder(richTextBox1.SelectedText);

                    // Ordinal, case-sensitive comparison. This is why the RTF rewrite maps
                    // font-name variants to exactly LTibetan beforehand.
                    if (currfont.Name.Equals("LTibetan"))
                    {
                        // sb holds one character, and the replacements run in order. Every output
                        // is Tibetan and matches no later key, so the first entry whose key
                        // matches decides the result and the rest leave it alone.
                        sb.Replace("?", "ཧྲ");
                        sb.Replace("_", "༈");

                        sb.Replace("\u201C", "ྡ");
                        sb.Replace("\u201D", "རྡ");
                        sb.Replace("\u2019", "རྣ");
                        sb.Replace("\u2211", "ཁྱ");

                        sb.Replace("\u03A9", "ཱ");
                        sb.Replace("o", "ཏ");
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
                        sb.Replace(@"\", "ཏྲ");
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
                        // The only key in this table that maps to an empty string. It is the case
                        // the i-- step after the write is there for.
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
                        // One key can grow into several characters. For example, P at i=3 becomes
                        // four characters at 3–6. Passes 4–6 then read those Tibetan characters,
                        // which match no key, and write them back unchanged.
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
                        sb.Replace(@"\", "ཏྲ");
                        sb.Replace("]", "ན");
                        sb.Replace("^", "ུ");
                        sb.Replace("_", "ᨏ");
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
                        sb.Replace("\uF8FF", "ྭ");
                        sb.Replace("\u2018", "ྣ");
                        sb.Replace("\uF8FF", "ྭ");
                    }

                    // Applied to every character, whatever its font.
                    sb.Replace("μ", "ྷ");

                    // Replaces the selected character with the mapped string. The inserted text
                    // shifts everything after it, which the re-read of TextLength takes into
                    // account.
                    richTextBox1.SelectedText = sb.ToString();
                    // An empty output removes the character and moves the next one to i, so i
                    // steps back for the next pass to read it.
                    if (sb.Length == 0) i--;
                }
            }));
        }



        public void ConvertLTibetanInPlace2()
        {
            // Same table as ConvertLTibetanInPlace. An edit to one table that is not repeated in
            // the other makes the two conversions give different output.
            this.BeginInvoke((MethodInvoker)(() =>
            {
                for (int i = 0; i < richTextBox1.TextLength; i++)
                {
                    richTextBox1.SelectionStart = i;
                    richTextBox1.SelectionLength = 1;
                    FontFamily currfont = richTextBox1.SelectionFont.FontFamily;

                    StringBuilder sb = new StringBuilder(richTextBox1.SelectedText);

                    if (currfont.Name.Equals("LTibetan"))
                    {
                        sb.Replace("?", "ཧྲ");
                        sb.Replace("_", "༈");

                        sb.Replace("\u201C", "ྡ");
                        sb.Replace("\u201D", "རྡ");
                        sb.Replace("\u2019", "རྣ");
                        sb.Replace("\u2211", "ཁྱ");

                        sb.Replace("\u03A9", "ཱ");
                        sb.Replace("o", "ཏ");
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
                        sb.Replace(@"\", "ཏྲ");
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
                        sb.Replace(@"\", "ཏྲ");
                        sb.Replace("]", "ན");
                        sb.Replace("^", "ུ");
                        sb.Replace("_", "ᨏ");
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
                        sb.Replace(@"}", "྄");
                        sb.Replace(@"~", "ྶ");
                        sb.Replace(@"‚", "༄");
                        sb.Replace(@"ƒ", "ྨ");
                        sb.Replace(@"„", "ཁྲ");
                        sb.Replace(@"…", "རྞ");
                        sb.Replace(@"†", "ྕ");
                        sb.Replace(@"‡", "ཎྱ");
                        sb.Replace(@"ˆ", "ྟྭ"); 

                        sb.Replace(@"‰", "རྒ");
                        sb.Replace(@"‹", "ི");
                        sb.Replace(@"Œ", "རྐ");
                        sb.Replace("\uF8FF", "ྭ");
                        sb.Replace("\u2018", "ྣ");
                    }

                    sb.Replace("μ", "ྷ");

                    richTextBox1.SelectedText = sb.ToString();
                    // Same step-back as in ConvertLTibetanInPlace: @ maps to an empty string in
                    // this table too, and removing it moves the next character to i.
                    if (sb.Length == 0) i--;
                }
            }));
        }

        /// <summary>
        /// Loads an RTF file into richTextBox1 through LoadMyFile.
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            LoadMyFile();
        }


        /// <summary>
        /// Lets the user pick an RTF file, loads it into richTextBox1, and applies the same raw-RTF
        /// rewrite as the toolStripButton6 handler, so the in-place converters find the LTibetan
        /// font name.
        /// </summary>
        public void LoadMyFile()
        {
           OpenFileDialog dlg = new OpenFileDialog();
            dlg.DefaultExt = "*.rtf";
            dlg.Filter = "RTF Files|*.rtf"; 
            
            // Loading goes ahead only when the dialog is confirmed with OK and a file name was
            // chosen; Cancel does nothing.
            if (dlg.ShowDialog() == DialogResult.OK && dlg.FileName.Length > 0)
            {
                try
                {
                    // The single-argument LoadFile reads the file as RTF, so a file that is not
                    // valid RTF, or one that cannot be opened, throws and lands in the catch.
                    richTextBox1.LoadFile(dlg.FileName);
                    // Same rewrite as at the start of the toolStripButton6 handler: font-name
                    // variants become LTibetan, and ∑ and 蜡 become ཁྱ in the RTF markup.
                    StringBuilder sb = new StringBuilder(richTextBox1.Rtf);
                    sb.Replace("LTibetan Greek", "LTibetan");

                    sb.Replace("∑", "ཁྱ");
                    sb.Replace("蜡", "ཁྱ");
                    sb.Replace("LTibetanColorado", "LTibetan");

                    richTextBox1.Rtf = sb.ToString();
                }

                catch
                {
                    // Any exception from loading or from the RTF rewrite ends up here with a
                    // single message box, and richTextBox1 keeps whatever state it had reached.
                    MessageBox.Show("མཉེན་ཆས་གཞན་ནང་ཡིག་ཆ་འདི་ཁ་ཕྱེས་ཡོད་ཚོད་འདུག\nམཉེན་ཆས་གཞན་ནང་ཁ་ཕྱེས་པ་སྒོ་རྒྱག་རོགས་གནང་།");
                }

            }
           
        }


        public void ReadMsWord()
          {
        }
        
        private void toolStripButton8_Click(object sender, EventArgs e)
        {
           Form2 f2 = new Form2();
            // ShowDialog is modal. This handler waits here until Form2 closes, then frees it.
            f2.ShowDialog();
            f2.Dispose();
        }
    }

   
}
