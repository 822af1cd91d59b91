/*
 * Checks Hilighter.Apply and TailFileView's add and remove calls directly on a RichTextBox, with
 * no form. Painted renders the box as a mask: each character drawn in one colour stands as itself,
 * every other one as a dot. Each case compares that mask with a literal of the text's length, and
 * newlines become dots before the comparison, so whether they are coloured does not matter.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Evmevan.DotTail.Tests
{
    /// <summary>Hilighter.Apply and RemoveHilighter on a view's text, colour by colour.</summary>
    public class RuleTests
    {
        /// <summary>
        /// Selects one character at a time, moving the selection. ToArgb compares colour values
        /// only, so a named colour such as Color.Red matches the same colour read back from the
        /// box.
        /// </summary>
        static string Painted(RichTextBox text, Color color)
        {
            return new string(Enumerable.Range(0, text.TextLength).Select(i =>
            {
                text.Select(i, 1);
                return text.SelectionColor.ToArgb() == color.ToArgb() ? text.Text[i] : '.';
            }).ToArray());
        }

        static RichTextBox Shown(string content)
        {
            RichTextBox text = new RichTextBox();
            text.Text = content;
            return text;
        }

        /// <summary>
        /// "aaaa" is coloured as two matches of "aa", "AA" only when case is ignored, and just the
        /// middle pair of "xaax"; the regex rows colour "aaax" in "baaax" but not the b.
        /// </summary>
        [Theory]
        [InlineData(Hilighter.ExpressionTypes.Text, false, "aa", "aaaa AA\nxaax\n", "aaaa.....aa..")]
        [InlineData(Hilighter.ExpressionTypes.Text, true, "aa", "aaaa AA\nxaax\n", "aaaa.AA..aa..")]
        [InlineData(Hilighter.ExpressionTypes.RegEx, false, "a+x", "ax AX\nbaaax\n", "ax.....aaax.")]
        [InlineData(Hilighter.ExpressionTypes.RegEx, true, "a+x", "ax AX\nbaaax\n", "ax.AX..aaax.")]
        public void MatchRulesColourEachMatchOnly(Hilighter.ExpressionTypes type, bool ignoreCase, string expression, string content, string expected)
        {
            RichTextBox text = Shown(content);
            new Hilighter { Expression = expression, ExpressionType = type, IgnoreCase = ignoreCase, TextColor = Color.Red }.Apply(text, 0);

            Assert.Equal(expected, Painted(text, Color.Red).Replace('\n', '.'));
        }

        [Theory]
        [InlineData(Hilighter.ExpressionTypes.Text, "rr")]
        [InlineData(Hilighter.ExpressionTypes.RegEx, "^e.r")]
        public void LineRulesColourWholeMatchingLinesFromStartLine(Hilighter.ExpressionTypes type, string expression)
        {
            RichTextBox text = Shown("an error\nok\nerror two\nERROR\n");
            new Hilighter { Expression = expression, ExpressionType = type, HilightType = Hilighter.HilightTypes.Line, TextColor = Color.Red }.Apply(text, 1);

            Assert.Equal("............error two.......", Painted(text, Color.Red).Replace('\n', '.'));
        }

        [Fact]
        public void TransparentLeavesThatColourAndRemovingReturnsTheViewColours()
        {
            TailFileView view = new TailFileView();
            RichTextBox text = Gui.Text(view);
            text.Text = "one ERROR line\nok\n";
            Hilighter line = new Hilighter { Expression = "ERROR", HilightType = Hilighter.HilightTypes.Line, TextColor = Color.Red };
            // keep sets only a back colour, so Apply must leave the text colour of "ok" alone.
            Hilighter keep = new Hilighter { Expression = "ok", BackColor = Color.Yellow };

            // line goes through the view so RemoveHilighter can take it off later; keep is applied
            // straight to the box.
            view.AddHilighter(line);
            keep.Apply(text, 0);
            Assert.Equal("one ERROR line....", Painted(text, Color.Red).Replace('\n', '.'));
            Assert.Equal("...............ok.", Painted(text, text.ForeColor).Replace('\n', '.'));

            // Removing line gives the first line back the view's ForeColor, while "ok" stays
            // unchanged.
            view.RemoveHilighter(line);
            Assert.Equal("one ERROR line.ok.", Painted(text, text.ForeColor).Replace('\n', '.'));
        }
    }
}
