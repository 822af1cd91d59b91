/*
 * Drives a shown DotTailForm through Gui to check its menus, tabs, recent files, view options,
 * saved settings and About box. Files are opened with the private OpenFile and state is read from
 * private members, so the names passed to Gui must match the form's own.
 * Properties.Settings.Default is shared by every test and NewForm resets only its hilighters, so
 * an option saved in one test stays for the next.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Evmevan.DotTail.Tests
{
    public class FormTests
    {
        [Fact]
        public void StartShowsMenusWithViewMenusDisabledAndRestoresWindowState()
        {
            // The state is set before the form is made, so its start-up restore sees these bounds.
            Properties.Settings.Default.FormState = new WinFormState { X = 40, Y = 30, Width = 600, Height = 450 };
            using (DotTailForm form = Gui.NewForm())
            {
                Assert.Equal(".Tail", form.Text);
                Assert.Equal(new[] { "File", "Edit", "Options", "Hilighters", "Help" },
                    form.MainMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray());
                // With no file view open, the Edit and Options menus stay disabled.
                Assert.False(Gui.Menu(form, "miEditMenu").Enabled);
                Assert.False(Gui.Menu(form, "miOptionsMenu").Enabled);
                Assert.Equal(new System.Drawing.Rectangle(40, 30, 600, 450), form.DesktopBounds);
            }
        }

        [Fact]
        public void OpenAddsNamedTabWithLast100KbAndPutsFileOnTopOfRecentFiles()
        {
            // The file is eight characters longer than INITIAL_READ, so a view holding only the
            // last INITIAL_READ characters drops the first eight and ends with "tail end".
            string path = Gui.TempFile(Gui.Lines(TailFileView.INITIAL_READ) + "tail end");
            using (DotTailForm form = Gui.NewForm())
            {
                Gui.Call(form, "OpenFile", path);

                TabPage page = Gui.Get<TabControl>(form, "tabsFileViews").SelectedTab;
                Assert.Equal(Path.GetFileName(path), page.Text);
                Assert.Equal(path, page.ToolTipText);
                string text = Gui.Text(Gui.View(form)).Text;
                Assert.Equal(TailFileView.INITIAL_READ, text.Length);
                Assert.EndsWith("tail end", text);
                Assert.True(Gui.Menu(form, "miEditMenu").Enabled);
                // The newest file comes first in both the menu and the saved RecentFiles setting.
                Assert.Equal(path, Gui.Menu(form, "miFileRecentFiles").DropDownItems[0].Text);
                Assert.Equal(path, Properties.Settings.Default.RecentFiles[0]);
            }
        }

        [Fact]
        public void RecentFileOpensAgainAndMissingOneIsReported()
        {
            string path = Gui.TempFile("again");
            string gone = Gui.TempFile("gone");
            using (DotTailForm form = Gui.NewForm())
            {
                Gui.Call(form, "OpenFile", gone);
                Gui.Call(form, "OpenFile", path);
                // Deleting after opening leaves the path in the recent list, so clicking it later
                // must fail.
                File.Delete(gone);
                ToolStripMenuItem recent = Gui.Menu(form, "miFileRecentFiles");
                TabControl tabs = Gui.Get<TabControl>(form, "tabsFileViews");

                recent.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == path).PerformClick();
                // Two tabs were already open, so a count of three shows that a recent file opens
                // in a new tab rather than reselecting the old one.
                Assert.Equal(3, tabs.TabCount);
                Assert.Equal("again", Gui.Text(Gui.View(form)).Text);

                var seen = Gui.Answering(Gui.Ok, () => recent.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == gone).PerformClick());
                Assert.Equal(new[] { "File Error|Could not find file: " + gone }, seen);
                // A missing file gives one File Error box and no new tab, so the count stays at
                // three.
                Assert.Equal(3, tabs.TabCount);
            }
        }

        [Fact]
        public void CloseRemovesTabAndDisablesViewMenusWhenNoneLeft()
        {
            using (DotTailForm form = Gui.NewForm())
            {
                Gui.Call(form, "OpenFile", Gui.TempFile("a"));
                Gui.Menu(form, "miFileClose").PerformClick();

                Assert.Equal(0, Gui.Get<TabControl>(form, "tabsFileViews").TabCount);
                Assert.False(Gui.Menu(form, "miEditMenu").Enabled);
                Assert.False(Gui.Menu(form, "miOptionsMenu").Enabled);
            }
        }

        [Fact]
        public void ExitSavesWindowStateAndWritesHilightersXml()
        {
            // The relative path is the process's current directory; deleting first means the read
            // below sees only this run's output.
            File.Delete("hilighters.xml");
            DotTailForm form = Gui.NewForm();
            // Added after NewForm has cleared the collection, so this is the only hilighter
            // written.
            Properties.Settings.Default.Hilighters.Add("errors", new Hilighter { Name = "errors", Expression = "ERROR" });
            form.DesktopBounds = new System.Drawing.Rectangle(50, 60, 500, 400);

            Gui.Menu(form, "miFileExit").PerformClick();

            WinFormState state = Properties.Settings.Default.FormState;
            Assert.Equal(new[] { 50, 60, 500, 400 }, new[] { state.X, state.Y, state.Width, state.Height });
            string xml = File.ReadAllText("hilighters.xml");
            Assert.Contains("<hilighters><hilighter><Name>errors</Name><Expression>ERROR</Expression>", xml);
        }

        [Fact]
        public void CopyPutsSelectedTextOnClipboard()
        {
            using (DotTailForm form = Gui.NewForm())
            {
                Gui.Call(form, "OpenFile", Gui.TempFile("copy this text\n"));
                RichTextBox text = Gui.Text(Gui.View(form));
                // Clearing first keeps older clipboard text from passing the check.
                Clipboard.Clear();

                // Characters 5 to 8 of "copy this text" spell "this".
                text.Select(5, 4);
                Gui.Menu(form, "miEditCopy").PerformClick();

                Assert.Equal("this", Clipboard.GetText());
            }
        }

        [Fact]
        public void OptionsToggleTheSelectedViewAndShowItsState()
        {
            using (DotTailForm form = Gui.NewForm())
            {
                Gui.Call(form, "OpenFile", Gui.TempFile("a"));
                TailFileView first = Gui.View(form);
                // Opening a second file selects its tab, so the options below act on that view
                // only.
                Gui.Call(form, "OpenFile", Gui.TempFile("b"));

                Gui.Menu(form, "miOptionsWordWrap").PerformClick();
                Gui.Menu(form, "miOptionsAutoScroll").PerformClick();
                Assert.True(Gui.View(form).WordWrap);
                Assert.True(Gui.Menu(form, "miOptionsWordWrap").Checked);
                // Auto-scroll starts on and word wrap off, so one click flips each.
                Assert.False(Gui.Menu(form, "miOptionsAutoScroll").Checked);

                Gui.Get<TabControl>(form, "tabsFileViews").SelectedIndex = 0;
                Assert.Same(first, Gui.View(form));
                // Selecting the first tab refreshes the checks from that view, which kept its own
                // defaults.
                Assert.False(Gui.Menu(form, "miOptionsWordWrap").Checked);
                Assert.True(Gui.Menu(form, "miOptionsAutoScroll").Checked);
            }
        }

        [Fact]
        public void BackgroundColorChangesViewAndMenuShowsIt()
        {
            using (DotTailForm form = Gui.NewForm())
            {
                Gui.Call(form, "OpenFile", Gui.TempFile("a"));

                Gui.Answering(f =>
                {
                    ((ColorDialog)Gui.Get<CommonDialog>(f, "owner")).Color = System.Drawing.Color.Yellow;
                    Gui.Ok(f);
                }, () => Gui.Menu(form, "miOptionsBackColor").PerformClick());

                // ARGB values are compared because Color equality also weighs names, so a named
                // Yellow differs from an unnamed colour with the same value.
                Assert.Equal(System.Drawing.Color.Yellow.ToArgb(), Gui.Text(Gui.View(form)).BackColor.ToArgb());
                Assert.Equal("Background (Yellow)", Gui.Menu(form, "miOptionsBackColor").Text);
            }
        }

        [Fact]
        public void SaveAsDefaultAndResetDefaultsSetOptionsOfNewViews()
        {
            using (DotTailForm form = Gui.NewForm())
            {
                Gui.Call(form, "OpenFile", Gui.TempFile("a"));
                Gui.Menu(form, "miOptionsWordWrap").PerformClick();

                var seen = Gui.Answering(Gui.Ok, () => Gui.Menu(form, "miOptionsSave").PerformClick());
                // The confirmation box has no caption, so its entry starts with the bar.
                Assert.Equal(new[] { "|Current options saved as defaults." }, seen);
                // A new view reads the saved defaults, so it starts with word wrap on.
                Assert.True(new TailFileView().WordWrap);

                Gui.Answering(Gui.Ok, () => Gui.Menu(form, "miOptionsResetDefaults").PerformClick());
                TailFileView fresh = new TailFileView();
                Assert.False(fresh.WordWrap);
                Assert.True(fresh.ScrollOnChange);
                Assert.Equal(9.75f, fresh.TextFont.SizeInPoints);
            }
        }

        [Fact]
        public void OptionsLeftAtDefaultsKeepThemAfterSaveAndReload()
        {
            // the tests' own saved settings, so that every option is back at its default
            foreach (string file in Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "user.config", SearchOption.AllDirectories))
            {
                // Only settings folders whose names start with DotTail.Tests are deleted, so the
                // program's own saved settings stay.
                if (Path.GetFileName(Path.GetDirectoryName(file)).StartsWith("DotTail.Tests"))
                {
                    File.Delete(file);
                }
            }
            Properties.Settings.Default.Reload();
            Assert.Equal(System.Drawing.KnownColor.ControlLightLight, Properties.Settings.Default.BackColor.ToKnownColor());
            Properties.Settings.Default.Save();

            Properties.Settings.Default.Reload();

            // ToKnownColor is compared, so the check fails if a save and reload turns a known
            // colour into a bare ARGB value.
            Assert.Equal(System.Drawing.KnownColor.ControlLightLight, Properties.Settings.Default.BackColor.ToKnownColor());
            Assert.Equal(System.Drawing.KnownColor.WindowText, Properties.Settings.Default.ForeColor.ToKnownColor());
            Assert.True(Properties.Settings.Default.AutoScroll);
        }

        [Fact]
        public void AboutShowsProgramNameAndClosesOnOk()
        {
            using (DotTailForm form = Gui.NewForm())
            {
                string label = null;
                var seen = Gui.Answering(f =>
                {
                    // The label is read inside the answer, while the About box is still open.
                    label = Gui.Control<Label>(f, "lblProduct").Text;
                    Gui.Control<Button>(f, "btnOK").PerformClick();
                }, () => Gui.Menu(form, "aboutToolStripMenuItem").PerformClick());

                // About is a plain modal form, not a message box, so only its caption is recorded.
                Assert.Equal(new[] { "About" }, seen);
                Assert.StartsWith("DotTail\nVersion ", label);
            }
        }
    }
}
