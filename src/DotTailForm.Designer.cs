namespace Evmevan.DotTail {
    partial class DotTailForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DotTailForm));
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.tabsFileViews = new System.Windows.Forms.TabControl();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.miFileOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.miFileClose = new System.Windows.Forms.ToolStripMenuItem();
            this.miFileRecentFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.miFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.miEditMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.miEditCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.miEditFind = new System.Windows.Forms.ToolStripMenuItem();
            this.miFindNext = new System.Windows.Forms.ToolStripMenuItem();
            this.miOptionsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.miOptionsPause = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.miOptionsAutoScroll = new System.Windows.Forms.ToolStripMenuItem();
            this.miOptionsWordWrap = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.miOptionsFont = new System.Windows.Forms.ToolStripMenuItem();
            this.miOptionsBackColor = new System.Windows.Forms.ToolStripMenuItem();
            this.miOptionsForeColor = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.miOptionsSave = new System.Windows.Forms.ToolStripMenuItem();
            this.miHilighters = new System.Windows.Forms.ToolStripMenuItem();
            this.miHilightersAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.miHilightersEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.placeholderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.miHilightersDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.placeholderToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.miHilightersDeleteAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.miOptionsResetDefaults = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripContainer1.BottomToolStripPanel.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.BottomToolStripPanel
            // 
            this.toolStripContainer1.BottomToolStripPanel.Controls.Add(this.statusStrip1);
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.tabsFileViews);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(430, 303);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(430, 349);
            this.toolStripContainer1.TabIndex = 0;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.menuStrip1);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblStatus});
            this.statusStrip1.Location = new System.Drawing.Point(0, 0);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(430, 22);
            this.statusStrip1.TabIndex = 0;
            // 
            // lblStatus
            // 
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(415, 17);
            this.lblStatus.Spring = true;
            this.lblStatus.Text = "Ready";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabsFileViews
            // 
            this.tabsFileViews.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabsFileViews.Location = new System.Drawing.Point(0, 0);
            this.tabsFileViews.Name = "tabsFileViews";
            this.tabsFileViews.SelectedIndex = 0;
            this.tabsFileViews.ShowToolTips = true;
            this.tabsFileViews.Size = new System.Drawing.Size(430, 303);
            this.tabsFileViews.TabIndex = 0;
            this.tabsFileViews.SelectedIndexChanged += new System.EventHandler(this.tabsFileViews_SelectedIndexChanged);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.miEditMenu,
            this.miOptionsMenu,
            this.miHilighters,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(430, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miFileOpen,
            this.miFileClose,
            this.miFileRecentFiles,
            this.toolStripSeparator2,
            this.miFileExit});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // miFileOpen
            // 
            this.miFileOpen.Name = "miFileOpen";
            this.miFileOpen.Size = new System.Drawing.Size(143, 22);
            this.miFileOpen.Text = "Open...";
            this.miFileOpen.Click += new System.EventHandler(this.miFileOpen_Click);
            // 
            // miFileClose
            // 
            this.miFileClose.Name = "miFileClose";
            this.miFileClose.Size = new System.Drawing.Size(143, 22);
            this.miFileClose.Text = "Close";
            this.miFileClose.Click += new System.EventHandler(this.miFileClose_Click);
            // 
            // miFileRecentFiles
            // 
            this.miFileRecentFiles.Name = "miFileRecentFiles";
            this.miFileRecentFiles.Size = new System.Drawing.Size(143, 22);
            this.miFileRecentFiles.Text = "Recent Files";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(140, 6);
            // 
            // miFileExit
            // 
            this.miFileExit.Name = "miFileExit";
            this.miFileExit.Size = new System.Drawing.Size(143, 22);
            this.miFileExit.Text = "Exit";
            this.miFileExit.Click += new System.EventHandler(this.miFileExit_Click);
            // 
            // miEditMenu
            // 
            this.miEditMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miEditCopy,
            this.toolStripSeparator1,
            this.miEditFind,
            this.miFindNext});
            this.miEditMenu.Name = "miEditMenu";
            this.miEditMenu.Size = new System.Drawing.Size(37, 20);
            this.miEditMenu.Text = "Edit";
            // 
            // miEditCopy
            // 
            this.miEditCopy.Name = "miEditCopy";
            this.miEditCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.miEditCopy.Size = new System.Drawing.Size(155, 22);
            this.miEditCopy.Text = "Copy";
            this.miEditCopy.Click += new System.EventHandler(this.miEditCopy_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(152, 6);
            // 
            // miEditFind
            // 
            this.miEditFind.Name = "miEditFind";
            this.miEditFind.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.miEditFind.Size = new System.Drawing.Size(155, 22);
            this.miEditFind.Text = "Find...";
            this.miEditFind.Click += new System.EventHandler(this.miEditFind_Click);
            // 
            // miFindNext
            // 
            this.miFindNext.Name = "miFindNext";
            this.miFindNext.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F3)));
            this.miFindNext.Size = new System.Drawing.Size(155, 22);
            this.miFindNext.Text = "Find Next";
            this.miFindNext.Click += new System.EventHandler(this.miFindNext_Click);
            // 
            // miOptionsMenu
            // 
            this.miOptionsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miOptionsPause,
            this.toolStripSeparator4,
            this.miOptionsAutoScroll,
            this.miOptionsWordWrap,
            this.toolStripSeparator6,
            this.miOptionsFont,
            this.miOptionsBackColor,
            this.miOptionsForeColor,
            this.toolStripSeparator3,
            this.miOptionsSave,
            this.miOptionsResetDefaults});
            this.miOptionsMenu.Name = "miOptionsMenu";
            this.miOptionsMenu.Size = new System.Drawing.Size(56, 20);
            this.miOptionsMenu.Text = "Options";
            // 
            // miOptionsPause
            // 
            this.miOptionsPause.Name = "miOptionsPause";
            this.miOptionsPause.Size = new System.Drawing.Size(169, 22);
            this.miOptionsPause.Text = "Pause";
            this.miOptionsPause.Click += new System.EventHandler(this.miOptionsPause_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(166, 6);
            // 
            // miOptionsAutoScroll
            // 
            this.miOptionsAutoScroll.Checked = true;
            this.miOptionsAutoScroll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.miOptionsAutoScroll.Name = "miOptionsAutoScroll";
            this.miOptionsAutoScroll.Size = new System.Drawing.Size(169, 22);
            this.miOptionsAutoScroll.Text = "Auto Scroll";
            this.miOptionsAutoScroll.Click += new System.EventHandler(this.miOptionsAutoScroll_Click);
            // 
            // miOptionsWordWrap
            // 
            this.miOptionsWordWrap.Name = "miOptionsWordWrap";
            this.miOptionsWordWrap.Size = new System.Drawing.Size(169, 22);
            this.miOptionsWordWrap.Text = "Word Wrap";
            this.miOptionsWordWrap.Click += new System.EventHandler(this.miOptionsWordWrap_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(166, 6);
            // 
            // miOptionsFont
            // 
            this.miOptionsFont.Name = "miOptionsFont";
            this.miOptionsFont.Size = new System.Drawing.Size(169, 22);
            this.miOptionsFont.Text = "Font";
            this.miOptionsFont.Click += new System.EventHandler(this.miOptionsFont_Click);
            // 
            // miOptionsBackColor
            // 
            this.miOptionsBackColor.Name = "miOptionsBackColor";
            this.miOptionsBackColor.Size = new System.Drawing.Size(169, 22);
            this.miOptionsBackColor.Text = "Background Color";
            this.miOptionsBackColor.Click += new System.EventHandler(this.miOptionsBackColor_Click);
            // 
            // miOptionsForeColor
            // 
            this.miOptionsForeColor.Name = "miOptionsForeColor";
            this.miOptionsForeColor.Size = new System.Drawing.Size(169, 22);
            this.miOptionsForeColor.Text = "Foreground Color";
            this.miOptionsForeColor.Click += new System.EventHandler(this.miOptionsForeColor_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(166, 6);
            // 
            // miOptionsSave
            // 
            this.miOptionsSave.Name = "miOptionsSave";
            this.miOptionsSave.Size = new System.Drawing.Size(169, 22);
            this.miOptionsSave.Text = "Save as Default";
            this.miOptionsSave.Click += new System.EventHandler(this.miOptionsSave_Click);
            // 
            // miHilighters
            // 
            this.miHilighters.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miHilightersAdd,
            this.miHilightersEdit,
            this.miHilightersDelete,
            this.miHilightersDeleteAll,
            this.toolStripSeparator5});
            this.miHilighters.Name = "miHilighters";
            this.miHilighters.Size = new System.Drawing.Size(63, 20);
            this.miHilighters.Text = "Hilighters";
            // 
            // miHilightersAdd
            // 
            this.miHilightersAdd.Name = "miHilightersAdd";
            this.miHilightersAdd.Size = new System.Drawing.Size(130, 22);
            this.miHilightersAdd.Text = "Add";
            this.miHilightersAdd.Click += new System.EventHandler(this.miHilightersAdd_Click);
            // 
            // miHilightersEdit
            // 
            this.miHilightersEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.placeholderToolStripMenuItem});
            this.miHilightersEdit.Name = "miHilightersEdit";
            this.miHilightersEdit.Size = new System.Drawing.Size(130, 22);
            this.miHilightersEdit.Text = "Edit";
            this.miHilightersEdit.DropDownOpening += new System.EventHandler(this.miHilightersEdit_DropDownOpening);
            // 
            // placeholderToolStripMenuItem
            // 
            this.placeholderToolStripMenuItem.Name = "placeholderToolStripMenuItem";
            this.placeholderToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.placeholderToolStripMenuItem.Text = "placeholder";
            // 
            // miHilightersDelete
            // 
            this.miHilightersDelete.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.placeholderToolStripMenuItem1});
            this.miHilightersDelete.Name = "miHilightersDelete";
            this.miHilightersDelete.Size = new System.Drawing.Size(130, 22);
            this.miHilightersDelete.Text = "Delete";
            this.miHilightersDelete.DropDownOpening += new System.EventHandler(this.miHilightersDelete_DropDownOpening);
            // 
            // placeholderToolStripMenuItem1
            // 
            this.placeholderToolStripMenuItem1.Name = "placeholderToolStripMenuItem1";
            this.placeholderToolStripMenuItem1.Size = new System.Drawing.Size(140, 22);
            this.placeholderToolStripMenuItem1.Text = "placeholder";
            // 
            // miHilightersDeleteAll
            // 
            this.miHilightersDeleteAll.Name = "miHilightersDeleteAll";
            this.miHilightersDeleteAll.Size = new System.Drawing.Size(130, 22);
            this.miHilightersDeleteAll.Text = "Delete All";
            this.miHilightersDeleteAll.Click += new System.EventHandler(this.miHilightersDeleteAll_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(127, 6);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // miOptionsResetDefaults
            // 
            this.miOptionsResetDefaults.Name = "miOptionsResetDefaults";
            this.miOptionsResetDefaults.Size = new System.Drawing.Size(169, 22);
            this.miOptionsResetDefaults.Text = "Reset Defaults";
            this.miOptionsResetDefaults.Click += new System.EventHandler(this.miOptionsResetDefaults_Click);
            // 
            // DotTailForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(430, 349);
            this.Controls.Add(this.toolStripContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "DotTailForm";
            this.Text = ".Tail";
            this.Load += new System.EventHandler(this.frmDotTail_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmDotTail_FormClosed);
            this.toolStripContainer1.BottomToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.BottomToolStripPanel.PerformLayout();
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem miFileOpen;
        private System.Windows.Forms.ToolStripMenuItem miFileRecentFiles;
        private System.Windows.Forms.ToolStripMenuItem miFileExit;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel lblStatus;
        private System.Windows.Forms.TabControl tabsFileViews;
        private System.Windows.Forms.ToolStripMenuItem miOptionsMenu;
        private System.Windows.Forms.ToolStripMenuItem miOptionsAutoScroll;
        private System.Windows.Forms.ToolStripMenuItem miEditMenu;
        private System.Windows.Forms.ToolStripMenuItem miEditCopy;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem miEditFind;
        private System.Windows.Forms.ToolStripMenuItem miFindNext;
        private System.Windows.Forms.ToolStripMenuItem miOptionsPause;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem miFileClose;
        private System.Windows.Forms.ToolStripMenuItem miOptionsWordWrap;
        private System.Windows.Forms.ToolStripMenuItem miOptionsFont;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem miOptionsSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem miHilighters;
        private System.Windows.Forms.ToolStripMenuItem miHilightersAdd;
        private System.Windows.Forms.ToolStripMenuItem miHilightersEdit;
        private System.Windows.Forms.ToolStripMenuItem miHilightersDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem placeholderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem placeholderToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem miHilightersDeleteAll;
        private System.Windows.Forms.ToolStripMenuItem miOptionsBackColor;
        private System.Windows.Forms.ToolStripMenuItem miOptionsForeColor;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem miOptionsResetDefaults;
    }
}
