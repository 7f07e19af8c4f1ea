/*
 * Tests for opening and saving RTF files. A temp file path is typed into the file dialog through
 * Dialogs.File. The open test checks the text and the per-character font names after loading. The
 * save test checks the message shown for an empty converted pane, then reloads the saved file.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace fontSearchRiceStringBulder.Tests
{
    public class FileTests
    {
        [Fact]
        public void OpenLoadsTheRtfWithItsFontsAndNamesTheVariantsLTibetan()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".rtf");
            // There are four two-character runs, two of them in fonts whose names start with
            // LTibetan but are not exactly LTibetan.
            File.WriteAllText(path, Dialogs.Rtf("LTibetan", "ab", "Chanakya", "cd", "LTibetan Greek", "ef", "LTibetanColorado", "gh"));
            using (Form1 form = Dialogs.Open())
            using (var dialogs = new Dialogs().File(path))
            {
                Dialogs.Get<ToolStripButton>(form, "toolStripButton3").PerformClick();

                Assert.Equal("abcdefgh", form.richTextBox1.Text.TrimEnd('\n'));
                string[] fonts = new string[8];
                for (int i = 0; i < 8; i++)
                {
                    form.richTextBox1.Select(i, 1);
                    fonts[i] = form.richTextBox1.SelectionFont.Name;
                }
                // After loading, both variants carry the name LTibetan while Chanakya keeps its
                // own. So the variants are renamed, not only the exact name.
                Assert.Equal(new[] { "LTibetan", "LTibetan", "Chanakya", "Chanakya", "LTibetan", "LTibetan", "LTibetan", "LTibetan" }, fonts);
            }
            File.Delete(path);
        }

        [Fact]
        public void SaveWritesTheConvertedPaneAndAnEmptyPaneShowsTheMessage()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".rtf");
            using (Form1 form = Dialogs.Open())
            using (var dialogs = new Dialogs().Answer(DialogResult.OK).File(path))
            {
                ToolStripButton save = Dialogs.Get<ToolStripButton>(form, "toolStripButton11");
                save.PerformClick();
                Assert.Equal(new[] { "ཡིག་ཆ་ཉར་ཚག་བྱས་ནའང་ཡིག་ཆ་སྟོང་བ་རེད་འདུག" }, dialogs.Shown);

                form.richTextBox2.Text = "Q-M-";
                save.PerformClick();

                var saved = new RichTextBox();
                // A separate RichTextBox reads the file back as RTF. TrimEnd drops the trailing
                // paragraph break that loading can add.
                saved.LoadFile(path);
                Assert.Equal("Q-M-", saved.Text.TrimEnd('\n'));
            }
            File.Delete(path);
        }
    }
}
