/*
 * Tests for Form1's editing tools: the right-click font menu, search and replace in the converted
 * pane, and the help and about windows. The search and replace tests set text directly, trigger
 * the control and check the colours, the text, or the message that reports the match count.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace fontSearchRiceStringBulder.Tests
{
    public class EditTests
    {
        [Fact]
        public void TheFontMenuSetsTheSelectionsFont()
        {
            using (Form1 form = Dialogs.Open())
            {
                // Plain Text assignment leaves all four characters in the default font. Each menu
                // click below changes only the current selection.
                form.richTextBox1.Text = "abcd";
                form.richTextBox1.Select(0, 2);
                Dialogs.Get<ToolStripMenuItem>(form, "lTibetanFontToolStripMenuItem").PerformClick();
                form.richTextBox1.Select(2, 2);
                Dialogs.Get<ToolStripMenuItem>(form, "chanakyaFontToolStripMenuItem").PerformClick();

                form.richTextBox1.Select(0, 2);
                Assert.Equal("LTibetan", form.richTextBox1.SelectionFont.Name);
                form.richTextBox1.Select(2, 2);
                Assert.Equal("Chanakya", form.richTextBox1.SelectionFont.Name);
            }
        }

        [Fact]
        public void SearchMarksEveryMatchAndShowsTheCount()
        {
            using (Form1 form = Dialogs.Open())
            using (var dialogs = new Dialogs().Answer(DialogResult.OK).Answer(DialogResult.OK))
            {
                form.richTextBox2.Text = "abcab";
                // Get looks fields up by their exact name, capital T included.
                ToolStripTextBox search = Dialogs.Get<ToolStripTextBox>(form, "ToolStripTextBox1");
                ToolStripButton find = Dialogs.Get<ToolStripButton>(form, "toolStripButton9");
                search.Text = "ab";
                find.PerformClick();
                search.Text = "zz";
                // This search finds nothing and reports "0". The marks from the first search are
                // checked afterwards and are still there.
                find.PerformClick();

                Assert.Equal(new[] { "2", "0" }, dialogs.Shown);
                // The count message has a single button with a Tibetan caption.
                Assert.Equal(new[] { "འགྲིག" }, dialogs.Buttons[0]);
                // "abcab" holds "ab" at 0 and 3. Each match is red on yellow, and the "c" at 2
                // between them stays unmarked.
                foreach (int start in new[] { 0, 3 })
                {
                    form.richTextBox2.Select(start, 2);
                    Assert.Equal(Color.Red, form.richTextBox2.SelectionColor);
                    Assert.Equal(Color.Yellow, form.richTextBox2.SelectionBackColor);
                }
                form.richTextBox2.Select(2, 1);
                Assert.NotEqual(Color.Red, form.richTextBox2.SelectionColor);
            }
        }

        [Fact]
        public void ReplaceChangesEveryMatchAndShowsTheCount()
        {
            using (Form1 form = Dialogs.Open())
            using (var dialogs = new Dialogs().Answer(DialogResult.OK))
            {
                form.richTextBox2.Text = "abcab";
                Dialogs.Get<ToolStripTextBox>(form, "ToolStripTextBox1").Text = "ab";
                Dialogs.Get<TextBox>(form, "textBox1").Text = "x";

                // button10 replaces every match of the search box text with textBox1's text:
                // "abcab" becomes "xcx", and the message shows 2.
                Dialogs.Get<Button>(form, "button10").PerformClick();

                Assert.Equal("xcx", form.richTextBox2.Text);
                Assert.Equal(new[] { "2" }, dialogs.Shown);
            }
        }

        [Fact]
        public void HelpAndAboutOpenTheirWindows()
        {
            using (Form1 form = Dialogs.Open())
            using (var dialogs = new Dialogs().Close().Close())
            {
                Dialogs.Get<ToolStripButton>(form, "toolStripButton8").PerformClick();
                Dialogs.Get<ToolStripButton>(form, "toolStripButton2").PerformClick();

                Assert.Equal(new[] { "Form2", "About" }, dialogs.Shown);
            }
        }
    }
}
