/*
 * Checks how an open file view follows its file on disk: appended text, truncation, switching
 * FilePath and pausing. Each test writes to a temp file, then waits with Gui.WaitFor until the
 * view's RichTextBox shows the expected text, passing the current text as the failure message.
 */
using System.IO;
using Xunit;

namespace Evmevan.DotTail.Tests
{
    public class TailTests
    {
        [Fact]
        public void AppendedTextGoesBelowAndTruncationStartsOver()
        {
            string path = Gui.TempFile("one\ntwo\n");
            using (DotTailForm form = Gui.NewForm())
            {
                Gui.Call(form, "OpenFile", path);
                var text = Gui.Text(Gui.View(form));

                File.AppendAllText(path, "three\n");
                Assert.True(Gui.WaitFor(() => text.Text == "one\ntwo\nthree\n"), text.Text);
                // After the append the caret sits at the end of the text.
                Assert.Equal(text.TextLength, text.SelectionStart);

                // The file drops to 0 bytes and then holds 5 ("four\n"), less than the 14 already
                // shown; the view must then show only the new line instead of appending it.
                File.WriteAllText(path, "");
                File.AppendAllText(path, "four\n");
                Assert.True(Gui.WaitFor(() => text.Text == "four\n"), text.Text);

                string other = Gui.TempFile("other\n");
                // Setting FilePath shows the new file at once, with no wait; later appends to the
                // old path must not show.
                Gui.View(form).FilePath = other;
                Assert.Equal("other\n", text.Text);
                File.AppendAllText(path, "old\n");
                File.AppendAllText(other, "new\n");
                Assert.True(Gui.WaitFor(() => text.Text == "other\nnew\n"), text.Text);
            }
        }

        [Fact]
        public void PauseHoldsNewTextUntilTheNextChangeAfterUnpausing()
        {
            string path = Gui.TempFile("one\n");
            using (DotTailForm form = Gui.NewForm())
            {
                Gui.Call(form, "OpenFile", path);
                var text = Gui.Text(Gui.View(form));

                Gui.Menu(form, "miOptionsPause").PerformClick();
                Assert.True(Gui.Menu(form, "miOptionsPause").Checked);
                File.AppendAllText(path, "held\n");
                // The result is ignored: this wait is expected to run out, with the text still the
                // original line.
                Gui.WaitFor(() => text.Text != "one\n", 2);
                Assert.Equal("one\n", text.Text);

                // After unpausing, the next append brings in both the held line and the new one.
                Gui.Menu(form, "miOptionsPause").PerformClick();
                File.AppendAllText(path, "next\n");
                Assert.True(Gui.WaitFor(() => text.Text == "one\nheld\nnext\n"), text.Text);
            }
        }
    }
}
