/*
 * A fixed-size dialog, centred on its parent, that shows the program's title and the assembly
 * version read when the window is built.
 */
namespace fontSearchRiceStringBulder
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The about window: the program's title as Form1 shows it, and its version.
    /// </summary>
    public class About : Form
    {
        private Label label1;
        private Label label2;

        public About()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 20);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "Tibetan Unicod Converter";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 60);
            this.label2.Name = "label2";
            this.label2.TabIndex = 1;
            this.label2.Text = "Version " + typeof(About).Assembly.GetName().Version;
            // 
            // About
            // 
            this.ClientSize = new Size(360, 110);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "ངོ་སྤྲོད།";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
