/*
 * Part of the main form: it repairs Devanagari text in the second rich text box with an ordered
 * chain of string rewrites, runs a find-and-replace there that highlights and counts each hit, and
 * sets a fixed font on the first box's selection from menu items. The nested RichBox control
 * formats its own selection by packing a native character-format structure into unmanaged memory
 * and sending it to the edit window. Its FreezeDrawing flag saves the scroll position, event mask
 * and selection when set, and restores them when cleared, so the two settings must come in pairs.
 * Win32 wraps library loading and turns a failed load into an exception.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace fontSearchRiceStringBulder
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Reads the second box's whole text once, applies every rewrite in the order written and
        /// writes the result back once. Each StringBuilder.Replace changes all exact,
        /// case-sensitive matches before the next rule runs, so a later rule sees the output of the
        /// earlier ones. Reordering rules changes the result.
        /// </summary>
        public void FixClusters()
        {
            var word = new StringBuilder(this.richTextBox2.Text);
            word.Replace("·", "ष");
            // Each row in this run drops a halant followed by the aa sign after one consonant,
            // leaving the bare consonant, for example "क्ा" becomes "क".
            word.Replace("क्ा", "क");
            word.Replace("ख्ा", "ख");
            word.Replace("ग्ा", "ग");
            word.Replace("घ्ा", "घ");
            word.Replace("ङ्ा", "ङ");
            word.Replace("च्ा", "च");
            word.Replace("छ्ा", "छ");
            word.Replace("ज्ा", "ज");
            word.Replace("झ्ा", "झ");
            word.Replace("ञ्ा", "ञ");
            word.Replace("ट्ा", "ट");
            word.Replace("ठ्ा", "ठ");
            word.Replace("ड्ा", "ड");
            word.Replace("ढ्ा", "ढ");
            word.Replace("ण्ा", "ण");
            word.Replace("त्ा", "त");
            word.Replace("थ्ा", "थ");
            word.Replace("द्ा", "द");
            word.Replace("ध्ा", "ध");
            word.Replace("न्ा", "न");
            word.Replace("प्ा", "प");
            word.Replace("फ्ा", "फ");
            word.Replace("ब्ा", "ब");
            word.Replace("भ्ा", "भ");
            word.Replace("म्ा", "म");
            word.Replace("य्ा", "य");
            word.Replace("र्ा", "र");
            word.Replace("ल्ा", "ल");
            word.Replace("व्ा", "व");
            word.Replace("श्ा", "श");
            // क्ष goes before the ष row, which would otherwise take its "ष्ा" and keep the sign.
            word.Replace("क्ष्ा", "क्ष");
            // Unlike the other rows, this one keeps the aa sign and drops only the halant, so
            // "ष्ा" becomes "षा".
            word.Replace("ष्ा", "षा");
            word.Replace("स्ा", "स");
            word.Replace("ह्ा", "ह");
            // Multi-letter clusters come after their single-letter rows. By this point the last
            // letter has already lost its halant and sign, so these two rows rarely match what is
            // left.
            word.Replace("त्र्ा", "त्र");
            word.Replace("ज्ञ्ा", "ज्ञ");
            word.Replace("·", "ष");
            // Catch-all: after the per-consonant rows, any remaining halant-plus-aa pair is
            // deleted outright.
            word.Replace("्ा", "");
            // Rows with a run of three "ར" marks turn the run into an "र्" placed before the
            // cluster. For example, "षརརར" becomes "र्ष" and "णेརརར" becomes "र्णे". Longer
            // patterns that share a prefix with a shorter row need to stay ahead of it or the
            // shorter row consumes their marks first.
            word.Replace("षརརར", "र्ष");
            word.Replace("णརརར", "र्ण");
            word.Replace("णेརརར", "र्णे");
            word.Replace("त्तेརརར", "र्त्ते");
            word.Replace("शརརར", "र्श");
            word.Replace("त्तརརར", "र्त्त");
            word.Replace("त्तिརརར", "र्त्ति");
            // Collapses a doubled aa sign after क्ष into one.
            word.Replace("क्षाा", "क्षा");
            word.Replace("र्वརརར", "र्व");
            word.Replace("त्तुརརར", "र्त्तु");
            word.Replace("शिརརར", "र्शि");
            word.Replace("णाརརར", "र्णा");
            word.Replace("त्राརརར", "र्त्रा");
            word.Replace("र्शརརར", "र्श");
            word.Replace("ज्ञाརརར", "र्ज्ञा");
            word.Replace("घोརརར", "र्घो");
            word.Replace("शीརརར", "र्शी");
            word.Replace("त्ताརརར", "र्त्ता");
            word.Replace("षाརརར", "र्षा");
            word.Replace("येेརརར", "र्ये");
            word.Replace("शाརརར", "र्शा");
            word.Replace("णिརརར", "र्णि");
            word.Replace("घརརར", "र्घ");
            // Tidies a few leftovers: a doubled anusvara and the independent vowels written as a
            // letter plus a sign, such as "अा", which becomes "आ".
            word.Replace("तंं", "तं");
            word.Replace("अा", "आ");//आ
            // These rows move an i-sign that sits after a conjunct back before it. For example,
            // "यषि्ठा" becomes "यिष्ठा".
            word.Replace("यषि्ठा", "यिष्ठा");
            word.Replace("दषि्टो", "दिष्टो");
            word.Replace("अौ", "औ");
            word.Replace("ष्टि्र", "ष्ट्रि");
            word.Replace("न्दि्र", "न्द्रि");
            word.Replace("नषि्ट", "निष्ट");
            word.Replace("दषि्टे", "दिष्टे");
            word.Replace("व्र्यो", "र्व्यो");
            word.Replace("षि्ठं", "ष्ठिं");
            word.Replace("तषि्ठा", "तिष्ठा");

            richTextBox2.Text = word.ToString();
        }


        private void ToolStripTextBox1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Applies only to the current selection in the first box, at 19 points regular. Unselected
        /// text keeps its font.
        /// </summary>
        private void chanakyaFontToolStripMenuItem_Click(object sender, EventArgs e)
        {
            richTextBox1.SelectionFont = new System.Drawing.Font("Chanakya", 19, System.Drawing.FontStyle.Regular);
        }

        private void lTibetanFontToolStripMenuItem_Click(object sender, EventArgs e)
        {
            richTextBox1.SelectionFont = new System.Drawing.Font("LTibetan", 19, System.Drawing.FontStyle.Regular);
        }

        /// <summary>
        /// Searches for the tool-strip text box's contents and replaces each hit with textBox1's
        /// text.
        /// </summary>
        private void button10_Click(object sender, EventArgs e)
        {
            ColorAllReplace(ToolStripTextBox1.Text);
        }

        /// <summary>
        /// Loop: find the next case-sensitive hit, select it, tint its background, then overwrite
        /// it with textBox1's text. Find returns -1 when nothing more matches, which ends the loop.
        /// The count of replacements is shown at the end, and it is 0 when the first search fails.
        /// </summary>
        public void ColorAllReplace(string s)
        {
            int x = 0;
            int s_start = 0;
            int s_end = 0;

            RichTextBoxFinds findOptions = RichTextBoxFinds.MatchCase;

            s_start = this.richTextBox2.Find(s, s_start, findOptions);

            while (s_start >= 0)
            {
                this.richTextBox2.SelectionStart = s_start;
                this.richTextBox2.SelectionLength = s.Length;
                // The tint is set while the old text is still selected, before SelectedText
                // replaces it.
                this.richTextBox2.SelectionBackColor = System.Drawing.Color.FromArgb(204, 255, 255);

                this.richTextBox2.SelectedText = textBox1.Text;
                x++;

                // The next search starts just past the inserted text, so the replacement itself is
                // never matched again. Example: search "ab", replacement "xyz", hit at 5, so
                // searching resumes at 8.
                s_end = s_start + textBox1.Text.Length;
                // Stops once the resume point reaches the end of the text instead of calling Find
                // from there.
                if (s_end < this.richTextBox2.TextLength)

                    s_start = this.richTextBox2.Find(s, s_end, findOptions);
                else
                    break;
            }
            MessageBox.Show(x.ToString());
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
        }

        public class RichBox : RichTextBox
        {
            /// <summary>
            /// The CFM_* values are mask bits: each one tells EM_SETCHARFORMAT which attribute in
            /// the structure to apply. The same bits are reused in dwEffects as on/off flags.
            /// </summary>
            private const UInt32 CFM_BOLD = 0x00000001;
            private const UInt32 CFM_ITALIC = 0x00000002;
            private const UInt32 CFM_UNDERLINE = 0x00000004;
            private const UInt32 CFM_STRIKE = 0x00000008;
            private const UInt32 CFM_FACE = 0x20000000;
            private const UInt32 CFM_SIZE = 0x80000000;
            private const int WM_PAINT = 0x000F;
            private const int WM_SETREDRAW = 0x000B;
            private const int WM_USER = 0x0400;
            /// <summary>
            /// Rich-edit message ids are offsets from WM_USER. For example, EM_SETCHARFORMAT is
            /// 0x0400 + 68.
            /// </summary>
            private const int EM_SETCHARFORMAT = WM_USER + 68;
            private const int SCF_SELECTION = 0x0001;
            private const int EM_GETEVENTMASK = (WM_USER + 59);
            private const int EM_SETEVENTMASK = (WM_USER + 69);
            private const int EM_GETSCROLLPOS = (WM_USER + 221);
            private const int EM_SETSCROLLPOS = (WM_USER + 222);

            [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
            private static extern IntPtr LoadLibrary(string lpFileName);

            [DllImport("user32", CharSet = CharSet.Auto)]
            private static extern int SendMessage(IntPtr hWnd,
                int msg, int wParam, ref CHARFORMAT lParam);

            [DllImport("user32.dll")]
            private static extern IntPtr SendMessage(IntPtr hWnd,
                int wMsg, int wParam, ref Point lParam);

            [DllImport("user32.dll")]
            private static extern IntPtr SendMessage(IntPtr hWnd,
                int wMsg, int wParam, IntPtr lParam);

            /// <summary>
            /// These fields hold what FreezeDrawing saves on freeze and puts back on unfreeze. They
            /// are only meaningful between the two calls.
            /// </summary>
            private bool frozen = false;
            private Point lastScroll = System.Drawing.Point.Empty;
            private IntPtr lastEvent = IntPtr.Zero;
            private int lastIndex = 0;
            private int lastWidth = 0;
            /// <summary>
            /// Field order and sizes are marshaled in declaration order and must match the native
            /// structure the control reads. cbSize, filled from Marshal.SizeOf, tells the control
            /// how large the passed structure is.
            /// </summary>
            private struct CHARFORMAT
            {
                public int cbSize;
                public UInt32 dwMask;
                public UInt32 dwEffects;
                public Int32 yHeight;
                public Int32 yOffset;
                public Int32 crTextColor;
                public byte bCharSet;
                public byte bPitchAndFamily;
                /// <summary>
                /// The face name is a fixed 32-character inline array. The setters leave the last
                /// slot zero as the terminator.
                /// </summary>
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
                public char[] szFaceName;

                public short wWeight;
                public short sSpacing;
                public int crBackColor; // Color.ToArgb() -> int
                public int LCID;
                public UInt32 dwReserved;
                public short sStyle;
                public short wKerning;
                public byte bUnderlineType;
                public byte bAnimation;
                public byte bRevAuthor;
            }

            // Load RICHEDIT50W instead of RICHEDIT20A for unicode support
            protected override CreateParams CreateParams
            {
                get
                {
                    CreateParams cp = base.CreateParams;
                    // Uses the newer rich-edit window class only when its library loads. Otherwise
                    // the base class name stays, so the control still gets created.
                    if (LoadLibrary("msftedit.dll") != IntPtr.Zero)
                        cp.ClassName = "RICHEDIT50W";
                    return cp;
                }
            }

            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), DefaultValue(typeof(bool), "False")]
            public bool FreezeDrawing
            {
                get { return frozen; }
                set
                {
                    // Acts only on a real change, so setting true twice does not overwrite the
                    // saved state with the frozen one.
                    if (value != frozen)
                    {
                        frozen = value;
                        if (frozen)
                        {
                            this.SuspendLayout();
                            // Redraw is switched off before the state is captured, so nothing
                            // repaints while the caller edits.
                            SendMessage(this.Handle, WM_SETREDRAW, 0, IntPtr.Zero);
                            SendMessage(this.Handle, EM_GETSCROLLPOS, 0, ref lastScroll);
                            lastEvent = SendMessage(this.Handle, EM_GETEVENTMASK, 0, IntPtr.Zero);
                            lastIndex = this.SelectionStart;
                            lastWidth = this.SelectionLength;
                        }
                        else
                        {
                            // The selection is restored before the scroll position because Select
                            // can scroll to the caret. Setting the scroll afterwards puts the view
                            // back where it was.
                            this.Select(lastIndex, lastWidth);
                            SendMessage(this.Handle, EM_SETEVENTMASK, 0, lastEvent);
                            SendMessage(this.Handle, EM_SETSCROLLPOS, 0, ref lastScroll);
                            SendMessage(this.Handle, WM_SETREDRAW, 1, IntPtr.Zero);
                            this.Invalidate();
                            this.ResumeLayout();
                        }
                    }

                }
            }

            [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            public Font CurrentFont
            {
                // With no selection, this is the font at the caret. With a selection, the selected
                // RTF is pasted into a throwaway RichBox and the font of its first character is
                // read. This gives one font even when the selection mixes fonts, where
                // SelectionFont would return null. The temporary box is disposed by the using
                // block.
                get
                {
                    Font font = this.Font;
                    if (this.SelectionLength == 0) font = this.SelectionFont;
                    else
                    {
                        using (RichBox rb = new RichBox())
                        {
                            rb.FreezeDrawing = true;
                            rb.SelectAll();
                            rb.SelectedRtf = this.SelectedRtf;
                            rb.Select(0, 1);
                            font = rb.SelectionFont;
                        }
                    }
                    return font;
                }
            }

            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
            public string SelectionFontName
            {
                get { return this.CurrentFont.FontFamily.Name; }
                set
                {
                    // Only the face is in the mask, so size and effects of the selection stay as
                    // they are. At most 31 characters are copied. A 40-character name is
                    // truncated, and "Arial" copies 5.
                    CHARFORMAT fmt = new CHARFORMAT();
                    fmt.cbSize = Marshal.SizeOf(fmt);
                    fmt.szFaceName = new char[32];
                    fmt.dwMask = CFM_FACE;
                    value.CopyTo(0, fmt.szFaceName, 0, Math.Min(31, value.Length));
                    // The structure is copied to unmanaged memory for the message and freed right
                    // after the synchronous send.
                    IntPtr wp = Marshal.AllocCoTaskMem(Marshal.SizeOf(fmt));
                    Marshal.StructureToPtr(fmt, wp, false);
                    SendMessage(this.Handle, EM_SETCHARFORMAT, SCF_SELECTION, wp);
                    Marshal.FreeCoTaskMem(wp);
                }
            }

            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
            public float SelectionFontSize
            {
                get { return this.CurrentFont.Size; }
                set
                {
                    CHARFORMAT fmt = new CHARFORMAT();
                    fmt.cbSize = Marshal.SizeOf(fmt);
                    fmt.dwMask = CFM_SIZE;
                    // yHeight is in twentieths of a point: 12 gives 240 and 10.5 gives 210.
                    // Convert.ToInt32 rounds a fractional result to the nearest integer.
                    fmt.yHeight = Convert.ToInt32(value * 20);
                    IntPtr wp = Marshal.AllocCoTaskMem(Marshal.SizeOf(fmt));
                    Marshal.StructureToPtr(fmt, wp, false);
                    SendMessage(this.Handle, EM_SETCHARFORMAT, SCF_SELECTION, wp);
                    Marshal.FreeCoTaskMem(wp);
                }
            }

            [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            public bool SelectionBold
            {
                get { return this.CurrentFont.Bold; }
                set
                {
                    CHARFORMAT fmt = new CHARFORMAT();
                    fmt.cbSize = Marshal.SizeOf(fmt);
                    fmt.dwMask = CFM_BOLD;
                    // The mask selects bold, and dwEffects sets or clears it. Other attributes of
                    // the selection are untouched. The italic, strikeout and underline setters
                    // follow the same pattern with their own bit.
                    fmt.dwEffects = value ? CFM_BOLD : 0U;
                    IntPtr wp = Marshal.AllocCoTaskMem(Marshal.SizeOf(fmt));
                    Marshal.StructureToPtr(fmt, wp, false);
                    SendMessage(this.Handle, EM_SETCHARFORMAT, SCF_SELECTION, wp);
                    Marshal.FreeCoTaskMem(wp);
                }
            }

            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
            public bool SelectionItalic
            {
                get { return this.CurrentFont.Italic; }
                set
                {
                    CHARFORMAT fmt = new CHARFORMAT();
                    fmt.cbSize = Marshal.SizeOf(fmt);
                    fmt.dwMask = CFM_ITALIC;
                    fmt.dwEffects = value ? CFM_ITALIC : 0U;
                    IntPtr wp = Marshal.AllocCoTaskMem(Marshal.SizeOf(fmt));
                    Marshal.StructureToPtr(fmt, wp, false);
                    SendMessage(this.Handle, EM_SETCHARFORMAT, SCF_SELECTION, wp);
                    Marshal.FreeCoTaskMem(wp);
                }
            }

            [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            public bool SelectionStrikeout
            {
                get { return this.CurrentFont.Strikeout; }
                set
                {
                    CHARFORMAT fmt = new CHARFORMAT();
                    fmt.cbSize = Marshal.SizeOf(fmt);
                    fmt.dwMask = CFM_STRIKE;
                    fmt.dwEffects = value ? CFM_STRIKE : 0U;
                    IntPtr wp = Marshal.AllocCoTaskMem(Marshal.SizeOf(fmt));
                    Marshal.StructureToPtr(fmt, wp, false);
                    SendMessage(this.Handle, EM_SETCHARFORMAT, SCF_SELECTION, wp);
                    Marshal.FreeCoTaskMem(wp);
                }
            }

            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
            public bool SelectionUnderline
            {
                get { return this.CurrentFont.Underline; }
                set
                {
                    CHARFORMAT fmt = new CHARFORMAT();
                    fmt.cbSize = Marshal.SizeOf(fmt);
                    fmt.dwMask = CFM_UNDERLINE;
                    fmt.dwEffects = value ? CFM_UNDERLINE : 0U;
                    IntPtr wp = Marshal.AllocCoTaskMem(Marshal.SizeOf(fmt));
                    Marshal.StructureToPtr(fmt, wp, false);
                    SendMessage(this.Handle, EM_SETCHARFORMAT, SCF_SELECTION, wp);
                    Marshal.FreeCoTaskMem(wp);
                }
            }
        }

        public class Win32
        {
            [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
            private static extern IntPtr LoadLibraryW(string s_File);

            /// <summary>
            /// Unlike RichBox's import, which returns zero on failure, this wrapper throws a
            /// Win32Exception built from the last Win32 error. That error code is only kept because
            /// the import sets SetLastError.
            /// </summary>
            public static IntPtr LoadLibrary(string s_File)
            {
                IntPtr lb = LoadLibraryW(s_File);
                if (lb != IntPtr.Zero)
                    return lb;
                int ern = Marshal.GetLastWin32Error();
                throw new Win32Exception(ern);
            }
        }
    }
}
