/*
 * Main window of the file tailer. Each opened file gets its own tab holding a TailFileView docked
 * to fill it, and the Edit and Options handlers forward to the view in the selected tab through
 * SelectedView. Options, recent files, window state and the hilighter collection all live in
 * Properties.Settings.Default, which TailFileView also reads when it starts and whenever it reads
 * new text. The constructor makes sure Hilighters exists before Load builds the menus from it.
 * FormClosed then saves the window state and also writes the hilighters out to an XML file.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.XPath;
using Evmevan.DotTail.Util;

namespace Evmevan.DotTail {
    public partial class DotTailForm : Form {
        /// <summary>
        /// Static, so every TailFileView logs through this same instance as DotTailForm.AppLog; the
        /// constructor sets its level before the first debug check runs.
        /// </summary>
        public static AppLog AppLog = new AppLog("DotTail.log");

        /// <summary>
        /// Upper bound on items under Recent Files; AddFileToRecentFilesMenu trims the oldest
        /// entries beyond it before saving the list.
        /// </summary>
        private static int MAX_RECENTFILEMENU_COUNT = 20;

        /// <summary>
        /// constructor
        /// <li>sets up logger</li>
        /// <li>verifies app settings</li>
        /// </summary>
        public DotTailForm() {
            AppLog.Level = AppLog.Levels.Error;
            if (AppLog.IsDebugEnabled) {
                AppLog.Debug("DotTail starting up");
            }
            InitializeComponent();

            // Runs before the null check below so an upgraded collection from an earlier version
            // is kept, and an empty one is created only when neither exists.
            // PopulateHilightersMenu, AddHilighter and TailFileView.ReadText all use Hilighters
            // without a null check.
            CheckVersionUpgrade();

            // In VS 2005 SDK 8 May 2007 CTP, need to do this for initialization.
            // In future you may be able to use attributes for sections and collections.
            if (Properties.Settings.Default.Hilighters == null) {
                Properties.Settings.Default.Hilighters = new HilightersCollection();
            }
        }

        /// <summary>
        /// opens standard windows common file read dialog box and calls <see cref="OpenFile"/> with selected log file
        /// </summary>
        private void miFileOpen_Click(object sender, EventArgs e) {
            using (OpenFileDialog dlg = new OpenFileDialog()) {
                dlg.Filter = "Log files (*.log)|*.log|Text files (*.txt)|*.txt|All Files (*.*)|*.*";
                // pop dialog box up
                DialogResult resp = dlg.ShowDialog(this);

                // if they click ok
                if (resp == DialogResult.OK) {
                    // OpenFile checks that the file exists; only then does the path go into the
                    // recent files list.
                    OpenFile(dlg.FileName);
                }
            }
        }
        /// <summary>
        /// closes application by calling <see cref="Form.Close"/>
        /// </summary>
        private void miFileExit_Click(object sender, EventArgs e) {
            if (AppLog.IsDebugEnabled) {
                AppLog.Debug("DotTail closing");
            }
            Close();
        }
        private void miFileClose_Click(object sender, EventArgs e) {
            // With no tab open there is nothing to close. Close releases the view's stream and
            // watcher before its tab page is removed.
            if (SelectedView == null) {
                return;
            }
            SelectedView.Close();
            tabsFileViews.Controls.Remove(tabsFileViews.SelectedTab);
            // Edit and Options handlers dereference SelectedView without a null check, so those
            // menus are disabled once the last tab is gone.
            EnableViewMenuItems(tabsFileViews.Controls.Count > 0);
        }
        private void miFile_RecentFilesItem_Click(object sender, EventArgs e) {
            // The item's text is the full path, because both Load and AddFileToRecentFilesMenu
            // create the items with the path as their text.
            OpenFile((sender as ToolStripMenuItem).Text);
        }
        /// <summary>
        /// Like the other Edit and Options handlers, this assumes a selected view;
        /// EnableViewMenuItems keeps these menus disabled while no tab exists.
        /// </summary>
        private void miEditCopy_Click(object sender, EventArgs e) {
            SelectedView.CopyText();
        }
        private void miEditFind_Click(object sender, EventArgs e) {
            SelectedView.FindText();
        }
        private void miFindNext_Click(object sender, EventArgs e) {
            SelectedView.FindNext();
        }
        private void miOptionsAutoScroll_Click(object sender, EventArgs e) {
            // Each view has its own flag, and the check mark mirrors whichever view is selected;
            // UpdateOptionsMenu resyncs the marks on every tab change.
            SelectedView.ScrollOnChange = !SelectedView.ScrollOnChange;
            miOptionsAutoScroll.Checked = SelectedView.ScrollOnChange;
        }
        private void miOptionsPause_Click(object sender, EventArgs e) {
            SelectedView.Pause = !SelectedView.Pause;
            miOptionsPause.Checked = SelectedView.Pause;
        }
        private void miOptionsWordWrap_Click(object sender, EventArgs e) {
            SelectedView.WordWrap = !SelectedView.WordWrap;
            miOptionsWordWrap.Checked = SelectedView.WordWrap;
        }
        private void miOptionsFont_Click(object sender, EventArgs e) {
            using (FontDialog dlg = new FontDialog()) {
                dlg.Font = SelectedView.TextFont;
                DialogResult resp = dlg.ShowDialog();
                // Any result other than Cancel applies the font. The caption then shows it, e.g.
                // "Font (Courier New, 9.75pt)".
                if (resp != DialogResult.Cancel) {
                    SelectedView.TextFont = dlg.Font;
                    miOptionsFont.Text = GetFontName(SelectedView.TextFont);
                }
            }
        }
        private void miOptionsBackColor_Click(object sender, EventArgs e) {
            using (ColorDialog dlg = new ColorDialog()) {
                dlg.Color = SelectedView.TextBackColor;
                if (dlg.ShowDialog() == DialogResult.OK) {
                    SelectedView.TextBackColor = dlg.Color;
                    // The caption shows the colour name, e.g. "Background (ControlLightLight)" for
                    // a known colour.
                    miOptionsBackColor.Text = GetColorName("Background", dlg.Color);
                }
            }
        }
        private void miOptionsForeColor_Click(object sender, EventArgs e) {
            using (ColorDialog dlg = new ColorDialog()) {
                dlg.Color = SelectedView.TextForeColor;
                if (dlg.ShowDialog() == DialogResult.OK) {
                    SelectedView.TextForeColor = dlg.Color;
                    miOptionsForeColor.Text = GetColorName("Foreground", dlg.Color);
                }
            }
        }
        /// <summary>
        /// Stores the selected view's options as defaults. Open views are left as they are; views
        /// created later pick these up in TailFileView.SetSettings. Pause is not stored.
        /// </summary>
        private void miOptionsSave_Click(object sender, EventArgs e) {
            Properties.Settings.Default.AutoScroll = SelectedView.ScrollOnChange;
            Properties.Settings.Default.WordWrap = SelectedView.WordWrap;
            Properties.Settings.Default.Font = SelectedView.TextFont;
            Properties.Settings.Default.BackColor = SelectedView.TextBackColor;
            Properties.Settings.Default.ForeColor = SelectedView.TextForeColor;
            Properties.Settings.Default.Save();
            MessageBox.Show("Current options saved as defaults.");
        }
        private void miOptionsResetDefaults_Click(object sender, EventArgs e) {
            // Rewrites only the stored defaults. Views already open keep their current look until
            // they are reopened.
            Properties.Settings.Default.AutoScroll = true;
            Properties.Settings.Default.WordWrap = false;
            Properties.Settings.Default.Font = new Font(FontFamily.GenericMonospace, 9.75F);
            Properties.Settings.Default.BackColor = Color.FromKnownColor(KnownColor.ControlLightLight);
            Properties.Settings.Default.ForeColor = Color.FromKnownColor(KnownColor.WindowText);
            Properties.Settings.Default.Save();
            MessageBox.Show("Default options restored.");
        }
        private void miHilightersAdd_Click(object sender, EventArgs e) {
            AddHilighter();
        }
        /// <summary>
        /// Handles the hilighter items that AddHilighterToMenu appends. The check mark toggles even
        /// with no view open, and the hilighter is looked up by the item text, which is its name.
        /// </summary>
        private void miHilighter_Item_Click(object sender, EventArgs e) {
            ToolStripMenuItem mi = sender as ToolStripMenuItem;
            if (mi != null) {
                mi.Checked = !mi.Checked;
                if (SelectedView != null) {
                    if (mi.Checked) {
                        SelectedView.AddHilighter(Properties.Settings.Default.Hilighters[mi.Text]);
                    } else {
                        SelectedView.RemoveHilighter(Properties.Settings.Default.Hilighters[mi.Text]);
                    }
                }
            }
        }
        private void miHilightersEdit_DropDownOpening(object sender, EventArgs e) {
            // Rebuilt each time the submenu opens, so it lists the collection as it is now and not
            // as it was when the designer created the placeholder.
            PopulateHilightersMenu(miHilightersEdit, new EventHandler(miHilighter_Edit_Click));
        }

        private void miHilighter_Edit_Click(object sender, EventArgs e) {
            ToolStripMenuItem mi = sender as ToolStripMenuItem;
            if (mi != null) {
                Hilighter h = Properties.Settings.Default.Hilighters[mi.Text];
                if (AppLog.IsDebugEnabled) {
                    AppLog.Debug("Editing hilighter: " + h.ToString());
                }
                EditHilighter(h);
                // Saved whatever the dialog result, because EditHilighter does not report whether
                // the user confirmed.
                Properties.Settings.Default.Save();
            }
        }
        private void miHilightersDelete_DropDownOpening(object sender, EventArgs e) {
            PopulateHilightersMenu(miHilightersDelete, new EventHandler(miHilighter_Delete_Click));
        }
        private void miHilighter_Delete_Click(object sender, EventArgs e) {
            ToolStripMenuItem mi = sender as ToolStripMenuItem;
            if (mi != null) {
                Hilighter h = Properties.Settings.Default.Hilighters[mi.Text];
                DeleteHilighter(h);
                // DeleteHilighter has already asked for confirmation and saved; this second save
                // repeats it.
                Properties.Settings.Default.Save();
            }
        }
        private void miHilightersDeleteAll_Click(object sender, EventArgs e) {
            DeleteAllHilighters();
        }

        #region misc methods
        /// <summary>
        /// Stores the new hilighter, applies it to the selected view if there is one, and appends a
        /// menu item that starts checked.
        /// </summary>
        private void AddHilighter() {
            using (HilighterDialog dlg = new HilighterDialog()) {
                dlg.Text = "Add Hilighter";
                if (dlg.ShowDialog() == DialogResult.OK) {
                    Hilighter h = dlg.Hilighter;
                    Properties.Settings.Default.Hilighters.Add(h.Name, h);
                    Properties.Settings.Default.Save();
                    if (SelectedView != null) {
                        SelectedView.AddHilighter(h);
                    }
                    ToolStripMenuItem mi = AddHilighterToMenu(h) as ToolStripMenuItem;
                    mi.Checked = true;
                }
            }
        }

        /// <summary>
        /// UpgradeSettings defaults to True in the settings. Upgrade() pulls user settings stored
        /// by an earlier assembly version, and the flag is then cleared in memory.
        /// </summary>
        private void CheckVersionUpgrade() {
            // Copy over user settings from preceding version, if any.
            if (Properties.Settings.Default.UpgradeSettings) {
                if (AppLog.IsDebugEnabled) {
                    AppLog.Debug("Upgrading Settings to version: " + Assembly.GetExecutingAssembly().GetName().Version.ToString());
                }
                Properties.Settings.Default.Upgrade();
                Properties.Settings.Default.UpgradeSettings = false;
            }
        }
        /// <summary>
        /// OpenFile puts the view as the only control of each tab page. The result is null when no
        /// tab is selected, or when the first control is not a TailFileView.
        /// </summary>
        private TailFileView SelectedView {
            get {
                if (tabsFileViews.SelectedTab == null) {
                    return null;
                } else {
                    return tabsFileViews.SelectedTab.Controls[0] as TailFileView;
                }
            }
        }
        /// <summary>enables/disables view menu items</summary>
        /// <param name="enable">enable or disable items</param>
        private void EnableViewMenuItems(bool enable) {
            // File and Hilighters stay enabled, because the hilighter handlers check SelectedView
            // for null themselves.
            miEditMenu.Enabled = enable;
            miOptionsMenu.Enabled = enable;
        }
        /// <summary>
        /// Copies the selected view's state into the menu check marks and captions; callers must
        /// ensure a view is selected. Hilighter items are told apart from Add, Edit, Delete, Delete
        /// All and the separator by a Hilighter in their Tag. Their check marks come from
        /// HasHilighter, which tests the colours in the view's text.
        /// </summary>
        private void UpdateOptionsMenu() {
            miOptionsAutoScroll.Checked = SelectedView.ScrollOnChange;
            miOptionsPause.Checked = SelectedView.Pause;
            miOptionsWordWrap.Checked = SelectedView.WordWrap;
            miOptionsFont.Text = GetFontName(SelectedView.TextFont);
            foreach (ToolStripItem tsi in miHilighters.DropDownItems) {
                if (tsi.Tag is Hilighter) {
                    (tsi as ToolStripMenuItem).Checked = SelectedView.HasHilighter(tsi.Tag as Hilighter);
                }
            }
            miOptionsBackColor.Text = GetColorName("Background", SelectedView.TextBackColor);
            miOptionsForeColor.Text = GetColorName("Foreground", SelectedView.TextForeColor);
        }

        /// <summary>
        /// The item text is the name that miHilighter_Item_Click looks up. The Tag holds the object
        /// itself, which UpdateOptionsMenu and DeleteHilighter compare by reference.
        /// </summary>
        private ToolStripItem AddHilighterToMenu(Hilighter h) {
            if (AppLog.IsDebugEnabled) {
                AppLog.Debug("Adding to hilighters menu: " + h.Name);
            }
            ToolStripItem mi = miHilighters.DropDownItems.Add(h.Name, null, new EventHandler(miHilighter_Item_Click));
            mi.Tag = h;
            return mi;
        }

        /// <summary>
        /// Moves fileName to the top of the list, then persists the list. Example: with [a, b, c]
        /// and "c" opened, c matches third, is removed and reinserted, giving [c, a, b]. Opening
        /// "c" again matches the first item and returns without saving.
        /// </summary>
        private void AddFileToRecentFilesMenu(string fileName) {
            bool foundNew = true;
            foreach (ToolStripItem mi in miFileRecentFiles.DropDownItems) {
                if (mi.Text == fileName) {
                    if (foundNew) {
                        return;
                    } else {
                        miFileRecentFiles.DropDownItems.Remove(mi);
                        break;
                    }
                }
                // Cleared after the first item, so only a match at the top returns early; a match
                // lower down is removed and reinserted at the top.
                foundNew = false;
            }
            ToolStripMenuItem rcmi = new ToolStripMenuItem(fileName);
            rcmi.Click += new EventHandler(miFile_RecentFilesItem_Click);
            miFileRecentFiles.DropDownItems.Insert(0, rcmi);
            while (miFileRecentFiles.DropDownItems.Count > MAX_RECENTFILEMENU_COUNT) {
                miFileRecentFiles.DropDownItems.RemoveAt(miFileRecentFiles.DropDownItems.Count - 1);
            }

            // save recent file menu
            Properties.Settings.Default.RecentFiles = new StringCollection();
            // The stored list is rebuilt from the menu, so the most-recent-first order and the cap
            // are kept; Load re-adds entries in this order.
            foreach (ToolStripItem item in miFileRecentFiles.DropDownItems) {
                Properties.Settings.Default.RecentFiles.Add(item.Text);
            }
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Every call adds a new tab, even when the same path is already open in another tab.
        /// </summary>
        private void OpenFile(string fileName) {
            lblStatus.Text = "Opening file " + fileName + "...";
            if (!File.Exists(fileName)) {
                MessageBox.Show(this, "Could not find file: " + fileName, "File Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            FileInfo finfo = new FileInfo(fileName);
            // The caption is just the file name; the full path shows as the tab's tooltip, since
            // the designer enables ShowToolTips.
            TabPage newpage = new TabPage(finfo.Name);
            newpage.ToolTipText = fileName;

            TailFileView tfv = new TailFileView();
            tfv.Dock = DockStyle.Fill;

            newpage.Controls.Add(tfv);
            tabsFileViews.Controls.Add(newpage);

            tabsFileViews.SelectedTab = newpage;
            // Set only after the page is added and selected, so the view sits inside the form when
            // reading starts. Read errors locate their dialog owner through FindForm, and
            // SelectedView resolves to this view.
            tfv.FilePath = fileName;

            // view-specific, so set here rather than file-menu opening
            EnableViewMenuItems(true);
            // Runs after FilePath so the hilighter check marks reflect the text that has just been
            // read.
            UpdateOptionsMenu();

            AddFileToRecentFilesMenu(fileName);

            lblStatus.Text = "Ready";
        }

        /// <summary>
        /// E.g. "Font (Courier New, 9.75pt)"; SizeInPoints is used, so fonts sized in other units
        /// still read in points.
        /// </summary>
        private string GetFontName(Font font) {
            return string.Format("Font ({0}, {1}pt)", font.Name, font.SizeInPoints);
        }

        private string GetColorName(string label, Color color) {
            return string.Format("{0} ({1})", label, color.Name);
        }
        /// <summary>
        /// The dialog starts from the existing hilighter. On OK the view repaints that hilighter's
        /// matches in its own colours and then reapplies the hilighter.
        /// </summary>
        private void EditHilighter(Hilighter h) {
            using (HilighterDialog dlg = new HilighterDialog()) {
                dlg.Hilighter = h;
                if (dlg.ShowDialog() == DialogResult.OK) {
                    if (SelectedView != null) {
                        SelectedView.HilighterChanged(dlg.Hilighter);
                    }
                }
            }
        }
        /// <summary>
        /// After confirmation, removes the hilighter from the settings, from the menu, and from the
        /// selected view's colouring. The menu item is found by reference against its Tag; Load and
        /// AddHilighter both tag items with the collection's own objects.
        /// </summary>
        private void DeleteHilighter(Hilighter h) {
            if (MessageBox.Show(this, "Delete hilighter: " + h.Name + "?", "Confirm Delete", MessageBoxButtons.OKCancel) == DialogResult.OK) {
                if (AppLog.IsDebugEnabled) {
                    AppLog.Debug("Deleting hilighter: " + h.ToString());
                }

                Properties.Settings.Default.Hilighters.Remove(h.Name);
                Properties.Settings.Default.Save();

                foreach (ToolStripItem mi in miHilighters.DropDownItems) {
                    if (mi.Tag is Hilighter) {
                        if (mi.Tag == h) {
                            if (AppLog.IsDebugEnabled) {
                                AppLog.Debug("Removing hilighter menu item: " + mi.Text);
                            }
                            miHilighters.DropDownItems.Remove(mi);
                            break;
                        }
                    }
                }
                if (SelectedView != null) {
                    SelectedView.RemoveHilighter(h);
                }
            }
        }

        /// <summary>
        /// Clears the submenu, including the designer's placeholder, and lists one item per stored
        /// name. With no hilighters it shows a single disabled "No hilighters" entry.
        /// </summary>
        private void PopulateHilightersMenu(ToolStripMenuItem miParent, EventHandler itemClickHandler) {
            miParent.DropDownItems.Clear();
            if (Properties.Settings.Default.Hilighters.Count > 0) {
                foreach (string name in Properties.Settings.Default.Hilighters.Keys) {
                    miParent.DropDownItems.Add(name, null, itemClickHandler);
                }
            } else {
                ToolStripMenuItem mi = new ToolStripMenuItem("No hilighters");
                mi.Enabled = false;
                miParent.DropDownItems.Add(mi);
            }
        }

        /// <summary>
        /// Clears every stored hilighter and its menu items. Items already coloured in open views
        /// keep their colours.
        /// </summary>
        private void DeleteAllHilighters() {
            if (MessageBox.Show(this, "Delete all hilighters?", "Confirm Delete", MessageBoxButtons.OKCancel) == DialogResult.OK) {
                Properties.Settings.Default.Hilighters.Clear();
                Properties.Settings.Default.Save();
                for (int i = 0; i < miHilighters.DropDownItems.Count; i++) {
                    ToolStripItem mi = miHilighters.DropDownItems[i];
                    if (mi.Tag is Hilighter) {
                        miHilighters.DropDownItems.RemoveAt(i);
                        // Steps back after RemoveAt so the item that slid into slot i is tested
                        // next. With [Add, Edit, Delete, Delete All, separator, h1, h2], removing
                        // h1 at 5 moves h2 to 5, and i returns to 5 on the next pass.
                        i--;
                    }
                }
            }
        }
        #endregion

        #region form events
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e) {
            using (AboutBox about = new AboutBox()) {
                about.ShowDialog(this);
            }
        }

        /// <summary>
        /// Restores the window, rebuilds Recent Files in their stored most-recent-first order, and
        /// appends an unchecked item per hilighter. View menus start disabled because no tab is
        /// open yet.
        /// </summary>
        private void frmDotTail_Load(object sender, EventArgs e) {
            if (Properties.Settings.Default.FormState != null) {
                Properties.Settings.Default.FormState.LoadState(this);
            }
            if (Properties.Settings.Default.RecentFiles != null) {
                foreach (string fileName in Properties.Settings.Default.RecentFiles) {
                    if (AppLog.IsDebugEnabled) {
                        AppLog.Debug("Adding to recent file menu: " + fileName);
                    }
                    miFileRecentFiles.DropDownItems.Add(fileName, null, new EventHandler(miFile_RecentFilesItem_Click));
                }
            }
            if (Properties.Settings.Default.Hilighters != null) {
                foreach (Hilighter h in Properties.Settings.Default.Hilighters.Values) {
                    AddHilighterToMenu(h);
                }
            }

            EnableViewMenuItems(false);
        }
        private void frmDotTail_FormClosed(object sender, FormClosedEventArgs e) {
            if (Properties.Settings.Default.FormState == null) {
                // Created on first close; later closes reuse the stored instance.
                Properties.Settings.Default.FormState = new WinFormState();
            }
            Properties.Settings.Default.FormState.SaveState(this);
            Properties.Settings.Default.Save();

            // The relative path is resolved against the process's current directory. Entries are
            // wrapped in a "hilighters" root element.
            using (XmlWriter writer = XmlWriter.Create("hilighters.xml")) {
                writer.WriteStartElement("hilighters");
                Properties.Settings.Default.Hilighters.WriteXml(writer);
                writer.WriteEndElement();
            }
        }
        private void tabsFileViews_SelectedIndexChanged(object sender, EventArgs e) {
            // SelectedTab is null after the last tab closes, and UpdateOptionsMenu needs a
            // selected view.
            if (tabsFileViews.SelectedTab != null) {
                UpdateOptionsMenu();
            }
        }
        #endregion
    }
}
