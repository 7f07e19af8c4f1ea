/*
 * Tests for the button that converts the whole source at once. LTibetan goes through Translet1 and
 * shows only the question. Chanakya goes through its table and the clean-up passes and then shows
 * a second box, answered OK. An empty source gives only the warning.
 */
using System.Windows.Forms;
using Xunit;

namespace fontSearchRiceStringBulder.Tests
{
    public class DirectConversionTests
    {
        [Fact]
        public void LTibetanGoesThroughTranslet1()
        {
            using (Form1 form = Dialogs.Open())
            using (var dialogs = new Dialogs().Answer(DialogResult.Yes))
            {
                Dialogs.Get<ToolStripComboBox>(form, "toolStripComboBox2").Text = "LTibetan";
                form.richTextBox1.Rtf = Dialogs.Rtf("LTibetan", "Q-M-");

                // "Q-M-" becomes "ཀ་ཧ་" with no font checks, because the whole text is converted
                // as plain text.
                Dialogs.Get<ToolStripButton>(form, "toolStripButton12").PerformClick();

                // Under Mono, setting Rtf from Rtf adds an empty paragraph to the text.
                Assert.Equal("ཀ་ཧ་", form.richTextBox2.Text.TrimEnd('\n'));
                Assert.Single(dialogs.Shown);
            }
        }

        [Fact]
        public void ChanakyaGoesThroughTheTableAndTheCleanUpPasses()
        {
            using (Form1 form = Dialogs.Open())
            using (var dialogs = new Dialogs().Answer(DialogResult.Yes).Answer(DialogResult.OK))
            {
                Dialogs.Get<ToolStripComboBox>(form, "toolStripComboBox2").Text = "Chanakya";
                // º Ã ¼ ¸ are द त ा and the reph marker, which MoveRephAfterConsonant moves to the
                // front of ता.
                form.richTextBox1.Rtf = Dialogs.Rtf("Chanakya", "ºÃ¼¸");

                Dialogs.Get<ToolStripButton>(form, "toolStripButton12").PerformClick();

                Assert.Equal("दर्ता", form.richTextBox2.Text.TrimEnd('\n'));
                Assert.Equal(2, dialogs.Shown.Count);
            }
        }

        [Fact]
        public void AnEmptySourceShowsTheWarningWithTheTibetanCaptions()
        {
            using (Form1 form = Dialogs.Open())
            using (var dialogs = new Dialogs().Answer(DialogResult.Yes))
            {
                Dialogs.Get<ToolStripComboBox>(form, "toolStripComboBox2").Text = "LTibetan";

                // No RTF is loaded, so the source pane is empty.
                Dialogs.Get<ToolStripButton>(form, "toolStripButton12").PerformClick();

                Assert.Equal(new[] { "ཡིག་ཆ་མི་འདུག་སྟོང་པ་རེད་འདུག" }, dialogs.Shown);
                // The warning's buttons carry Tibetan captions instead of the default Yes and No
                // labels.
                Assert.Equal(new[] { "ཡིན།", "མིན།" }, dialogs.Buttons[0]);
                Assert.Equal("", form.richTextBox2.Text);
            }
        }
    }
}
