/*
 * Builds a Windows Forms window with a toolbar, a status strip and two stacked rich text boxes,
 * the upper one with a right-click font menu. The constructor first builds every control through
 * InitializeComponent, then sets the MessageBoxManager button captions and calls Register.
 * ColorAll marks each case-sensitive match of a string in the lower box in red on yellow and shows
 * the match count. ThreadOne and ThreadTwo loop until the shared stop event is set.
 */
namespace fontSearchRiceStringBulder
{
    using System;
    using System.Drawing;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Windows.Forms;
    using fontSearchRiceStringBulder.Properties;
    using MessageBoxManaged;


    public partial class Form1 : Form
    {
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private SplitContainer splitContainer1;
        internal ToolStrip toolStrip2;
        internal ToolStripButton toolStripButton3;
        internal ToolStripSeparator toolStripSeparator3;
        internal ToolStripButton toolStripButton6;
        internal ToolStripSeparator ToolStripSeparator11;
        internal ToolStripButton toolStripButton8;
        internal ToolStripSeparator ToolStripSeparator6;
        internal ToolStripComboBox toolStripComboBox2;
        internal ToolStripSeparator ToolStripSeparator7;
        internal ToolStripLabel toolStripLabel6;
        internal ToolStripTextBox ToolStripTextBox1;
        internal ToolStripButton toolStripButton9;
        internal ToolStripSeparator ToolStripSeparator8;
        internal ToolStripButton toolStripButton11;
        internal ToolStripButton toolStripButton12;
        internal StatusStrip StatusStrip1;
        internal ToolStripStatusLabel ToolStripStatusLabel1;
        internal ToolStripProgressBar ToolStripProgressBar1;
        private SaveFileDialog saveFileDialog1;

        private System.ComponentModel.BackgroundWorker backgroundWorker1;

        /// <summary>
        /// At each position the alternatives are tried left to right; most end in a space or a
        /// newline, so those match a word only when it is followed by one.
        /// </summary>
        public Regex keyWordsBlue = new Regex("if |D√-|e|fi|true |while |do |done |set |export |bool |break |case |class |const |for |foreach |goto |in |void |if\n|then\n|else\n|fi\n|true\n|while\n|do\n|done\n|set\n|export\n|bool\n|break\n|case\n|class\n|const\n|for\n|foreach\n|goto\n|in\n|void\n");
        public RichTextBox richTextBox1;
        public RichTextBox richTextBox2;
        internal ToolStripButton toolStripButton2;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem lTibetanFontToolStripMenuItem;
        private ToolStripMenuItem chanakyaFontToolStripMenuItem;

        private Label label5;
        private Button button10;
        private TextBox textBox1;

        private Thread th;
        private Thread th1;

        /// <summary>
        /// ColorAll declares a local of the same name, so it never reads or writes this field.
        /// </summary>
        public int anInteger;

        /// <summary>
        /// The seed is the current tick count cast to int, so only its low 32 bits are used.
        /// </summary>
        private readonly Random m_random = new Random((int)DateTime.Now.Ticks);
        /// <summary>
        /// Starts unsignaled; once set, it stays set until reset, and both watcher loops return on
        /// their next wait.
        /// </summary>
        private readonly ManualResetEvent m_stopThreadsEvent = new ManualResetEvent(false);

        private System.ComponentModel.IContainer components = null;

        #region Form

