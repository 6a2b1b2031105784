namespace css_Compressor
{
    partial class MainForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.lblPath = new System.Windows.Forms.Label();
            this.tbPath = new System.Windows.Forms.TextBox();
            this.btnSelectPath = new System.Windows.Forms.Button();
            this.chbBakFiles = new System.Windows.Forms.CheckBox();
            this.chbGetSubDir = new System.Windows.Forms.CheckBox();
            this.radioFromFile = new System.Windows.Forms.RadioButton();
            this.lblCompType = new System.Windows.Forms.Label();
            this.radioFromTxt = new System.Windows.Forms.RadioButton();
            this.panelFile = new System.Windows.Forms.Panel();
            this.chbUnSelect = new System.Windows.Forms.CheckBox();
            this.chbSelectAll = new System.Windows.Forms.CheckBox();
            this.listViewFiles = new System.Windows.Forms.ListView();
            this.btnCompress = new System.Windows.Forms.Button();
            this.lblBugs = new System.Windows.Forms.Label();
            this.panelStyle = new System.Windows.Forms.Panel();
            this.radioVertical = new System.Windows.Forms.RadioButton();
            this.radioHorizontal = new System.Windows.Forms.RadioButton();
            this.lblStyle = new System.Windows.Forms.Label();
            this.panelFile.SuspendLayout();
            this.panelStyle.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblPath
            // 
            this.lblPath.AutoSize = true;
            this.lblPath.Location = new System.Drawing.Point(12, 19);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(65, 12);
            this.lblPath.TabIndex = 0;
            this.lblPath.Text = "文件路径：";
            // 
            // tbPath
            // 
            this.tbPath.Location = new System.Drawing.Point(83, 16);
            this.tbPath.Name = "tbPath";
            this.tbPath.Size = new System.Drawing.Size(250, 21);
            this.tbPath.TabIndex = 1;
            // 
            // btnSelectPath
            // 
            this.btnSelectPath.Location = new System.Drawing.Point(342, 15);
            this.btnSelectPath.Name = "btnSelectPath";
            this.btnSelectPath.Size = new System.Drawing.Size(83, 23);
            this.btnSelectPath.TabIndex = 2;
            this.btnSelectPath.Text = "选择目录...";
            this.btnSelectPath.UseVisualStyleBackColor = true;
            this.btnSelectPath.Click += new System.EventHandler(this.btnSelectPath_Click);
            // 
            // chbBakFiles
            // 
            this.chbBakFiles.AutoSize = true;
            this.chbBakFiles.Checked = true;
            this.chbBakFiles.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbBakFiles.Location = new System.Drawing.Point(14, 77);
            this.chbBakFiles.Name = "chbBakFiles";
            this.chbBakFiles.Size = new System.Drawing.Size(72, 16);
            this.chbBakFiles.TabIndex = 7;
            this.chbBakFiles.Text = "备份文件";
            this.chbBakFiles.UseVisualStyleBackColor = true;
            // 
            // chbGetSubDir
            // 
            this.chbGetSubDir.AutoSize = true;
            this.chbGetSubDir.Location = new System.Drawing.Point(92, 77);
            this.chbGetSubDir.Name = "chbGetSubDir";
            this.chbGetSubDir.Size = new System.Drawing.Size(144, 16);
            this.chbGetSubDir.TabIndex = 8;
            this.chbGetSubDir.Text = "解压子目录下所有文件";
            this.chbGetSubDir.UseVisualStyleBackColor = true;
            // 
            // radioFromFile
            // 
            this.radioFromFile.AutoSize = true;
            this.radioFromFile.Checked = true;
            this.radioFromFile.Location = new System.Drawing.Point(83, 47);
            this.radioFromFile.Name = "radioFromFile";
            this.radioFromFile.Size = new System.Drawing.Size(47, 16);
            this.radioFromFile.TabIndex = 11;
            this.radioFromFile.TabStop = true;
            this.radioFromFile.Text = "文件";
            this.radioFromFile.UseVisualStyleBackColor = true;
            this.radioFromFile.CheckedChanged += new System.EventHandler(this.radioFromFile_CheckedChanged);
            // 
            // lblCompType
            // 
            this.lblCompType.AutoSize = true;
            this.lblCompType.Location = new System.Drawing.Point(12, 49);
            this.lblCompType.Name = "lblCompType";
            this.lblCompType.Size = new System.Drawing.Size(65, 12);
            this.lblCompType.TabIndex = 12;
            this.lblCompType.Text = "解压方式：";
            // 
            // radioFromTxt
            // 
            this.radioFromTxt.AutoSize = true;
            this.radioFromTxt.Location = new System.Drawing.Point(136, 47);
            this.radioFromTxt.Name = "radioFromTxt";
            this.radioFromTxt.Size = new System.Drawing.Size(47, 16);
            this.radioFromTxt.TabIndex = 13;
            this.radioFromTxt.Text = "文本";
            this.radioFromTxt.UseVisualStyleBackColor = true;
            this.radioFromTxt.CheckedChanged += new System.EventHandler(this.radioFromTxt_CheckedChanged);
            // 
            // panelFile
            // 
            this.panelFile.Controls.Add(this.chbUnSelect);
            this.panelFile.Controls.Add(this.chbSelectAll);
            this.panelFile.Controls.Add(this.listViewFiles);
            this.panelFile.Location = new System.Drawing.Point(12, 107);
            this.panelFile.Name = "panelFile";
            this.panelFile.Size = new System.Drawing.Size(496, 205);
            this.panelFile.TabIndex = 14;
            // 
            // chbUnSelect
            // 
            this.chbUnSelect.AutoSize = true;
            this.chbUnSelect.Location = new System.Drawing.Point(60, 182);
            this.chbUnSelect.Name = "chbUnSelect";
            this.chbUnSelect.Size = new System.Drawing.Size(48, 16);
            this.chbUnSelect.TabIndex = 13;
            this.chbUnSelect.Text = "反选";
            this.chbUnSelect.UseVisualStyleBackColor = true;
            this.chbUnSelect.CheckedChanged += new System.EventHandler(this.chbUnSelect_CheckedChanged);
            // 
            // chbSelectAll
            // 
            this.chbSelectAll.AutoSize = true;
            this.chbSelectAll.Location = new System.Drawing.Point(6, 182);
            this.chbSelectAll.Name = "chbSelectAll";
            this.chbSelectAll.Size = new System.Drawing.Size(48, 16);
            this.chbSelectAll.TabIndex = 12;
            this.chbSelectAll.Text = "全选";
            this.chbSelectAll.UseVisualStyleBackColor = true;
            this.chbSelectAll.CheckedChanged += new System.EventHandler(this.chbSelectAll_CheckedChanged);
            // 
            // listViewFiles
            // 
            this.listViewFiles.CheckBoxes = true;
            this.listViewFiles.FullRowSelect = true;
            this.listViewFiles.GridLines = true;
            this.listViewFiles.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.listViewFiles.Location = new System.Drawing.Point(4, 3);
            this.listViewFiles.Name = "listViewFiles";
            this.listViewFiles.Size = new System.Drawing.Size(489, 173);
            this.listViewFiles.TabIndex = 11;
            this.listViewFiles.UseCompatibleStateImageBehavior = false;
            this.listViewFiles.View = System.Windows.Forms.View.Details;
            // 
            // btnCompress
            // 
            this.btnCompress.Location = new System.Drawing.Point(434, 15);
            this.btnCompress.Name = "btnCompress";
            this.btnCompress.Size = new System.Drawing.Size(75, 23);
            this.btnCompress.TabIndex = 15;
            this.btnCompress.Text = "开始解压";
            this.btnCompress.UseVisualStyleBackColor = true;
            this.btnCompress.Click += new System.EventHandler(this.btnCompress_Click);
            // 
            // lblBugs
            // 
            this.lblBugs.AutoSize = true;
            this.lblBugs.Location = new System.Drawing.Point(303, 318);
            this.lblBugs.Name = "lblBugs";
            this.lblBugs.Size = new System.Drawing.Size(215, 12);
            this.lblBugs.TabIndex = 16;
            this.lblBugs.Text = "Bug请发送bugs@mail.example，谢谢。";
            // 
            // panelStyle
            // 
            this.panelStyle.Controls.Add(this.radioVertical);
            this.panelStyle.Controls.Add(this.radioHorizontal);
            this.panelStyle.Controls.Add(this.lblStyle);
            this.panelStyle.Location = new System.Drawing.Point(199, 44);
            this.panelStyle.Name = "panelStyle";
            this.panelStyle.Size = new System.Drawing.Size(306, 27);
            this.panelStyle.TabIndex = 17;
            // 
            // radioVertical
            // 
            this.radioVertical.AutoSize = true;
            this.radioVertical.Location = new System.Drawing.Point(103, 3);
            this.radioVertical.Name = "radioVertical";
            this.radioVertical.Size = new System.Drawing.Size(47, 16);
            this.radioVertical.TabIndex = 22;
            this.radioVertical.Text = "纵向";
            this.radioVertical.UseVisualStyleBackColor = true;
            // 
            // radioHorizontal
            // 
            this.radioHorizontal.AutoSize = true;
            this.radioHorizontal.Checked = true;
            this.radioHorizontal.Location = new System.Drawing.Point(50, 3);
            this.radioHorizontal.Name = "radioHorizontal";
            this.radioHorizontal.Size = new System.Drawing.Size(47, 16);
            this.radioHorizontal.TabIndex = 21;
            this.radioHorizontal.TabStop = true;
            this.radioHorizontal.Text = "横向";
            this.radioHorizontal.UseVisualStyleBackColor = true;
            // 
            // lblStyle
            // 
            this.lblStyle.AutoSize = true;
            this.lblStyle.Location = new System.Drawing.Point(3, 5);
            this.lblStyle.Name = "lblStyle";
            this.lblStyle.Size = new System.Drawing.Size(41, 12);
            this.lblStyle.TabIndex = 20;
            this.lblStyle.Text = "风格：";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 336);
            this.Controls.Add(this.panelStyle);
            this.Controls.Add(this.lblBugs);
            this.Controls.Add(this.btnCompress);
            this.Controls.Add(this.panelFile);
            this.Controls.Add(this.radioFromTxt);
            this.Controls.Add(this.lblCompType);
            this.Controls.Add(this.radioFromFile);
            this.Controls.Add(this.chbGetSubDir);
            this.Controls.Add(this.chbBakFiles);
            this.Controls.Add(this.btnSelectPath);
            this.Controls.Add(this.tbPath);
            this.Controls.Add(this.lblPath);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.Main_Load);
            this.panelFile.ResumeLayout(false);
            this.panelFile.PerformLayout();
            this.panelStyle.ResumeLayout(false);
            this.panelStyle.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Label lblPath;
        private System.Windows.Forms.TextBox tbPath;
        private System.Windows.Forms.Button btnSelectPath;
        private System.Windows.Forms.CheckBox chbBakFiles;
        private System.Windows.Forms.CheckBox chbGetSubDir;
        private System.Windows.Forms.RadioButton radioFromFile;
        private System.Windows.Forms.Label lblCompType;
        private System.Windows.Forms.RadioButton radioFromTxt;
        private System.Windows.Forms.Panel panelFile;
        private System.Windows.Forms.CheckBox chbUnSelect;
        private System.Windows.Forms.CheckBox chbSelectAll;
        private System.Windows.Forms.ListView listViewFiles;
        private System.Windows.Forms.Button btnCompress;
        private System.Windows.Forms.Label lblBugs;
        private System.Windows.Forms.Panel panelStyle;
        private System.Windows.Forms.RadioButton radioVertical;
        private System.Windows.Forms.RadioButton radioHorizontal;
        private System.Windows.Forms.Label lblStyle;
    }
}
