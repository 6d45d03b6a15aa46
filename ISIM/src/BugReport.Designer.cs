namespace ISIM
{
    partial class BugReport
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BugReport));
            this.BugReportBotQuestion = new System.Windows.Forms.Label();
            this.BugReportContinue = new System.Windows.Forms.Button();
            this.BugReportMessageBox = new System.Windows.Forms.TextBox();
            this.BugReportBack = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.ReportBug = new System.Windows.Forms.Button();
            this.SuggestImprove = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // BugReportBotQuestion
            // 
            this.BugReportBotQuestion.Location = new System.Drawing.Point(138, 5);
            this.BugReportBotQuestion.Name = "BugReportBotQuestion";
            this.BugReportBotQuestion.Size = new System.Drawing.Size(276, 55);
            this.BugReportBotQuestion.TabIndex = 0;
            this.BugReportBotQuestion.Text = "I'm sorry if anything works bad.\r\nI'll ask you for a few questions.\r\nAfter it I'll follow it to my developer. Which will fix it :)";
            // 
            // BugReportContinue
            // 
            this.BugReportContinue.Enabled = false;
            this.BugReportContinue.Location = new System.Drawing.Point(56, 166);
            this.BugReportContinue.Name = "BugReportContinue";
            this.BugReportContinue.Size = new System.Drawing.Size(75, 23);
            this.BugReportContinue.TabIndex = 1;
            this.BugReportContinue.Text = "Continue";
            this.BugReportContinue.UseVisualStyleBackColor = true;
            this.BugReportContinue.Visible = false;
            this.BugReportContinue.Click += new System.EventHandler(this.BugReportContinue_Click);
            // 
            // BugReportMessageBox
            // 
            this.BugReportMessageBox.AcceptsReturn = true;
            this.BugReportMessageBox.AcceptsTab = true;
            this.BugReportMessageBox.Location = new System.Drawing.Point(141, 63);
            this.BugReportMessageBox.Multiline = true;
            this.BugReportMessageBox.Name = "BugReportMessageBox";
            this.BugReportMessageBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.BugReportMessageBox.Size = new System.Drawing.Size(273, 126);
            this.BugReportMessageBox.TabIndex = 2;
            this.BugReportMessageBox.Visible = false;
            this.BugReportMessageBox.TextChanged += new System.EventHandler(this.BugReportMessageBox_TextChanged);
            // 
            // BugReportBack
            // 
            this.BugReportBack.Enabled = false;
            this.BugReportBack.Location = new System.Drawing.Point(3, 166);
            this.BugReportBack.Name = "BugReportBack";
            this.BugReportBack.Size = new System.Drawing.Size(44, 23);
            this.BugReportBack.TabIndex = 3;
            this.BugReportBack.Text = "Back";
            this.BugReportBack.UseVisualStyleBackColor = true;
            this.BugReportBack.Visible = false;
            this.BugReportBack.Click += new System.EventHandler(this.BugReportBack_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(131, 160);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            // 
            // ReportBug
            // 
            this.ReportBug.Location = new System.Drawing.Point(311, 63);
            this.ReportBug.Name = "ReportBug";
            this.ReportBug.Size = new System.Drawing.Size(99, 23);
            this.ReportBug.TabIndex = 5;
            this.ReportBug.Text = "Report BUG";
            this.ReportBug.UseVisualStyleBackColor = true;
            this.ReportBug.Click += new System.EventHandler(this.ReportBug_Click);
            // 
            // SuggestImprove
            // 
            this.SuggestImprove.Location = new System.Drawing.Point(141, 63);
            this.SuggestImprove.Name = "SuggestImprove";
            this.SuggestImprove.Size = new System.Drawing.Size(125, 23);
            this.SuggestImprove.TabIndex = 6;
            this.SuggestImprove.Text = "Suggest IMPROVE";
            this.SuggestImprove.UseVisualStyleBackColor = true;
            this.SuggestImprove.Click += new System.EventHandler(this.SuggestImprove_Click);
            // 
            // BugReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(422, 196);
            this.Controls.Add(this.SuggestImprove);
            this.Controls.Add(this.ReportBug);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.BugReportBack);
            this.Controls.Add(this.BugReportMessageBox);
            this.Controls.Add(this.BugReportContinue);
            this.Controls.Add(this.BugReportBotQuestion);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BugReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Bug report";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label BugReportBotQuestion;
        private System.Windows.Forms.Button BugReportContinue;
        private System.Windows.Forms.TextBox BugReportMessageBox;
        private System.Windows.Forms.Button BugReportBack;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button ReportBug;
        private System.Windows.Forms.Button SuggestImprove;
    }
}
