/*
 * A fixed help dialog, centred on its parent, that fills the window with a read-only, vertically
 * scrolling text box of help text in a Tibetan Unicode font.
 */
namespace fontSearchRiceStringBulder
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The help window. It names each toolbar button of Form1 by its tooltip, says what it does,
    /// and describes the right-click font menu of the source pane.
    /// </summary>
    public class Form2 : Form
    {
        private TextBox textBox1;

        public Form2()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.textBox1 = new TextBox();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Dock = DockStyle.Fill;
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.ScrollBars = ScrollBars.Vertical;
            this.textBox1.TabIndex = 0;
            this.textBox1.Text =
                "ཡིག་ཆ་ཁ་འབྱེད་པ། - Open an RTF file into the upper (source) pane.\r\n\r\n" +
                "ཉར་ཚག་བྱེད་པ། - Save the lower (converted) pane as an RTF file.\r\n\r\n" +
                "ཡིག་གཟུགས་བརྗེ་བསྒྱུར་འདེམས་ཡུལ། - Choose what to convert: LTibetan, Chanakya or LTibetan/Chanakya.\r\n\r\n" +
                "ཡིར་བསྒྱུར། - Convert the whole source text at once: LTibetan as plain text, Chanakya through its table.\r\n\r\n" +
                "ཡིག་བསྒྱུར་བྱེད་པ། - Convert only the text typed in the chosen fonts. The source is coloured: " +
                "dark green for whole runs in the font, blue for its characters among other fonts, red for the rest; " +
                "the counts and the time are shown above the panes.\r\n\r\n" +
                "འཚོལ་ཞིབ། - The text to search for in the converted pane.\r\n\r\n" +
                "འཚོལ་ཞིབ་བྱེད་པ། - Mark every match in the converted pane and show how many there are.\r\n\r\n" +
                "རོགས་འདེགས། - This help.\r\n\r\n" +
                "ངོ་སྤྲོད། - About the program.\r\n\r\n" +
                "Right-click in the source pane: \"LTibetan Font\" or \"Chanakya Font\" sets the font of the selected text.";
            // 
            // Form2
            // 
            this.ClientSize = new Size(640, 480);
            this.Controls.Add(this.textBox1);
            this.Font = new Font("Monlam Uni OuChan1", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "Form2";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "རོགས་འདེགས།";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
