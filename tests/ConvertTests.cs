/*
 * Tests for Form1's font-selective conversion button. Each test loads RTF from Dialogs.Rtf into
 * the source pane, sets the font combo and clicks the button. A Dialogs instance answers, in queue
 * order, the message boxes the handler opens. The tests then check the converted pane, the counter
 * labels, the colouring of the source and how many dialogs appeared. Under the Yes answer the
 * handler shows a closing message, answered OK. Under No, or with an unknown combo text, no
 * closing message appears.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace fontSearchRiceStringBulder.Tests
{
    public class ConvertTests
    {
        /// <summary>
        /// Each row gives the combo text, the font of the single source run, that run's text, the
        /// expected converted text and label1's full text. The LTibetan/Chanakya row converts the
        /// same LTibetan run as the first row, but label1 uses a different caption.
        /// </summary>
        [Theory]
        [InlineData("LTibetan", "LTibetan", "QK-M-", "ཀྭ་ཧ་", "ཕྲེང་ཆ་ཚང་བོད་ཡིག་ཡིན་པ། 1")]
        [InlineData("Chanakya", "Chanakya", "ºÃ¸", "दर्त", "ཕྲེང་ཆ་ཚང་བོད་ཡིག་ཡིན་པ། 1")]
        [InlineData("LTibetan/Chanakya", "LTibetan", "QK-M-", "ཀྭ་ཧ་", "ཕྲེང་ཆ་ཚང་སྒྱུར་དགོས་པ། 1")]
        public void ConvertsTheTextInTheChosenFont(string combo, string font, string source, string converted, string counted)
        {
            // The second answer's callback fills this. If no second message box opens, it stays
            // null and the TrimEnd below throws.
            string before = null;
            // The first message box the handler opens gets Yes. The second runs the callback
            // first, while the box is still open, and is then answered OK.
            using (Form1 form = Dialogs.Open())
            using (var dialogs = new Dialogs().Answer(DialogResult.Yes).Answer(DialogResult.OK, () => before = form.richTextBox2.Text))
            {
                Dialogs.Get<ToolStripComboBox>(form, "toolStripComboBox2").Text = combo;
                form.richTextBox1.Rtf = Dialogs.Rtf(font, source);

                // PerformClick runs the handler synchronously. The Dialogs timer ticks inside each
                // message box's modal loop and answers it, so the call returns only after both
                // boxes have closed.
                Dialogs.Get<ToolStripButton>(form, "toolStripButton6").PerformClick();

                // Mono's RTF writer garbles the handler's last step, so the text is read while the
                // conversion's closing message box is open.
                Assert.Equal(converted, before.TrimEnd('\n'));
                Assert.Equal(counted, Dialogs.Get<Label>(form, "label1").Text);
                // With the whole source in one run of the chosen font, both other counters end in
                // zero.
                Assert.EndsWith(" 0", Dialogs.Get<Label>(form, "label2").Text);
                Assert.EndsWith(" 0", Dialogs.Get<Label>(form, "label3").Text);
                form.richTextBox1.Select(0, source.Length);
                // The whole run is dark green, the colour the help text gives to complete runs in
                // the chosen font.
                Assert.Equal(Color.DarkGreen, form.richTextBox1.SelectionColor);
                // Any further box would be answered Cancel and recorded, so this count rules out
                // extra dialogs.
                Assert.Equal(2, dialogs.Shown.Count);
            }
        }

        [Fact]
        public void TextInAnotherFontIsMarkedRedAndCopiedUncounted()
        {
            string before = null;
            using (Form1 form = Dialogs.Open())
            using (var dialogs = new Dialogs().Answer(DialogResult.Yes).Answer(DialogResult.OK, () => before = form.richTextBox2.Text))
            {
                Dialogs.Get<ToolStripComboBox>(form, "toolStripComboBox2").Text = "LTibetan";
                // DejaVu Sans is not the chosen font, so its text is copied to the converted pane
                // unchanged and not counted.
                form.richTextBox1.Rtf = Dialogs.Rtf("DejaVu Sans", "Q-M-");

                Dialogs.Get<ToolStripButton>(form, "toolStripButton6").PerformClick();

                Assert.Equal("Q-M-", before.TrimEnd('\n'));
                Assert.EndsWith(" 0", Dialogs.Get<Label>(form, "label1").Text);
                form.richTextBox1.Select(0, 4);
                Assert.Equal(Color.Red, form.richTextBox1.SelectionColor);
            }
        }

        /// <summary>
        /// Answering No to the first message box stops the handler before it writes either pane or
        /// colours the source.
        /// </summary>
        [Fact]
        public void NoLeavesBothPanesAlone()
        {
            using (Form1 form = Dialogs.Open())
            using (var dialogs = new Dialogs().Answer(DialogResult.No))
            {
                Dialogs.Get<ToolStripComboBox>(form, "toolStripComboBox2").Text = "LTibetan";
                form.richTextBox1.Rtf = Dialogs.Rtf("LTibetan", "Q-M-");
                // Prefilled so that any write to the converted pane would show.
                form.richTextBox2.Text = "kept";

                Dialogs.Get<ToolStripButton>(form, "toolStripButton6").PerformClick();

                Assert.Equal("kept", form.richTextBox2.Text);
                Assert.Equal("Q-M-", form.richTextBox1.Text.TrimEnd('\n'));
                form.richTextBox1.Select(0, 4);
                Assert.NotEqual(Color.DarkGreen, form.richTextBox1.SelectionColor);
                // Only the question appeared; no closing message followed.
                Assert.Single(dialogs.Shown);
            }
        }

        [Fact]
        public void AnotherComboTextShowsTheWarning()
        {
            using (Form1 form = Dialogs.Open())
            using (var dialogs = new Dialogs().Answer(DialogResult.Yes))
            {
                // Latin is not one of the combo's three choices, so the handler shows the same
                // warning it gives for an empty source and converts nothing.
                Dialogs.Get<ToolStripComboBox>(form, "toolStripComboBox2").Text = "Latin";
                form.richTextBox1.Rtf = Dialogs.Rtf("LTibetan", "Q-M-");

                Dialogs.Get<ToolStripButton>(form, "toolStripButton6").PerformClick();

                Assert.Equal(new[] { "ཡིག་ཆ་མི་འདུག་སྟོང་པ་རེད་འདུག" }, dialogs.Shown);
                Assert.Equal("", form.richTextBox2.Text);
            }
        }
    }
}
