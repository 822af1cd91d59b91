using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Evmevan.DotTail.Tests
{
    public class FindTests
    {
        static string LongLog()
        {
            StringBuilder log = new StringBuilder();
            for (int i = 0; i < 300; i++)
            {
                log.Append(i == 100 ? "a Needle here\n" : i == 150 ? "a needle here\n" : i == 250 ? "last needle\n" : "filler line\n");
            }
            return log.ToString();
        }

        /// <summary>
        /// Runs inside the shown Search dialog: sets the text, ticks Match case and presses Find.
        /// </summary>
        static void FindWithMatchCase(Form dialog, string text)
        {
            ((SearchForm)dialog).SearchString = text;
            Gui.Control<CheckBox>(dialog, "cbxMatchCase").Checked = true;
            Gui.Control<Button>(dialog, "btnFind").PerformClick();
        }

        static bool InView(RichTextBox text, int index)
        {
            // Only the character's top is checked, so a match on a partly shown last line counts
            // as in view.
            int y = text.GetPositionFromCharIndex(index).Y;
            return y >= 0 && y < text.ClientSize.Height;
        }

        [Fact]
        public void FindUsesDialogOptionsShowsMatchAndFindNextWrapsAfterAsking()
        {
            string log = LongLog();
            using (DotTailForm form = Gui.NewForm())
            {
                Gui.Call(form, "OpenFile", Gui.TempFile(log));
                RichTextBox text = Gui.Text(Gui.View(form));

                Gui.Answering(f => FindWithMatchCase(f, "needle"), () => Gui.Menu(form, "miEditFind").PerformClick());
                int first = log.IndexOf("needle");
                Assert.Equal(first, text.SelectionStart);
                Assert.True(InView(text, first));

                Gui.Menu(form, "miFindNext").PerformClick();
                Assert.Equal(log.LastIndexOf("needle"), text.SelectionStart);

                var seen = Gui.Answering(Gui.Ok, () => Gui.Menu(form, "miFindNext").PerformClick());
                Assert.Equal(new[] { "Find Text|Text reached end without match, restart from top?" }, seen);
                Assert.Equal(first, text.SelectionStart);
                Assert.True(InView(text, first));
            }
        }

        [Fact]
        public void MissingTextIsReported()
        {
            using (DotTailForm form = Gui.NewForm())
            {
                Gui.Call(form, "OpenFile", Gui.TempFile("some text\n"));

                var seen = Gui.Answering(f =>
                {
                    ((SearchForm)f).SearchString = "absent";
                    Gui.Control<Button>(f, "btnFind").PerformClick();
                    // OK is set only while the form is still modal, in case pressing Find has
                    // already closed it.
                    if (!f.Modal) { return; }
                    Gui.Ok(f);
                }, () => Gui.View(form).FindText());

                // The Search dialog is recorded first, then the message box reporting the missing
                // text.
                Assert.Equal(new[] { "Search", "Find Text|Text not found in file" }, seen);
            }
        }

        [Fact]
        public void FindBarFindsTypedTextOnEnterAndEscapeHidesIt()
        {
            string log = LongLog();
            using (DotTailForm form = Gui.NewForm())
            {
                Gui.Call(form, "OpenFile", Gui.TempFile(log));
                TailFileView view = Gui.View(form);
                RichTextBox text = Gui.Text(view);
                TextBox bar = Gui.Control<TextBox>(view, "txtFind");

                bar.Text = "last needle";
                // The private handlers are called with a built Enter key press, the same event
                // that typing in the bar would raise.
                Gui.Call(view, "txtFind_KeyPress", bar, new KeyPressEventArgs('\r'));
                Assert.Equal(log.IndexOf("last needle"), text.SelectionStart);

                Gui.Call(view, "txtFind_KeyDown", bar, new KeyEventArgs(Keys.Escape));
                Assert.Equal("", bar.Text);
                Assert.False(bar.Parent.Visible);
            }
        }
    }
}
