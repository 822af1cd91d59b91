/*
 * Describes one colouring rule, either plain text or a regular expression, and paints its matches
 * or whole matching lines in a RichTextBox by selecting each range and setting the selection
 * colours. Apply walks the lines from a given index to the end and dispatches on HilightType and
 * ExpressionType, and every path ends in SetSelectionColors. Colours are stored in XML by name
 * rather than as Color values.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace Evmevan.DotTail
{
    [XmlRoot("hilighter")]
    public class Hilighter
    {
        /// <summary>
        /// A new rule starts enabled and applied to existing text, and leaves both colours unchanged.
        /// </summary>
        public Hilighter()
        {
            Enabled = true;
            ApplyToExisting = true;
            TextColor = Color.Transparent;
            BackColor = Color.Transparent;
        }

        public string Name { get; set; }

        public string Expression { get; set; }

        public bool IgnoreCase { get; set; }

        [XmlIgnore]
        public Color TextColor { get; set; }

        [XmlIgnore]
        public Color BackColor { get; set; }

        public ExpressionTypes ExpressionType { get; set; }

        public HilightTypes HilightType { get; set; }

        public bool Enabled { get; set; }

        public bool ApplyToExisting { get; set; }

        /// <summary>
        /// The colour is written as its known-colour name and rebuilt with Color.FromName on load,
        /// so a saved rule keeps only named colours.
        /// </summary>
        public string TextColorName
        {
            get
            {
                return TextColor.ToKnownColor().ToString();
            }
            set
            {
                TextColor = Color.FromName(value);
            }
        }

        public string BackColorName
        {
            get
            {
                return BackColor.ToKnownColor().ToString();
            }
            set
            {
                BackColor = Color.FromName(value);
            }
        }

        public enum ExpressionTypes { Text, RegEx };

        public enum HilightTypes { Match, Line };

        /// <summary>
        /// Starting at startLine lets a caller colour only the lines added since the last pass. The
        /// selection is left on the last range painted.
        /// </summary>
        public void Apply(RichTextBox rtb, int startLine)
        {
            string[] lines = rtb.Lines;
            for (int i = startLine, j = lines.Length; i < j; i++)
            {
                string line = lines[i];

                if (HilightType == HilightTypes.Line)
                {
                    ApplyLineHilight(rtb, line, i);
                }
                else
                {
                    ApplyMatchHilight(rtb, line, i);
                }
            }
        }

        /// <summary>
        /// Finds the first match in text at or after start, or null when there is none.
        /// </summary>
        public HilighterMatch GetNextMatch(string text, int start)
        {
            if (ExpressionType == ExpressionTypes.Text)
            {
                int ix = text.IndexOf(Expression, start, IgnoreCase ? StringComparison.InvariantCultureIgnoreCase : StringComparison.CurrentCulture);
                return ix < 0 ? null : new HilighterMatch(ix, Expression.Length);
            }
            Match m = new Regex(Expression, IgnoreCase ? RegexOptions.IgnoreCase : RegexOptions.None).Match(text, start);
            return m.Success ? new HilighterMatch(m.Index, m.Length) : null;
        }

        void ApplyLineHilight(RichTextBox rtb, string line, int lineNumber)
        {
            bool doHilight;
            if (ExpressionType == ExpressionTypes.Text)
            {
                if (IgnoreCase)
                {
                    doHilight = line.IndexOf(Expression, StringComparison.InvariantCultureIgnoreCase) >= 0;
                }
                else
                {
                    doHilight = line.Contains(Expression);
                }
            }
            else // RegEx ...
            {
                if (IgnoreCase)
                {
                    doHilight = Regex.IsMatch(line, Expression, RegexOptions.IgnoreCase);
                }
                else
                {
                    doHilight = Regex.IsMatch(line, Expression);
                }
            }
            // The selection covers only the line's characters, not the line break: a 40-character
            // line that starts at character 120 selects characters 120 to 159.
            if (doHilight)
            {
                rtb.SelectionStart = rtb.GetFirstCharIndexFromLine(lineNumber);
                rtb.SelectionLength = line.Length;
                SetSelectionColors(rtb);
            }
        }

        void ApplyMatchHilight(RichTextBox rtb, string line, int lineNumber)
        {
            if (ExpressionType == ExpressionTypes.Text)
            {
                ApplyMatchTextHilight(rtb, line, lineNumber);
            }
            else // RegEx ...
            {
                ApplyMatchRegExHilight(rtb, line, lineNumber);
            }
        }

        void ApplyMatchTextHilight(RichTextBox rtb, string line, int lineNumber)
        {
            // Without this check, IndexOf would return the same index forever, because each new
            // search would start at ix + 0.
            if (Expression == string.Empty)
            {
                return;
            }
            // Each search resumes after the end of the previous match, so matches never overlap:
            // "aa" in "aaaa" paints positions 0 and 2.
            StringComparison comparison = IgnoreCase ? StringComparison.InvariantCultureIgnoreCase : StringComparison.CurrentCulture;
            for (int ix = line.IndexOf(Expression, comparison); ix >= 0; ix = line.IndexOf(Expression, ix + Expression.Length, comparison))
            {
                rtb.SelectionStart = rtb.GetFirstCharIndexFromLine(lineNumber) + ix;
                rtb.SelectionLength = Expression.Length;
                SetSelectionColors(rtb);
            }
        }

        void ApplyMatchRegExHilight(RichTextBox rtb, string line, int lineNumber)
        {
            MatchCollection matches = Regex.Matches(line, Expression, IgnoreCase ? RegexOptions.IgnoreCase : RegexOptions.None);
            foreach (Match m in matches)
            {
                // Match indexes are relative to the line, so the line's first character index is
                // added; a match at 5 on a line that starts at 120 is selected from 125.
                rtb.SelectionStart = rtb.GetFirstCharIndexFromLine(lineNumber) + m.Index;
                rtb.SelectionLength = m.Length;
                SetSelectionColors(rtb);
            }
        }

        void SetSelectionColors(RichTextBox rtb)
        {
            // Transparent means that colour is left unchanged, so a rule can recolour only the
            // text or only the background.
            if (this.BackColor != Color.Transparent)
            {
                rtb.SelectionBackColor = this.BackColor;
            }
            if (this.TextColor != Color.Transparent)
            {
                rtb.SelectionColor = this.TextColor;
            }
        }

        public override string ToString()
        {
            return "Hilighter[" + Name + ", " + ExpressionType + ", " + Expression + ", " + HilightType + ", " + TextColorName + ", " + BackColorName + "]";
        }
    }
}
