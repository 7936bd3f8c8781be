namespace VXBatch
{
    partial class FormBatch
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBatch));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelMessage = new System.Windows.Forms.Label();
            this.listBoxFiles = new System.Windows.Forms.ListBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripProgressBarPerFile = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabelFileCounter = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelFileName = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelRunningProcess = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelElapsedTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelEtimatedTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.checkBoxFinalizeScan = new System.Windows.Forms.CheckBox();
            this.checkBoxSaveSessionFile = new System.Windows.Forms.CheckBox();
            this.checkBoxSaveSTL = new System.Windows.Forms.CheckBox();
            this.buttonStart = new System.Windows.Forms.Button();
            this.buttonCancle = new System.Windows.Forms.Button();
            this.checkBoxTopMost = new System.Windows.Forms.CheckBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.textBoxSepChar = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBoxClusterFiles = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelMessage);
            this.groupBox1.Controls.Add(this.listBoxFiles);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1461, 356);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Files";
            this.groupBox1.UseWaitCursor = true;
            // 
            // labelMessage
            // 
            this.labelMessage.AutoSize = true;
            this.labelMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMessage.ForeColor = System.Drawing.Color.RoyalBlue;
            this.labelMessage.Location = new System.Drawing.Point(235, 149);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(791, 46);
            this.labelMessage.TabIndex = 1;
            this.labelMessage.Text = "Drag an Drop Files from Windows Explorer!";
            this.labelMessage.UseWaitCursor = true;
            // 
            // listBoxFiles
            // 
            this.listBoxFiles.AllowDrop = true;
            this.listBoxFiles.FormattingEnabled = true;
            this.listBoxFiles.ItemHeight = 20;
            this.listBoxFiles.Location = new System.Drawing.Point(6, 25);
            this.listBoxFiles.Name = "listBoxFiles";
            this.listBoxFiles.Size = new System.Drawing.Size(1449, 304);
            this.listBoxFiles.TabIndex = 0;
            this.listBoxFiles.UseWaitCursor = true;
            this.listBoxFiles.DragDrop += new System.Windows.Forms.DragEventHandler(this.FormBatch_DragDrop);
            this.listBoxFiles.DragOver += new System.Windows.Forms.DragEventHandler(this.FormBatch_DragOver);
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripProgressBar,
            this.toolStripProgressBarPerFile,
            this.toolStripStatusLabelFileCounter,
            this.toolStripStatusLabelFileName,
            this.toolStripStatusLabelRunningProcess,
            this.toolStripStatusLabelElapsedTime,
            this.toolStripStatusLabelEtimatedTime});
            this.statusStrip1.Location = new System.Drawing.Point(0, 525);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1485, 32);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            this.statusStrip1.UseWaitCursor = true;
            // 
            // toolStripProgressBar
            // 
            this.toolStripProgressBar.AutoSize = false;
            this.toolStripProgressBar.Name = "toolStripProgressBar";
            this.toolStripProgressBar.Size = new System.Drawing.Size(500, 24);
            // 
            // toolStripProgressBarPerFile
            // 
            this.toolStripProgressBarPerFile.Name = "toolStripProgressBarPerFile";
            this.toolStripProgressBarPerFile.Size = new System.Drawing.Size(200, 24);
            // 
            // toolStripStatusLabelFileCounter
            // 
            this.toolStripStatusLabelFileCounter.Name = "toolStripStatusLabelFileCounter";
            this.toolStripStatusLabelFileCounter.Size = new System.Drawing.Size(0, 25);
            // 
            // toolStripStatusLabelFileName
            // 
            this.toolStripStatusLabelFileName.Name = "toolStripStatusLabelFileName";
            this.toolStripStatusLabelFileName.Size = new System.Drawing.Size(0, 25);
            // 
            // toolStripStatusLabelRunningProcess
            // 
            this.toolStripStatusLabelRunningProcess.Name = "toolStripStatusLabelRunningProcess";
            this.toolStripStatusLabelRunningProcess.Size = new System.Drawing.Size(0, 25);
            // 
            // toolStripStatusLabelElapsedTime
            // 
            this.toolStripStatusLabelElapsedTime.Name = "toolStripStatusLabelElapsedTime";
            this.toolStripStatusLabelElapsedTime.Size = new System.Drawing.Size(0, 25);
            // 
            // toolStripStatusLabelEtimatedTime
            // 
            this.toolStripStatusLabelEtimatedTime.Name = "toolStripStatusLabelEtimatedTime";
            this.toolStripStatusLabelEtimatedTime.Size = new System.Drawing.Size(0, 25);
            // 
            // checkBoxFinalizeScan
            // 
            this.checkBoxFinalizeScan.AutoSize = true;
            this.checkBoxFinalizeScan.Checked = true;
            this.checkBoxFinalizeScan.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxFinalizeScan.Location = new System.Drawing.Point(18, 398);
            this.checkBoxFinalizeScan.Name = "checkBoxFinalizeScan";
            this.checkBoxFinalizeScan.Size = new System.Drawing.Size(126, 24);
            this.checkBoxFinalizeScan.TabIndex = 3;
            this.checkBoxFinalizeScan.Text = "FinalizeScan";
            this.checkBoxFinalizeScan.UseVisualStyleBackColor = true;
            this.checkBoxFinalizeScan.UseWaitCursor = true;
            this.checkBoxFinalizeScan.CheckedChanged += new System.EventHandler(this.checkBoxFinalizeScan_CheckedChanged);
            // 
            // checkBoxSaveSessionFile
            // 
            this.checkBoxSaveSessionFile.AutoSize = true;
            this.checkBoxSaveSessionFile.Checked = true;
            this.checkBoxSaveSessionFile.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSaveSessionFile.Location = new System.Drawing.Point(178, 398);
            this.checkBoxSaveSessionFile.Name = "checkBoxSaveSessionFile";
            this.checkBoxSaveSessionFile.Size = new System.Drawing.Size(132, 24);
            this.checkBoxSaveSessionFile.TabIndex = 5;
            this.checkBoxSaveSessionFile.Text = "Save Session";
            this.checkBoxSaveSessionFile.UseVisualStyleBackColor = true;
            this.checkBoxSaveSessionFile.UseWaitCursor = true;
            this.checkBoxSaveSessionFile.CheckedChanged += new System.EventHandler(this.checkBoxSaveSessionFile_CheckedChanged);
            // 
            // checkBoxSaveSTL
            // 
            this.checkBoxSaveSTL.AutoSize = true;
            this.checkBoxSaveSTL.Checked = true;
            this.checkBoxSaveSTL.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSaveSTL.Location = new System.Drawing.Point(351, 398);
            this.checkBoxSaveSTL.Name = "checkBoxSaveSTL";
            this.checkBoxSaveSTL.Size = new System.Drawing.Size(133, 24);
            this.checkBoxSaveSTL.TabIndex = 6;
            this.checkBoxSaveSTL.Text = "Save STL File";
            this.checkBoxSaveSTL.UseVisualStyleBackColor = true;
            this.checkBoxSaveSTL.UseWaitCursor = true;
            this.checkBoxSaveSTL.CheckedChanged += new System.EventHandler(this.checkBoxSaveSTL_CheckedChanged);
            // 
            // buttonStart
            // 
            this.buttonStart.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonStart.Location = new System.Drawing.Point(18, 459);
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.Size = new System.Drawing.Size(101, 38);
            this.buttonStart.TabIndex = 8;
            this.buttonStart.Text = "START";
            this.buttonStart.UseVisualStyleBackColor = true;
            this.buttonStart.UseWaitCursor = true;
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            // 
            // buttonCancle
            // 
            this.buttonCancle.Location = new System.Drawing.Point(125, 459);
            this.buttonCancle.Name = "buttonCancle";
            this.buttonCancle.Size = new System.Drawing.Size(97, 38);
            this.buttonCancle.TabIndex = 9;
            this.buttonCancle.Text = "CANCEL";
            this.buttonCancle.UseVisualStyleBackColor = true;
            this.buttonCancle.UseWaitCursor = true;
            this.buttonCancle.Click += new System.EventHandler(this.buttonCancle_Click);
            // 
            // checkBoxTopMost
            // 
            this.checkBoxTopMost.AutoSize = true;
            this.checkBoxTopMost.Checked = true;
            this.checkBoxTopMost.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxTopMost.Location = new System.Drawing.Point(351, 473);
            this.checkBoxTopMost.Name = "checkBoxTopMost";
            this.checkBoxTopMost.Size = new System.Drawing.Size(180, 24);
            this.checkBoxTopMost.TabIndex = 10;
            this.checkBoxTopMost.Text = "Window Stay on Top";
            this.checkBoxTopMost.UseMnemonic = false;
            this.checkBoxTopMost.UseVisualStyleBackColor = true;
            this.checkBoxTopMost.UseWaitCursor = true;
            this.checkBoxTopMost.CheckedChanged += new System.EventHandler(this.checkBoxTopMost_CheckedChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.InitialImage")));
            this.pictureBox1.Location = new System.Drawing.Point(1220, 467);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(253, 47);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 11;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.UseWaitCursor = true;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // buttonHelp
            // 
            this.buttonHelp.Location = new System.Drawing.Point(228, 459);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(104, 38);
            this.buttonHelp.TabIndex = 12;
            this.buttonHelp.Text = "HELP";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.UseWaitCursor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.textBoxSepChar);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.checkBoxClusterFiles);
            this.groupBox2.Location = new System.Drawing.Point(550, 374);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(184, 140);
            this.groupBox2.TabIndex = 13;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Cluster Files in Folder";
            this.groupBox2.UseWaitCursor = true;
            // 
            // textBoxSepChar
            // 
            this.textBoxSepChar.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxSepChar.Location = new System.Drawing.Point(98, 93);
            this.textBoxSepChar.MaxLength = 1;
            this.textBoxSepChar.Name = "textBoxSepChar";
            this.textBoxSepChar.Size = new System.Drawing.Size(28, 35);
            this.textBoxSepChar.TabIndex = 2;
            this.textBoxSepChar.Text = "-";
            this.textBoxSepChar.UseWaitCursor = true;
            this.textBoxSepChar.TextChanged += new System.EventHandler(this.textBoxSepChar_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 99);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "Seperator";
            this.label1.UseWaitCursor = true;
            // 
            // checkBoxClusterFiles
            // 
            this.checkBoxClusterFiles.AutoSize = true;
            this.checkBoxClusterFiles.Location = new System.Drawing.Point(16, 36);
            this.checkBoxClusterFiles.Name = "checkBoxClusterFiles";
            this.checkBoxClusterFiles.Size = new System.Drawing.Size(122, 24);
            this.checkBoxClusterFiles.TabIndex = 0;
            this.checkBoxClusterFiles.Text = "Cluster Files";
            this.checkBoxClusterFiles.UseVisualStyleBackColor = true;
            this.checkBoxClusterFiles.UseWaitCursor = true;
            this.checkBoxClusterFiles.CheckedChanged += new System.EventHandler(this.checkBoxClusterFiles_CheckedChanged);
            // 
            // FormBatch
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1485, 557);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.checkBoxTopMost);
            this.Controls.Add(this.buttonCancle);
            this.Controls.Add(this.buttonStart);
            this.Controls.Add(this.checkBoxSaveSTL);
            this.Controls.Add(this.checkBoxSaveSessionFile);
            this.Controls.Add(this.checkBoxFinalizeScan);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormBatch";
            this.Text = "VX Batch";
            this.UseWaitCursor = true;
            this.Load += new System.EventHandler(this.FormBatch_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.FormBatch_DragDrop);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.FormBatch_DragOver);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ListBox listBoxFiles;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar;
        private System.Windows.Forms.CheckBox checkBoxFinalizeScan;
        private System.Windows.Forms.CheckBox checkBoxSaveSessionFile;
        private System.Windows.Forms.CheckBox checkBoxSaveSTL;
        private System.Windows.Forms.Button buttonStart;
        private System.Windows.Forms.Button buttonCancle;
        private System.Windows.Forms.CheckBox checkBoxTopMost;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelFileCounter;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelFileName;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelRunningProcess;
        private System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelElapsedTime;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelEtimatedTime;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBarPerFile;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox textBoxSepChar;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkBoxClusterFiles;
    }
}
