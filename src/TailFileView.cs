/*
 * Follows one file in a read-only rich text box. Setting FilePath opens a shared-read stream and a
 * FileSystemWatcher on the file's directory, filtered to its name. It shows at most the last 100
 * KB at first. Each change event, marshalled to the UI thread, or a timer tick appends the bytes
 * past m_intLastFileSize, decoded as UTF-8, and colours the new lines with every enabled hilighter
 * from the settings. Hilighters mark text by colouring it, so HasHilighter detects one by reading
 * colours back. Find state is kept between the search dialog, the find bar and Find Next.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Reflection;

namespace Evmevan.DotTail {
    public partial class TailFileView : UserControl {
        /// <summary>
        /// Null while no file is being watched. AddHilighter reads a null value as "no file
        /// followed", and then colours all of the existing text.
        /// </summary>
        private FileSystemWatcher m_fsWatcher;
        /// <summary>
        /// Opened with FileShare.ReadWrite so the writer can keep appending. ReadText also locks on
        /// it.
        /// </summary>
        private FileStream m_csFileStream;
        private string m_strFilePath;
        private bool m_blnPause = false;

        /// <summary>
        /// 102,400 bytes. When a file larger than this is read from offset 0, only its last
        /// INITIAL_READ bytes are loaded, so the text may start part-way through a line.
        /// </summary>
        public static int INITIAL_READ = 1024 * 100;	// max initial chunk to read - initial is last 100k
        /// <summary>
        /// Byte offset up to which the file has been shown; the next read starts here, and a shrink
        /// below it triggers a full reload.
        /// </summary>
        private long m_intLastFileSize = 0;

        /// <summary>
        /// Search text shared by FindText, FindBarText and Find; an empty value makes Find do
        /// nothing.
        /// </summary>
        private string m_strFindText = "";
        private RichTextBoxFinds m_rtfFindOptions = RichTextBoxFinds.None;
        /// <summary>
        /// Character index of the last match; FindNext resumes one past it.
        /// </summary>
        private int m_intLastFindIndex = 0;
        
        public TailFileView() {
            InitializeComponent();

            // Each new view starts with the stored default options.
            SetSettings();

            rtxFileContents.KeyDown += new KeyEventHandler(rtxFileContents_KeyDown);
            rtxFileContents.MouseDown += new MouseEventHandler(rtxFileContents_MouseDown);
        }

        protected override void Dispose(bool disposing) {
            // Releases the file stream and watcher before the designer's components are disposed.
            Close();
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public string FilePath {
            get {
                return m_strFilePath;
            }
            set {
                // Assigning the same path does nothing. A new path closes the old stream and
                // watcher and resets the offset to 0, so OpenFile reads the new file from its
                // start, or its last 100 KB.
                if (m_strFilePath != value) {
                    Close();
                    m_strFilePath = value;
                    m_intLastFileSize = 0;
                    OpenFile();
                }
            }
        }
        /// <summary>
        /// Only FileChanged consults this flag; the timer path reads regardless of it.
        /// </summary>
        public bool Pause {
            get {
                return m_blnPause;
            }
            set {
                if (m_blnPause != value) {
                    m_blnPause = value;
                }
            }
        }

        public bool ScrollOnChange { get; set; }
        public bool WordWrap {
            get {
                return rtxFileContents.WordWrap;
            }
            set {
                rtxFileContents.WordWrap = value;
                // With wrapping on, only the vertical bar is forced; with wrapping off, both bars
                // can appear.
                if (value) {
                    rtxFileContents.ScrollBars = RichTextBoxScrollBars.ForcedVertical;
                } else {
                    rtxFileContents.ScrollBars = RichTextBoxScrollBars.Both;
                }
            }
        }

        public Font TextFont {
            get {
                return rtxFileContents.Font;
            }
            set {
                rtxFileContents.Font = value;
            }
        }

        public Color TextBackColor {
            get {
                return rtxFileContents.BackColor;
            }
            set {
                rtxFileContents.BackColor = value;
            }
        }

        public Color TextForeColor {
            get {
                return rtxFileContents.ForeColor;
            }
            set {
                rtxFileContents.ForeColor = value;
            }
        }

        /// <summary>
        /// Callable repeatedly, since both helpers null-check. Exceptions are swallowed so Dispose
        /// and a path change always carry on.
        /// </summary>
        public void Close() {
            if (DotTailForm.AppLog.IsDebugEnabled) {
                DotTailForm.AppLog.Debug(MethodInfo.GetCurrentMethod().Name);
            }
            try {
                CloseReader();
                CloseWatcher();
            } catch {}
        }

        public void FindText() {
            using (SearchForm dlg = new SearchForm()) {
                dlg.SearchString = m_strFindText;
                DialogResult drsp = dlg.ShowDialog(this);
                // A cancelled dialog or an empty string keeps the previous search; a new one
                // starts from the top.
                if ((drsp == DialogResult.OK) && (dlg.SearchString != "")) {
                    m_strFindText = dlg.SearchString;
                    m_rtfFindOptions = dlg.FindOptions;
                    Find(0);
                }
            }
        }

        public void FindNext() {
            // Before any search, m_intLastFindIndex is 0, so this starts at 1. Without search text
            // Find returns at once.
            Find(m_intLastFindIndex + 1);
        }

        public void CopyText() {
            rtxFileContents.Copy();
        }

        public void AddHilighter(Hilighter h) {
            // When a file is being followed and ApplyToExisting is off, existing text is left
            // alone. Only lines read later get the colours, through ReadText's loop over enabled
            // hilighters.
            if (h.ApplyToExisting || m_fsWatcher == null) {
                HilightText(h, 0);
            }
        }

        public void RemoveHilighter(Hilighter h) {
            // paints what the rule coloured in the view's own colours
            Hilighter hClear = new Hilighter();
            hClear.Expression = h.Expression;
            hClear.IgnoreCase = h.IgnoreCase;
            hClear.ExpressionType = h.ExpressionType;
            hClear.HilightType = h.HilightType;
            hClear.TextColor = rtxFileContents.ForeColor;
            hClear.BackColor = rtxFileContents.BackColor;
            HilightText(hClear, 0);
        }

        public void HilighterChanged(Hilighter h) {
            // Paints h's matches back to plain colours, then reapplies it under AddHilighter's
            // condition.
            RemoveHilighter(h);
            AddHilighter(h);
        }

        /// <summary>
        /// Only the first match from position 0 decides. It is selected, and its fore colour is
        /// compared by ARGB when h has a non-Transparent TextColor; otherwise its back colour is
        /// compared. No match or any exception gives false.
        /// </summary>
        public bool HasHilighter(Hilighter h) {
            int intCurPos = rtxFileContents.SelectionStart;
            int intCurLen = rtxFileContents.SelectionLength;

            try {
                HilighterMatch hm = h.GetNextMatch(rtxFileContents.Text, 0);
                if (hm != null) {
                    rtxFileContents.Select(hm.Index, hm.Length);
                    if (h.TextColor != Color.Transparent ? rtxFileContents.SelectionColor.ToArgb() == h.TextColor.ToArgb() : rtxFileContents.SelectionBackColor.ToArgb() == h.BackColor.ToArgb()) {
                        return true;
                    } else {
                        return false;
                    }
                }

                return false;
            } catch {
                return false;
            } finally {
                // In finally, so the caller's selection comes back on every return path, including
                // exceptions.
                rtxFileContents.SelectionStart = intCurPos;
                rtxFileContents.SelectionLength = intCurLen;
            }
        }

        private void Find(int start) {
            try {
                if (m_strFindText != "") {
                    int intFindIndex = rtxFileContents.Find(m_strFindText, start, m_rtfFindOptions);

                    // A hit is selected, given a LightBlue background and scrolled into view. That
                    // background is left on the text after the search moves on.
                    if (intFindIndex > -1) {
                        m_intLastFindIndex = intFindIndex;
                        rtxFileContents.SelectionStart = intFindIndex;
                        rtxFileContents.SelectionLength = m_strFindText.Length;
                        rtxFileContents.SelectionBackColor = Color.LightBlue;
                        rtxFileContents.ScrollToCaret();
                    } else {
                        // From a later start the user may restart at 0. The recursive call starts
                        // at 0, so it ends with either a match or "not found".
                        if (start > 0) {
                            DialogResult drsp = MessageBox.Show(rtxFileContents.Parent.FindForm(), "Text reached end without match, restart from top?", "Find Text", MessageBoxButtons.OKCancel);
                            if (drsp == DialogResult.OK) {
                                Find(0);
                            }
                        } else {
                            MessageBox.Show(rtxFileContents.Parent.FindForm(), "Text not found in file", "Find Text");
                        }
                    }
                }
            } catch (Exception e) {
                // Failures from Find or the message boxes are only logged.
                if (DotTailForm.AppLog.IsErrorEnabled) {
                    DotTailForm.AppLog.Error(e.ToString());
                }
            }
        }
            

        /// <summary>
        /// Lets FileChanged re-invoke itself on the control's thread.
        /// </summary>
        delegate void FileCallback(string fileName);
        private void FileChanged(string fileName) {
            // Watcher events arrive off the UI thread. Invoke runs this method again on the UI
            // thread and waits for it, and pause is checked on both passes. A change skipped while
            // paused leaves the offset alone, so the first read after resuming takes in everything
            // appended meanwhile.
            if (!m_blnPause) {
                if (rtxFileContents.InvokeRequired) {
                    FileCallback callBack = new FileCallback(FileChanged);
                    rtxFileContents.Invoke(callBack, fileName);
                } else {
                    ReadText(false);
                    if (ScrollOnChange) {
                        ScrollToBottom();
                    }
                }
            }
        }
        private void ScrollToBottom() {
            // Putting the caret after the last character and scrolling to it shows the end of the
            // file.
            rtxFileContents.SelectionStart = rtxFileContents.Text.Length;
            rtxFileContents.ScrollToCaret();
        }

        private void SetSettings() {
            ScrollOnChange = Properties.Settings.Default.AutoScroll;
            // The WordWrap setter also picks the scroll bars.
            WordWrap = Properties.Settings.Default.WordWrap;
            TextFont = Properties.Settings.Default.Font;
            TextBackColor = Properties.Settings.Default.BackColor;
            TextForeColor = Properties.Settings.Default.ForeColor;
        }

        private void OpenFile() {
            // The reader is opened first so the initial text is shown before the watcher can raise
            // changes.
            OpenReader();
            OpenWatcher();
        }

        /// <summary>
        /// Does nothing when a stream is already open. On failure the error is shown and the stream
        /// stays null, so later ReadText calls return at once.
        /// </summary>
        private void OpenReader() {
            if (m_csFileStream == null) {
                try {
                    CloseReader();
                    if (DotTailForm.AppLog.IsInfoEnabled) {
                        DotTailForm.AppLog.Info("Opening file " + m_strFilePath);
                    }
                    m_csFileStream = new FileStream(m_strFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                    ReadText(true);
                } catch (Exception e) {
                    MessageBox.Show(rtxFileContents.Parent.FindForm(), e.Message);
                }
            }
        }

        /// <summary>
        /// Safe to call with nothing open; the stream is nulled so OpenReader can open again.
        /// </summary>
        private void CloseReader() {
            if (DotTailForm.AppLog.IsInfoEnabled) {
                DotTailForm.AppLog.Info("Closing file " + m_strFilePath);
            }
            if (m_csFileStream != null) {
                m_csFileStream.Dispose();
                m_csFileStream = null;
            }
        }

        private void OpenWatcher() {
            if (m_fsWatcher == null) {
                try {
                    CloseWatcher();
                    if (DotTailForm.AppLog.IsInfoEnabled) {
                        DotTailForm.AppLog.Info("Starting watcher for file " + m_strFilePath);
                    }

                    // Watches the containing directory with the file name as filter. Only Changed
                    // is handled; a shrinking file is detected by ReadText's length check.
                    m_fsWatcher = new FileSystemWatcher(Path.GetDirectoryName(m_strFilePath), Path.GetFileName(m_strFilePath));

                    // Add event handlers.
                    m_fsWatcher.Changed += new FileSystemEventHandler(OnChanged);

                    // Begin watching.
                    m_fsWatcher.EnableRaisingEvents = true;
                } catch (Exception e) {
                    MessageBox.Show(rtxFileContents.Parent.FindForm(), e.Message);
                }
            }
        }

        /// <summary>
        /// Raised on a watcher thread; FileChanged handles the switch to the UI thread.
        /// </summary>
        private void OnChanged(object source, FileSystemEventArgs e) {
            if (DotTailForm.AppLog.IsDebugEnabled) {
                DotTailForm.AppLog.Debug("File changed: " + e.FullPath);
            }
            FileChanged(e.FullPath);
        }

        private void CloseWatcher() {
            if (m_fsWatcher != null) {
                if (DotTailForm.AppLog.IsInfoEnabled) {
                    DotTailForm.AppLog.Info("Closing watcher for file " + m_strFilePath);
                }
                // Disposing stops further events; the field is nulled so OpenWatcher and
                // AddHilighter see nothing being watched.
                m_fsWatcher.Dispose();
                m_fsWatcher = null;
            }
        }

        private void ReadText(bool clear) {
            if (DotTailForm.AppLog.IsDebugEnabled) {
                DotTailForm.AppLog.Debug("Reading file: " + m_strFilePath);
            }

            long lgReadStart = 0;	// stream position the read starts at
            int intBytesToRead;	// bytes to read in int instead of long

            try {
                if (m_csFileStream == null) {
                    return;	// possible if file deleted but watcher still triggers change event
                }
                // Held around the seek, read and offset update so the stream position and
                // m_intLastFileSize change together.
                lock (m_csFileStream) {
                    try {
                        // A file shorter than the shown offset has been truncated or replaced, so
                        // the view is cleared and read afresh from 0.
                        if (m_intLastFileSize > m_csFileStream.Length) {
                            m_intLastFileSize = 0;
                            clear = true;
                        }

                        long lgFullFileSize = m_csFileStream.Length;
                        long lgBytesToRead = lgFullFileSize - m_intLastFileSize;
                        // New bytes since the last read. E.g. the offset is 300,000 and the file
                        // is 300,500, so 500 bytes are read.
                        intBytesToRead = (int)lgBytesToRead;

                        byte [] bteFileBytes;

                        // Only on a first or reset read. E.g. a 300,000-byte file gets a
                        // 102,400-byte buffer and an offset of 197,600, so bytes 197,600 to
                        // 299,999 are shown.
                        if ((m_intLastFileSize == 0) && (intBytesToRead > INITIAL_READ)) {
                            bteFileBytes = new byte[INITIAL_READ];
                            m_intLastFileSize = lgFullFileSize - INITIAL_READ;
                        } else {
                            bteFileBytes = new byte[intBytesToRead];
                        }

                        lgReadStart = m_intLastFileSize;

                        m_csFileStream.Seek(lgReadStart, SeekOrigin.Begin);
                        m_csFileStream.Read(bteFileBytes, 0, bteFileBytes.Length);

                        if (clear) {
                            rtxFileContents.Text = "";
                        }
                        
                        // Taken before appending, so hilighters recolour from the old last line
                        // onward and do not recolour text already shown.
                        int intStartLine = rtxFileContents.GetLineFromCharIndex(rtxFileContents.TextLength);
                        // Each chunk is decoded as UTF-8 on its own.
                        rtxFileContents.AppendText(UTF8Encoding.UTF8.GetString(bteFileBytes));

                        // hilight the lines added
                        foreach (Hilighter h in Properties.Settings.Default.Hilighters.Values) {
                            if (h.Enabled) {
                                HilightText(h, intStartLine);
                            }
                        }

                        // Advanced by the buffer length, e.g. 197,600 + 102,400 = 300,000 after
                        // the first read above.
                        m_intLastFileSize = lgReadStart+bteFileBytes.Length;
                    } finally {
                        if (m_csFileStream != null) {
                            // Leaves the stream positioned at the new offset, even if the read
                            // failed.
                            m_csFileStream.Seek(m_intLastFileSize, SeekOrigin.Begin);
                        }
                    }
                }
            } catch (Exception e) {
                // Any read failure shows the message and closes both stream and watcher, so the
                // view stops following the file until its path is set again.
                MessageBox.Show(this, "Problem reading file " + e.Message);
                CloseReader();
                CloseWatcher();
            }
        }
        private void HilightText(Hilighter h, int startLine) {
            // The user's caret and selection are saved before recolouring and put back afterwards.
            int intCurPos = rtxFileContents.SelectionStart;
            int intCurLen = rtxFileContents.SelectionLength;
            h.Apply(rtxFileContents, startLine);
            rtxFileContents.SelectionStart = intCurPos;
            rtxFileContents.SelectionLength = intCurLen;
        }

        private void rtxFileContents_KeyDown(object sender, KeyEventArgs e) {
            if (e.Control && e.KeyCode == Keys.C) {
                CopyText();
                // Copies through CopyText and suppresses the key so the box does not handle it
                // again.
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// On each right-click the old menu is disposed and a new one is built. Hilighter items are
        /// checked through HasHilighter; Pause, Auto Scroll and Word Wrap start unchecked and show
        /// a mark only after being clicked on that menu instance.
        /// </summary>
        private void rtxFileContents_MouseDown(object sender, MouseEventArgs e) {
            if (e.Button == System.Windows.Forms.MouseButtons.Right) {
                if (rtxFileContents.ContextMenu != null) {
                    rtxFileContents.ContextMenu.Dispose();
                }
                ContextMenu cm = new ContextMenu();
                cm.MenuItems.Add(new MenuItem("Copy", new EventHandler(OnEditCopyClick), Shortcut.CtrlC));
                cm.MenuItems.Add(new MenuItem("-"));
                foreach (Hilighter h in Properties.Settings.Default.Hilighters.Values) {
                    MenuItem mi = new MenuItem(h.Name, new EventHandler(OnHilighterClick));
                    mi.Checked = HasHilighter(h);
                    mi.RadioCheck = false;
                    cm.MenuItems.Add(mi);
                }
                cm.MenuItems.Add(new MenuItem("-"));
                cm.MenuItems.Add(new MenuItem("Find", new EventHandler(OnEditFindClick)));
                cm.MenuItems.Add(new MenuItem("Find Next", new EventHandler(OnEditFindNextClick), Shortcut.F3));
                cm.MenuItems.Add(new MenuItem("-"));
                cm.MenuItems.Add(new MenuItem("Pause", new EventHandler(OnOptionsPauseClick)));
                cm.MenuItems.Add(new MenuItem("Auto Scroll", new EventHandler(OnOptionsAutoScrollClick)));
                cm.MenuItems.Add(new MenuItem("Word Wrap", new EventHandler(OnOptionsWordWrapClick)));
                cm.MenuItems.Add(new MenuItem("-"));
                cm.MenuItems.Add(new MenuItem("Font", new EventHandler(OnOptionsFontClick)));
                cm.MenuItems.Add(new MenuItem("Background Color", new EventHandler(OnOptionsBackColorClick)));
                cm.MenuItems.Add(new MenuItem("Foreground Color", new EventHandler(OnOptionsForeColorClick)));
                rtxFileContents.ContextMenu = cm;
            }
        }
        private void OnEditCopyClick(object sender, EventArgs e) {
            rtxFileContents.Copy();
        }
        private void OnHilighterClick(object sender, EventArgs e) {
            MenuItem mi = sender as MenuItem;
            if (mi != null) {
                // The item text is the hilighter's name, which is the key into the collection.
                Hilighter h = Properties.Settings.Default.Hilighters[mi.Text];
                mi.Checked = !mi.Checked;
                if (mi.Checked) {
                    AddHilighter(h);
                } else {
                    RemoveHilighter(h);
                }
            }
        }
        private void OnEditFindClick(object sender, EventArgs e) {
            FindText();
        }
        private void OnEditFindNextClick(object sender, EventArgs e) {
            FindNext();
        }
        private void OnOptionsPauseClick(object sender, EventArgs e) {
            // Changes only this view. The main form's check mark catches up the next time
            // UpdateOptionsMenu runs.
            Pause = !Pause;
            MenuItem mi = sender as MenuItem;
            if (mi != null) {
                mi.Checked = Pause;
            }
        }
        private void OnOptionsAutoScrollClick(object sender, EventArgs e) {
            ScrollOnChange = !ScrollOnChange;
            MenuItem mi = sender as MenuItem;
            if (mi != null) {
                mi.Checked = ScrollOnChange;
            }
        }
        private void OnOptionsWordWrapClick(object sender, EventArgs e) {
            WordWrap = !WordWrap;
            MenuItem mi = sender as MenuItem;
            if (mi != null) {
                mi.Checked = WordWrap;
            }
        }
        /// <summary>
        /// Changes only this view. The main form's captions are refreshed by UpdateOptionsMenu,
        /// e.g. on a tab switch.
        /// </summary>
        private void OnOptionsFontClick(object sender, EventArgs e) {
            using (FontDialog dlg = new FontDialog()) {
                dlg.Font = TextFont;
                if (dlg.ShowDialog() == DialogResult.OK) {
                    TextFont = dlg.Font;
                }
            }
        }
        private void OnOptionsBackColorClick(object sender, EventArgs e) {
            using (ColorDialog dlg = new ColorDialog()) {
                dlg.Color = TextBackColor;
                if (dlg.ShowDialog() == DialogResult.OK) {
                    TextBackColor = dlg.Color;
                }
            }
        }
        private void OnOptionsForeColorClick(object sender, EventArgs e) {
            using (ColorDialog dlg = new ColorDialog()) {
                dlg.Color = TextForeColor;
                if (dlg.ShowDialog() == DialogResult.OK) {
                    TextForeColor = dlg.Color;
                }
            }
        }

        private void btnFindNext_Click(object sender, EventArgs e) {
            FindBarText();
        }
        private void FindBarText() {
            // New text starts a search from the top; unchanged text moves to the next match. Both
            // use the options from the last search dialog.
            if (txtFind.Text != m_strFindText) {
                m_strFindText = txtFind.Text;
                Find(0);
            } else {
                FindNext();
            }
        }
        private void txtFind_KeyPress(object sender, KeyPressEventArgs e) {
            // Enter searches, and is marked handled so the text box does not process it further.
            if (e.KeyChar == '\r') {
                FindBarText();
                e.Handled = true;
            }
        }

        private void txtFind_KeyDown(object sender, KeyEventArgs e) {
            // Escape clears the find bar, hides its panel and gives focus back to the text.
            if (e.KeyCode == Keys.Escape) {
                txtFind.Text = "";
                panel1.Visible = false;
                rtxFileContents.Focus();
            }
        }

        private void tmrReadText_Tick(object sender, EventArgs e) {
            if (m_csFileStream != null) {
                // Checks for any length difference, so both growth and truncation are picked up.
                // The timer is off during the read so a slow read or an error dialog cannot start
                // another tick's read, and it is turned back on afterwards.
                if (m_csFileStream.Length != m_intLastFileSize) {
                    tmrReadText.Enabled = false;
                    ReadText(false);
                    if (ScrollOnChange) {
                        ScrollToBottom();
                    }
                    tmrReadText.Enabled = true;
                }
            }
        }
    }
}
