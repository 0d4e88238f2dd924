namespace MaskData
{
    partial class mdMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Drawing.Font myFont;
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mdMain));
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.btnMainApply = new System.Windows.Forms.Button();
            this.grpbxMainSettings = new System.Windows.Forms.GroupBox();
            this.grpbxSettings = new System.Windows.Forms.GroupBox();
            this.btnUnselectAll = new System.Windows.Forms.Button();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.chkbxSSN = new System.Windows.Forms.CheckBox();
            this.chkbxBA = new System.Windows.Forms.CheckBox();
            this.chkbxCC = new System.Windows.Forms.CheckBox();
            this.chkbxWellsFargo = new System.Windows.Forms.CheckBox();
            this.chkbxText = new System.Windows.Forms.CheckBox();
            this.chkbxWord = new System.Windows.Forms.CheckBox();
            this.chkbxExcel = new System.Windows.Forms.CheckBox();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutMaskDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.grpbxMainSettings.SuspendLayout();
            this.grpbxSettings.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.btnMainApply);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.grpbxMainSettings);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(581, 181);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.LeftToolStripPanelVisible = false;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.RightToolStripPanelVisible = false;
            this.toolStripContainer1.Size = new System.Drawing.Size(581, 181);
            this.toolStripContainer1.BottomToolStripPanelVisible = false;
            this.toolStripContainer1.TabIndex = 1;
            this.toolStripContainer1.Text = "toolStripContainer1";
            this.toolStripContainer1.TopToolStripPanelVisible = false;
            // 
            // btnMainApply
            // 
            this.btnMainApply.Location = new System.Drawing.Point(236, 148);
            this.btnMainApply.Name = "btnMainApply";
            this.btnMainApply.Size = new System.Drawing.Size(75, 23);
            this.btnMainApply.TabIndex = 8;
            this.btnMainApply.Text = "Apply";
            this.btnMainApply.UseVisualStyleBackColor = true;
            this.btnMainApply.Click += new System.EventHandler(this.btnMainApply_Click);
            // 
            // grpbxMainSettings
            // 
            this.grpbxMainSettings.Controls.Add(this.grpbxSettings);
            this.grpbxMainSettings.Controls.Add(this.chkbxText);
            this.grpbxMainSettings.Controls.Add(this.chkbxWord);
            this.grpbxMainSettings.Controls.Add(this.chkbxExcel);
            this.grpbxMainSettings.Location = new System.Drawing.Point(12, 27);
            this.grpbxMainSettings.Name = "grpbxMainSettings";
            this.grpbxMainSettings.Size = new System.Drawing.Size(557, 115);
            this.grpbxMainSettings.TabIndex = 7;
            this.grpbxMainSettings.TabStop = false;
            this.grpbxMainSettings.Text = "Application Settings";
            // 
            // grpbxSettings
            // 
            this.grpbxSettings.Controls.Add(this.btnUnselectAll);
            this.grpbxSettings.Controls.Add(this.btnSelectAll);
            this.grpbxSettings.Controls.Add(this.chkbxSSN);
            this.grpbxSettings.Controls.Add(this.chkbxBA);
            this.grpbxSettings.Controls.Add(this.chkbxCC);
            this.grpbxSettings.Controls.Add(this.chkbxWellsFargo);
            this.grpbxSettings.Location = new System.Drawing.Point(200, 0);
            this.grpbxSettings.Name = "grpbxSettings";
            this.grpbxSettings.Size = new System.Drawing.Size(357, 115);
            this.grpbxSettings.TabIndex = 12;
            this.grpbxSettings.TabStop = false;
            this.grpbxSettings.Text = "Data Types";
            // 
            // btnUnselectAll
            // 
            this.btnUnselectAll.Location = new System.Drawing.Point(276, 43);
            this.btnUnselectAll.Name = "btnUnselectAll";
            this.btnUnselectAll.Size = new System.Drawing.Size(75, 23);
            this.btnUnselectAll.TabIndex = 13;
            this.btnUnselectAll.Text = "Unselect All";
            this.btnUnselectAll.UseVisualStyleBackColor = true;
            this.btnUnselectAll.Click += new System.EventHandler(this.btnUnselectAll_Click);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Location = new System.Drawing.Point(276, 13);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(75, 23);
            this.btnSelectAll.TabIndex = 12;
            this.btnSelectAll.Text = "Select All";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // chkbxSSN
            // 
            this.chkbxSSN.AutoSize = true;
            this.chkbxSSN.Location = new System.Drawing.Point(6, 19);
            this.chkbxSSN.Name = "chkbxSSN";
            this.chkbxSSN.Size = new System.Drawing.Size(136, 17);
            this.chkbxSSN.TabIndex = 8;
            this.chkbxSSN.Text = "Social Security Number";
            this.chkbxSSN.UseVisualStyleBackColor = true;
            // 
            // chkbxBA
            // 
            this.chkbxBA.AutoSize = true;
            this.chkbxBA.Location = new System.Drawing.Point(6, 88);
            this.chkbxBA.Name = "chkbxBA";
            this.chkbxBA.Size = new System.Drawing.Size(193, 17);
            this.chkbxBA.TabIndex = 11;
            this.chkbxBA.Text = "Bank of America - Account Number";
            this.chkbxBA.UseVisualStyleBackColor = true;
            // 
            // chkbxCC
            // 
            this.chkbxCC.AutoSize = true;
            this.chkbxCC.Location = new System.Drawing.Point(6, 42);
            this.chkbxCC.Name = "chkbxCC";
            this.chkbxCC.Size = new System.Drawing.Size(118, 17);
            this.chkbxCC.TabIndex = 9;
            this.chkbxCC.Text = "Credit Card Number";
            this.chkbxCC.UseVisualStyleBackColor = true;
            // 
            // chkbxWellsFargo
            // 
            this.chkbxWellsFargo.AutoSize = true;
            this.chkbxWellsFargo.Location = new System.Drawing.Point(6, 65);
            this.chkbxWellsFargo.Name = "chkbxWellsFargo";
            this.chkbxWellsFargo.Size = new System.Drawing.Size(171, 17);
            this.chkbxWellsFargo.TabIndex = 10;
            this.chkbxWellsFargo.Text = "Wells Fargo - Account Number";
            this.chkbxWellsFargo.UseVisualStyleBackColor = true;
            // 
            // chkbxText
            // 
            this.chkbxText.AutoSize = true;
            this.chkbxText.Location = new System.Drawing.Point(6, 65);
            this.chkbxText.Name = "chkbxText";
            this.chkbxText.Size = new System.Drawing.Size(146, 17);
            this.chkbxText.TabIndex = 7;
            this.chkbxText.Text = "Enable Text (.txt) Support";
            this.chkbxText.UseVisualStyleBackColor = true;
            this.chkbxText.CheckedChanged += new System.EventHandler(this.chkbxText_CheckedChanged);
            // 
            // chkbxWord
            // 
            this.chkbxWord.AutoSize = true;
            this.chkbxWord.Location = new System.Drawing.Point(6, 42);
            this.chkbxWord.Name = "chkbxWord";
            this.chkbxWord.Size = new System.Drawing.Size(190, 17);
            this.chkbxWord.TabIndex = 7;
            this.chkbxWord.Text = "Enable Word (.doc, .docx) Support";
            this.chkbxWord.UseVisualStyleBackColor = true;
            this.chkbxWord.CheckedChanged += new System.EventHandler(this.chkbxWord_CheckedChanged);
            // 
            // chkbxExcel
            // 
            this.chkbxExcel.AutoSize = true;
            this.chkbxExcel.Location = new System.Drawing.Point(6, 19);
            this.chkbxExcel.Name = "chkbxExcel";
            this.chkbxExcel.Size = new System.Drawing.Size(178, 17);
            this.chkbxExcel.TabIndex = 7;
            this.chkbxExcel.Text = "Enable Excel (.xls, .xlsx) Support";
            this.chkbxExcel.UseVisualStyleBackColor = true;
            this.chkbxExcel.CheckedChanged += new System.EventHandler(this.chkbxExcel_CheckedChanged);
            // 
            // folderBrowserDialog1
            // 
            this.folderBrowserDialog1.RootFolder = System.Environment.SpecialFolder.MyComputer;
            this.folderBrowserDialog1.SelectedPath = "C:\\Documents and Settings\\sampleuser\\My Documents";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem3,
            this.exitToolStrip});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.ShortcutKeyDisplayString = "Ctrl+F";
            this.toolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.toolStripMenuItem1.Size = new System.Drawing.Size(35, 20);
            this.toolStripMenuItem1.Text = "File";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem});
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.ShortcutKeyDisplayString = "Ctrl+O";
            this.toolStripMenuItem3.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.toolStripMenuItem3.Size = new System.Drawing.Size(151, 22);
            this.toolStripMenuItem3.Text = "Open";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+F";
            this.fileToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.fileToolStripMenuItem.Text = "File";
            this.fileToolStripMenuItem.Click += new System.EventHandler(this.fileToolStripMenuItem_Click);
            // 
            // exitToolStrip
            // 
            this.exitToolStrip.Name = "exitToolStrip";
            this.exitToolStrip.Size = new System.Drawing.Size(151, 22);
            this.exitToolStrip.Text = "Exit";
            this.exitToolStrip.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.helpToolStripMenuItem1});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.menuStrip1.Size = new System.Drawing.Size(581, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // helpToolStripMenuItem1
            // 
            this.helpToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutMaskDataToolStripMenuItem});
            this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
            this.helpToolStripMenuItem1.Size = new System.Drawing.Size(40, 20);
            this.helpToolStripMenuItem1.Text = "Help";
            // 
            // aboutMaskDataToolStripMenuItem
            // 
            this.aboutMaskDataToolStripMenuItem.Name = "aboutMaskDataToolStripMenuItem";
            this.aboutMaskDataToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.aboutMaskDataToolStripMenuItem.Text = "About Mask Data";
            this.aboutMaskDataToolStripMenuItem.Click += new System.EventHandler(this.aboutMaskDataToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // mdMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(581, 181);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.toolStripContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "mdMain";
            this.Text = "Mask Data";
            this.Load += new System.EventHandler(this.mdMain_Load);
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.grpbxMainSettings.ResumeLayout(false);
            this.grpbxMainSettings.PerformLayout();
            this.grpbxSettings.ResumeLayout(false);
            this.grpbxSettings.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStrip;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem aboutMaskDataToolStripMenuItem;
        private System.Windows.Forms.GroupBox grpbxMainSettings;
        private System.Windows.Forms.Button btnMainApply;
        public System.Windows.Forms.CheckBox chkbxExcel;
        public System.Windows.Forms.CheckBox chkbxBA;
        public System.Windows.Forms.CheckBox chkbxWellsFargo;
        public System.Windows.Forms.CheckBox chkbxText;
        public System.Windows.Forms.CheckBox chkbxCC;
        public System.Windows.Forms.CheckBox chkbxSSN;
        public System.Windows.Forms.CheckBox chkbxWord;
        private System.Windows.Forms.GroupBox grpbxSettings;
        private System.Windows.Forms.Button btnUnselectAll;
        private System.Windows.Forms.Button btnSelectAll;

    }
}
