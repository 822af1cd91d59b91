/*
 * Drives the hilighter feature end to end through the main form. Rules are added, toggled, edited,
 * deleted and reloaded through menus and dialogs, and each test checks both
 * Properties.Settings.Default.Hilighters and the colours left in the view's RichTextBox. Most
 * tests start from FormWithRule, and colour checks select a span with ColorAt and read
 * SelectionColor. Dialogs and message boxes raised by a click are answered through Gui.Answering,
 * and private handlers are invoked with Gui.Call.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Evmevan.DotTail.Util;
using Xunit;

namespace Evmevan.DotTail.Tests
{
    public class HilighterTests
    {
        /// <summary>
        /// Only the second line contains ERROR, at index 11 ("ok line\n" is 8 characters, "an " 3
        /// more); the first and last lines start with "ok", which the delete test matches with a
        /// second rule.
        /// </summary>
        const string Log = "ok line\nan ERROR here\nok again\n";

        /// <summary>
        /// Fills the fields first and clicks OK last, so whatever the dialog does on OK sees the
        /// new name, expression and text colour.
        /// </summary>
        static void FillDialog(Form dialog, string name, string expression, string textColor)
        {
            Gui.Control<TextBox>(dialog, "txtName").Text = name;
            Gui.Control<TextBox>(dialog, "txtExpression").Text = expression;
            Gui.Control<ComboBox>(dialog, "cbxTextColor").SelectedItem = textColor;
            Gui.Control<Button>(dialog, "btnOK").PerformClick();
        }

        /// <summary>
        /// Moves the selection as a side effect. Over a 5-character span such as "ERROR", a single
        /// colour is returned only if the whole span has it; a RichTextBox reports Color.Empty for
        /// a selection of mixed colours, so a partly coloured match fails the assertion.
        /// </summary>
        static Color ColorAt(RichTextBox text, int index, int length)
        {
            text.Select(index, length);
            return text.SelectionColor;
        }

        /// <summary>
        /// Single throws unless exactly one Hilighter-tagged item under miHilighters has this text,
        /// so a missing or duplicated listing fails the test here.
        /// </summary>
        static ToolStripMenuItem Listed(DotTailForm form, string name)
        {
            return Gui.Menu(form, "miHilighters").DropDownItems.OfType<ToolStripMenuItem>().Single(mi => mi.Tag is Hilighter && mi.Text == name);
        }

        /// <summary>
        /// Returns the form with one file view over Log and a red rule named "errors" matching
        /// ERROR, added through the Add menu; text is that view's RichTextBox, and the caller
        /// disposes the form.
        /// </summary>
        static DotTailForm FormWithRule(out RichTextBox text)
        {
            DotTailForm form = Gui.NewForm();
            Gui.Call(form, "OpenFile", Gui.TempFile(Log));
            text = Gui.Text(Gui.View(form));
            Gui.Answering(f => FillDialog(f, "errors", "ERROR", "Red"), () => Gui.Menu(form, "miHilightersAdd").PerformClick());
            return form;
        }

        [Fact]
        public void AddSavesRuleColoursViewAndListsItTicked()
        {
            RichTextBox text;
            using (DotTailForm form = FormWithRule(out text))
            {
                // The rule is stored under its name in the settings collection.
                Hilighter h = Properties.Settings.Default.Hilighters["errors"];
                Assert.Equal("ERROR", h.Expression);
                Assert.True(h.Enabled);
                // Only the match is red, index 11 for 5 characters, while "ok" at index 0 keeps
                // the box's ForeColor.
                Assert.Equal(Color.Red, ColorAt(text, Log.IndexOf("ERROR"), 5));
                Assert.Equal(text.ForeColor, ColorAt(text, 0, 2));
                Assert.True(Listed(form, "errors").Checked);
            }
        }

        [Fact]
        public void ToggleUncoloursAndColoursAndTabsShowWhichViewHasIt()
        {
            RichTextBox text;
            using (DotTailForm form = FormWithRule(out text))
            {
                // Adds a back colour to the stored rule; the checks below look only at the text
                // colour.
                Properties.Settings.Default.Hilighters["errors"].BackColor = Color.Yellow;
                ToolStripMenuItem item = Listed(form, "errors");
                // The first click takes the rule off this view, returning ERROR to the default
                // text colour; the second click puts it back in red.
                item.PerformClick();
                Assert.Equal(text.ForeColor, ColorAt(text, Log.IndexOf("ERROR"), 5));
                item.PerformClick();
                Assert.Equal(Color.Red, ColorAt(text, Log.IndexOf("ERROR"), 5));

                // Opening a second file adds a second tab, and the click below acts on that new
                // view only.
                Gui.Call(form, "OpenFile", Gui.TempFile(Log));
                item.PerformClick();
                Assert.False(item.Checked);
                // The tick follows the selected tab: the first view still has the rule, the second
                // no longer does.
                Gui.Get<TabControl>(form, "tabsFileViews").SelectedIndex = 0;
                Assert.True(item.Checked);
                Gui.Get<TabControl>(form, "tabsFileViews").SelectedIndex = 1;
                Assert.False(item.Checked);
            }
        }

        [Fact]
        public void EditOpensDialogFilledAndViewShowsTheChange()
        {
            RichTextBox text;
            using (DotTailForm form = FormWithRule(out text))
            {
                Hilighter h = Properties.Settings.Default.Hilighters["errors"];
                ToolStripMenuItem edit = Gui.Menu(form, "miHilightersEdit");
                // The Edit submenu is filled by its opening handler, so that handler is called
                // directly before DropDownItems[0] is read.
                Gui.Call(form, "miHilightersEdit_DropDownOpening", edit, System.EventArgs.Empty);
                string shownName = null;

                Gui.Answering(f =>
                {
                    // Read before FillDialog overwrites the field, to check that the dialog opened
                    // already filled with the rule's name.
                    shownName = Gui.Control<TextBox>(f, "txtName").Text;
                    FillDialog(f, "errors", "ERROR", "Blue");
                }, () => edit.DropDownItems[0].PerformClick());

                Assert.Equal("errors", shownName);
                // Same instance: editing changes the stored Hilighter in place rather than storing
                // a new one, so h carries the blue text colour.
                Assert.Same(h, Properties.Settings.Default.Hilighters["errors"]);
                Assert.Equal(Color.Blue, h.TextColor);
                Assert.Equal(Color.Blue, ColorAt(text, Log.IndexOf("ERROR"), 5));
            }
        }

        [Fact]
        public void CancelInDialogChangesNothing()
        {
            Hilighter h = new Hilighter { Name = "kept", Expression = "x", TextColor = Color.Red };
            using (HilighterDialog dlg = new HilighterDialog())
            {
                dlg.Hilighter = h;
                // The name box is changed before the dialog is shown; whatever the dialog does
                // with it, Cancel must leave the assigned Hilighter's name as it was.
                Gui.Control<TextBox>(dlg, "txtName").Text = "changed";
                Gui.Answering(f => Gui.Control<Button>(f, "btnCancel").PerformClick(), () => dlg.ShowDialog());
            }
            Assert.Equal("kept", h.Name);
        }

        [Fact]
        public void DeleteAfterConfirmingAndDeleteAllRemoveRulesFromSettingsMenuAndView()
        {
            RichTextBox text;
            using (DotTailForm form = FormWithRule(out text))
            {
                // A second rule, green on "ok", is added so that deleting "errors" is seen to
                // remove just one rule before Delete All clears the rest.
                Gui.Answering(f => FillDialog(f, "oks", "ok", "Green"), () => Gui.Menu(form, "miHilightersAdd").PerformClick());
                ToolStripMenuItem delete = Gui.Menu(form, "miHilightersDelete");
                // Fills the Delete submenu from its opening handler so the "errors" item can be
                // found by its text.
                Gui.Call(form, "miHilightersDelete_DropDownOpening", delete, System.EventArgs.Empty);

                // Gui.Ok answers the confirmation, and seen records each message box as
                // caption|text, so exactly one prompt must appear.
                var seen = Gui.Answering(Gui.Ok, () => delete.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "errors").PerformClick());
                Assert.Equal(new[] { "Confirm Delete|Delete hilighter: errors?" }, seen);
                Assert.False(Properties.Settings.Default.Hilighters.ContainsKey("errors"));
                // Deleting the rule also uncolours its match in the open view.
                Assert.Equal(text.ForeColor, ColorAt(text, Log.IndexOf("ERROR"), 5));

                Gui.Answering(Gui.Ok, () => Gui.Menu(form, "miHilightersDeleteAll").PerformClick());
                Assert.Equal(0, Properties.Settings.Default.Hilighters.Count);
                // Only Hilighter-tagged items are counted, so the menu's own command items do not
                // affect this check.
                Assert.Empty(Gui.Menu(form, "miHilighters").DropDownItems.Cast<ToolStripItem>().Where(i => i.Tag is Hilighter));
            }
        }

        [Fact]
        public void SavedRulesComeBackAfterReload()
        {
            HilightersCollection rules = new HilightersCollection();
            rules.Add("lines", new Hilighter { Name = "lines", Expression = "^a.c$", ExpressionType = Hilighter.ExpressionTypes.RegEx, HilightType = Hilighter.HilightTypes.Line, IgnoreCase = true, Enabled = false, TextColor = Color.Green });
            // Replaces the whole settings collection and saves it; Reload then reads the stored
            // values back, so the checks below see what came from storage.
            Properties.Settings.Default.Hilighters = rules;
            Properties.Settings.Default.Save();

            Properties.Settings.Default.Reload();

            Hilighter h = Properties.Settings.Default.Hilighters["lines"];
            // ToString serves as a summary of the rule before single flags are checked;
            // ApplyToExisting is not set in the initializer yet must come back true.
            Assert.Equal(rules["lines"].ToString(), h.ToString());
            Assert.True(h.IgnoreCase);
            Assert.False(h.Enabled);
            Assert.True(h.ApplyToExisting);
        }

        [Fact]
        public void RulesColourTextArrivingWhileTailingAfterALongFirstRead()
        {
            // The ERROR line follows filler sized by TailFileView.INITIAL_READ, so it arrives at
            // the end of a long first read.
            string path = Gui.TempFile(Gui.Lines(TailFileView.INITIAL_READ) + "first ERROR\n");
            using (DotTailForm form = Gui.NewForm())
            {
                // The rule is stored before OpenFile, and the first read must already show ERROR
                // in red.
                Properties.Settings.Default.Hilighters.Add("errors", new Hilighter { Name = "errors", Expression = "ERROR", TextColor = Color.Red });
                Gui.Call(form, "OpenFile", path);
                RichTextBox text = Gui.Text(Gui.View(form));
                // Searches the box's own text rather than Log, because this view also holds the
                // filler.
                Assert.Equal(Color.Red, ColorAt(text, text.Text.IndexOf("ERROR"), 5));

                File.AppendAllText(path, "then ERROR again\n");
                // Waits until the appended line is shown; LastIndexOf then finds the appended
                // ERROR, not the first one.
                Assert.True(Gui.WaitFor(() => text.Text.EndsWith("again\n")));
                Assert.Equal(Color.Red, ColorAt(text, text.Text.LastIndexOf("ERROR"), 5));
            }
        }

        [Fact]
        public void RightClickMenuListsViewCommandsAndHilighters()
        {
            RichTextBox text;
            using (DotTailForm form = FormWithRule(out text))
            {
                TailFileView view = Gui.View(form);
                // Selects "line" (indexes 3 to 6 of "ok line"), which Copy puts on the clipboard
                // below.
                text.Select(3, 4);
                // The context menu is read only after this right-button MouseDown, so the handler
                // is invoked with a synthetic event first.
                Gui.Call(view, "rtxFileContents_MouseDown", text, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));

                Menu.MenuItemCollection items = text.ContextMenu.MenuItems;
                // Rules sit between separators right after Copy, so "errors" is items[2] and Pause
                // is items[7]; the indexes below rely on this order.
                Assert.Equal(new[] { "Copy", "-", "errors", "-", "Find", "Find Next", "-", "Pause", "Auto Scroll", "Word Wrap", "-", "Font", "Background Color", "Foreground Color" },
                    items.Cast<MenuItem>().Select(mi => mi.Text).ToArray());
                Clipboard.Clear();
                items[0].PerformClick();
                Assert.Equal("line", Clipboard.GetText());
                // Clicking the rule's entry takes it off this view, as the Hilighters menu item
                // does.
                items[2].PerformClick();
                Assert.Equal(text.ForeColor, ColorAt(text, Log.IndexOf("ERROR"), 5));
                items[7].PerformClick();
                Assert.True(view.Pause);
            }
        }
    }
}