        /// <summary>
        /// Only disposes the component container, which holds the context menu, when called with
        /// disposing true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended on each container while properties are set and resumed at the end,
        /// so layout runs once instead of after every property.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.richTextBox1 = new RichTextBox();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.lTibetanFontToolStripMenuItem = new ToolStripMenuItem();
            this.chanakyaFontToolStripMenuItem = new ToolStripMenuItem();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.splitContainer1 = new SplitContainer();
            this.richTextBox2 = new RichTextBox();
            this.saveFileDialog1 = new SaveFileDialog();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.StatusStrip1 = new StatusStrip();
            this.ToolStripStatusLabel1 = new ToolStripStatusLabel();
            this.ToolStripProgressBar1 = new ToolStripProgressBar();
            this.toolStrip2 = new ToolStrip();
            this.toolStripButton3 = new ToolStripButton();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.toolStripButton11 = new ToolStripButton();
            this.ToolStripSeparator11 = new ToolStripSeparator();
            this.toolStripComboBox2 = new ToolStripComboBox();
            this.ToolStripSeparator6 = new ToolStripSeparator();
            this.toolStripButton12 = new ToolStripButton();
            this.toolStripButton6 = new ToolStripButton();
            this.ToolStripSeparator7 = new ToolStripSeparator();
            this.toolStripLabel6 = new ToolStripLabel();
            this.ToolStripTextBox1 = new ToolStripTextBox();
            this.toolStripButton9 = new ToolStripButton();
            this.toolStripButton8 = new ToolStripButton();
            this.toolStripButton2 = new ToolStripButton();
            this.ToolStripSeparator8 = new ToolStripSeparator();
            this.label5 = new Label();
            this.button10 = new Button();
            this.textBox1 = new TextBox();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.StatusStrip1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // richTextBox1
            // 
            this.richTextBox1.BorderStyle = BorderStyle.FixedSingle;
            this.richTextBox1.ContextMenuStrip = this.contextMenuStrip1;
            this.richTextBox1.Dock = DockStyle.Fill;
            this.richTextBox1.Location = new Point(0, 0);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new Size(1032, 213);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.Text = "";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
                this.lTibetanFontToolStripMenuItem,
                this.chanakyaFontToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(159, 60);
            // 
            // lTibetanFontToolStripMenuItem
            // 
            this.lTibetanFontToolStripMenuItem.Image = Resources.font1;
            this.lTibetanFontToolStripMenuItem.Name = "lTibetanFontToolStripMenuItem";
            this.lTibetanFontToolStripMenuItem.Size = new Size(158, 28);
            this.lTibetanFontToolStripMenuItem.Text = "LTibetan Font";
            this.lTibetanFontToolStripMenuItem.Click += new EventHandler(this.lTibetanFontToolStripMenuItem_Click);
            // 
            // chanakyaFontToolStripMenuItem
            // 
            this.chanakyaFontToolStripMenuItem.Image = Resources.font1;
            this.chanakyaFontToolStripMenuItem.Name = "chanakyaFontToolStripMenuItem";
            this.chanakyaFontToolStripMenuItem.Size = new Size(158, 28);
            this.chanakyaFontToolStripMenuItem.Text = "Chanakya Font";
            this.chanakyaFontToolStripMenuItem.Click += new EventHandler(this.chanakyaFontToolStripMenuItem_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 62);
            this.label1.MinimumSize = new Size(100, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(100, 25);
            this.label1.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 87);
            this.label2.MinimumSize = new Size(100, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(100, 25);
            this.label2.TabIndex = 8;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(258, 87);
            this.label3.MinimumSize = new Size(100, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(100, 25);
            this.label3.TabIndex = 9;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(258, 62);
            this.label4.MinimumSize = new Size(100, 0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(100, 25);
            this.label4.TabIndex = 10;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.splitContainer1.Location = new Point(0, 174);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.richTextBox1);
            this.splitContainer1.Panel2.Controls.Add(this.richTextBox2);
            this.splitContainer1.Size = new Size(1032, 443);
            this.splitContainer1.SplitterDistance = 213;
            this.splitContainer1.TabIndex = 13;
            // 
            // richTextBox2
            // 
            this.richTextBox2.Dock = DockStyle.Fill;
            this.richTextBox2.Font = new Font("Microsoft Himalaya", 19.25F);
            this.richTextBox2.Location = new Point(0, 0);
            this.richTextBox2.Name = "richTextBox2";
            this.richTextBox2.Size = new Size(1032, 226);
            this.richTextBox2.TabIndex = 0;
            this.richTextBox2.Text = "";
            // 
            // StatusStrip1
            // 
            this.StatusStrip1.AutoSize = false;
            this.StatusStrip1.BackgroundImage = Resources.back1;
            this.StatusStrip1.Font = new Font("Monlam Uni OuChan1", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.StatusStrip1.Items.AddRange(new ToolStripItem[] {
                this.ToolStripStatusLabel1,
                this.ToolStripProgressBar1});
            this.StatusStrip1.Location = new Point(0, 620);
            this.StatusStrip1.Name = "StatusStrip1";
            this.StatusStrip1.Size = new Size(1039, 30);
            this.StatusStrip1.TabIndex = 16;
            this.StatusStrip1.Text = "StatusStrip1";
            // 
            // ToolStripStatusLabel1
            // 
            this.ToolStripStatusLabel1.ForeColor = SystemColors.ControlDarkDark;
            this.ToolStripStatusLabel1.Name = "ToolStripStatusLabel1";
            this.ToolStripStatusLabel1.Size = new Size(72, 25);
            this.ToolStripStatusLabel1.Text = "ཡིག་བསྒྱུར་་་";
            this.ToolStripStatusLabel1.Visible = false;
            // 
            // ToolStripProgressBar1
            // 
            this.ToolStripProgressBar1.AutoSize = false;
            this.ToolStripProgressBar1.Name = "ToolStripProgressBar1";
            this.ToolStripProgressBar1.Size = new Size(300, 24);
            this.ToolStripProgressBar1.Visible = false;
            // 
            // toolStrip2
            // 
            this.toolStrip2.AutoSize = false;
            this.toolStrip2.BackgroundImage = Resources.back11;
            this.toolStrip2.Items.AddRange(new ToolStripItem[] {
                this.toolStripButton3,
                this.toolStripSeparator3,
                this.toolStripButton11,
                this.ToolStripSeparator11,
                this.toolStripComboBox2,
                this.ToolStripSeparator6,
                this.toolStripButton12,
                this.toolStripButton6,
                this.ToolStripSeparator7,
                this.toolStripLabel6,
                this.ToolStripTextBox1,
                this.toolStripButton9,
                this.toolStripButton8,
                this.toolStripButton2,
                this.ToolStripSeparator8});
            this.toolStrip2.Location = new Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new Size(1039, 62);
            this.toolStrip2.TabIndex = 15;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.AutoSize = false;
            this.toolStripButton3.AutoToolTip = false;
            this.toolStripButton3.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Font = new Font("Monlam Uni OuChan1", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.toolStripButton3.Image = ((Image)(resources.GetObject("toolStripButton3.Image")));
            this.toolStripButton3.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripButton3.ImageTransparentColor = Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new Size(60, 49);
            this.toolStripButton3.Text = "ToolStripButton1";
            this.toolStripButton3.ToolTipText = "ཡིག་ཆ་ཁ་འབྱེད་པ།";
            this.toolStripButton3.Click += new EventHandler(this.toolStripButton3_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(6, 62);
            // 
            // toolStripButton11
            // 
            this.toolStripButton11.AutoSize = false;
            this.toolStripButton11.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton11.Image = ((Image)(resources.GetObject("toolStripButton11.Image")));
            this.toolStripButton11.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripButton11.ImageTransparentColor = Color.Magenta;
            this.toolStripButton11.Name = "toolStripButton11";
            this.toolStripButton11.Size = new Size(60, 49);
            this.toolStripButton11.Text = "ToolStripButton3";
            this.toolStripButton11.ToolTipText = "ཉར་ཚག་བྱེད་པ།";
            this.toolStripButton11.Click += new EventHandler(this.toolStripButton11_Click);
            // 
            // ToolStripSeparator11
            // 
            this.ToolStripSeparator11.Name = "ToolStripSeparator11";
            this.ToolStripSeparator11.Size = new Size(6, 62);
            // 
            // toolStripComboBox2
            // 
            this.toolStripComboBox2.AutoSize = false;
            this.toolStripComboBox2.Font = new Font("Monlam Uni OuChan1", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.toolStripComboBox2.Items.AddRange(new object[] {
                "LTibetan",
                "Chanakya",
                "LTibetan/Chanakya"});
            this.toolStripComboBox2.Name = "toolStripComboBox2";
            this.toolStripComboBox2.Size = new Size(200, 33);
            this.toolStripComboBox2.Text = "LTibetan/Chanakya";
            this.toolStripComboBox2.ToolTipText = "ཡིག་གཟུགས་བརྗེ་བསྒྱུར་འདེམས་ཡུལ།";
            // 
            // ToolStripSeparator6
            // 
            this.ToolStripSeparator6.Name = "ToolStripSeparator6";
            this.ToolStripSeparator6.Size = new Size(6, 62);
            // 
            // toolStripButton12
            // 
            this.toolStripButton12.AutoSize = false;
            this.toolStripButton12.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton12.Image = Resources.conv421;
            this.toolStripButton12.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripButton12.ImageTransparentColor = Color.Magenta;
            this.toolStripButton12.Name = "toolStripButton12";
            this.toolStripButton12.Size = new Size(60, 49);
            this.toolStripButton12.Text = "ToolStripButton3";
            this.toolStripButton12.ToolTipText = "ཡིར་བསྒྱུར།";
            this.toolStripButton12.Click += new EventHandler(this.toolStripButton12_Click);
            // 
            // toolStripButton6
            // 
            this.toolStripButton6.AutoSize = false;
            this.toolStripButton6.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton6.Image = Resources.pen_paper_2_5121;
            this.toolStripButton6.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripButton6.ImageTransparentColor = Color.Magenta;
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.Size = new Size(60, 49);
            this.toolStripButton6.Text = "ToolStripButton2";
            this.toolStripButton6.ToolTipText = "ཡིག་བསྒྱུར་བྱེད་པ།";
            this.toolStripButton6.Click += new EventHandler(this.toolStripButton6_Click);
            // 
            // ToolStripSeparator7
            // 
            this.ToolStripSeparator7.Name = "ToolStripSeparator7";
            this.ToolStripSeparator7.Size = new Size(6, 62);
            // 
            // toolStripLabel6
            // 
            this.toolStripLabel6.Font = new Font("Monlam Uni OuChan1", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel6.ForeColor = SystemColors.ControlDarkDark;
            this.toolStripLabel6.Name = "toolStripLabel6";
            this.toolStripLabel6.Size = new Size(65, 59);
            this.toolStripLabel6.Text = "འཚོལ་ཞིབ།";
            // 
            // ToolStripTextBox1
            // 
            this.ToolStripTextBox1.AutoSize = false;
            this.ToolStripTextBox1.BorderStyle = BorderStyle.FixedSingle;
            this.ToolStripTextBox1.Font = new Font("Monlam Uni OuChan1", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ToolStripTextBox1.Name = "ToolStripTextBox1";
            this.ToolStripTextBox1.Size = new Size(200, 32);
            this.ToolStripTextBox1.ToolTipText = "lobksskdkdk";
            this.ToolStripTextBox1.Click += new EventHandler(this.ToolStripTextBox1_Click);
            // 
            // toolStripButton9
            // 
            this.toolStripButton9.AutoSize = false;
            this.toolStripButton9.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton9.Image = ((Image)(resources.GetObject("toolStripButton9.Image")));
            this.toolStripButton9.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripButton9.ImageTransparentColor = Color.Magenta;
            this.toolStripButton9.Name = "toolStripButton9";
            this.toolStripButton9.Size = new Size(50, 49);
            this.toolStripButton9.Text = "ToolStripButton6";
            this.toolStripButton9.ToolTipText = "འཚོལ་ཞིབ་བྱེད་པ།";
            this.toolStripButton9.Click += new EventHandler(this.toolStripButton9_Click);
            // 
            // toolStripButton8
            // 
            this.toolStripButton8.Alignment = ToolStripItemAlignment.Right;
            this.toolStripButton8.AutoSize = false;
            this.toolStripButton8.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton8.Image = Resources.hh2;
            this.toolStripButton8.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripButton8.ImageTransparentColor = Color.Magenta;
            this.toolStripButton8.Name = "toolStripButton8";
            this.toolStripButton8.Size = new Size(50, 49);
            this.toolStripButton8.Text = "ToolStripButton3";
            this.toolStripButton8.ToolTipText = "རོགས་འདེགས།";
            this.toolStripButton8.Click += new EventHandler(this.toolStripButton8_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Alignment = ToolStripItemAlignment.Right;
            this.toolStripButton2.AutoSize = false;
            this.toolStripButton2.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = Resources.about1;
            this.toolStripButton2.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripButton2.ImageTransparentColor = Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new Size(50, 49);
            this.toolStripButton2.Text = "ToolStripButton3";
            this.toolStripButton2.ToolTipText = "ངོ་སྤྲོད།";
            this.toolStripButton2.Click += new EventHandler(this.toolStripButton2_Click);
            // 
            // ToolStripSeparator8
            // 
            this.ToolStripSeparator8.Name = "ToolStripSeparator8";
            this.ToolStripSeparator8.Size = new Size(6, 62);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = SystemColors.ControlDarkDark;
            this.label5.Location = new Point(3, 146);
            this.label5.Name = "label5";
            this.label5.Size = new Size(154, 25);
            this.label5.TabIndex = 17;
            this.label5.Text = "སྒྱུར་གཞིའི་ཡིག་ཆ་འཇུག་སྣོད།";
            // 
            // button10
            // 
            this.button10.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button10.Location = new Point(952, 136);
            this.button10.Name = "button10";
            this.button10.Size = new Size(75, 32);
            this.button10.TabIndex = 30;
            this.button10.Text = "བསྐྱར་བཟོ།";
            this.button10.UseVisualStyleBackColor = true;
            this.button10.Click += new EventHandler(this.button10_Click);
            // 
            // textBox1
            // 
            this.textBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.textBox1.Location = new Point(770, 136);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(176, 32);
            this.textBox1.TabIndex = 29;
            this.textBox1.TextChanged += new EventHandler(this.textBox1_TextChanged);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new SizeF(7F, 25F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.AliceBlue;
            this.ClientSize = new Size(1039, 650);
            this.Controls.Add(this.button10);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.StatusStrip1);
            this.Controls.Add(this.toolStrip2);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new Font("Monlam Uni OuChan1", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(3, 6, 3, 6);
            this.Name = "Form1";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Tibetan Unicod Converter";
            this.Load += new EventHandler(this.Form1_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.StatusStrip1.ResumeLayout(false);
            this.StatusStrip1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Loads MsftEdit.dll. The form keeps the window class from base.CreateParams, since a
        /// form is no rich edit control. If anything in the try block throws, the exception is
        /// swallowed.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                var c = base.CreateParams;
                try
                {
                    Win32.LoadLibrary("MsftEdit.dll");
                }
                catch(Exception)
                { }
                
                return c;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public Form1()
        {
            // Controls must exist before anything else in the form uses them.
            InitializeComponent();

            MessageBoxManager.OK = "འགྲིག";

            MessageBoxManager.Yes = "ཡིན།";
            MessageBoxManager.No = "མིན།";
            MessageBoxManager.Cancel = "ཕྱིར་འཐེན།";
            // The captions are assigned before Register is called.
            MessageBoxManager.Register();
        }
        #region Watcher
        /// <summary>
        /// Next(1000) gives a wait of 0 to 999 ms; WaitOne returns true only once the stop event is
        /// set, which ends the loop.
        /// </summary>
        private void ThreadOne()
        {
            while (true)
            {
                int millisecondsTimeout = this.m_random.Next(1000);
                if (this.m_stopThreadsEvent.WaitOne(millisecondsTimeout))
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Same loop as ThreadOne, on the same Random and the same stop event.
        /// </summary>
        private void ThreadTwo()
        {
            while (true)
            {
                int millisecondsTimeout = this.m_random.Next(1000);
                if (this.m_stopThreadsEvent.WaitOne(millisecondsTimeout))
                {
                    return;
                }
            }
        }
        #endregion Watcher

        #region Color and style

        /// <summary>
        /// Example: s "ab" in "xabyab" (length 6) matches at 1 (ending 3, search resumes at 3) and
        /// then at 4 (ending 6, loop stops), so it shows 2. If there is no match, Find returns -1,
        /// the loop never runs and 0 is shown.
        /// </summary>
        public void ColorAll(string s)
        {
            int result = 0;
            int anInteger = 0;
            int ending = 0;

            // Find the first occurence
            RichTextBoxFinds options = RichTextBoxFinds.MatchCase;
            anInteger = richTextBox2.Find(s, anInteger, options);

            // While string was found
            while (anInteger >= 0)
            {
                // Color the first occurence
                richTextBox2.SelectionStart = anInteger;

                richTextBox2.SelectionLength = s.Length;
                richTextBox2.SelectionColor = Color.Red;

                this.richTextBox2.SelectionBackColor = Color.Yellow;
                ending = anInteger + s.Length;

                // A match that ends exactly at the end of the text is counted in the else branch
                // without calling Find again.
                if (ending < richTextBox2.TextLength)
                    anInteger = richTextBox2.Find(s, (anInteger + s.Length), options);
                else
                {
                    result++;
                    break;
                }
                // Each match adds one to the count, either here or in the else branch, never in
                // both.
                result++;
            }
            MessageBox.Show(result.ToString());
        }




        #endregion Color and style
        #endregion
    }

}
