using System;

namespace UniversalUpdater
{
    partial class UpdaterForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdaterForm));
            this.DownloadProgress = new System.Windows.Forms.ProgressBar();
            this.cancelDownload = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // DownloadProgress
            // 
            this.DownloadProgress.Location = new System.Drawing.Point(7, 6);
            this.DownloadProgress.Name = "DownloadProgress";
            this.DownloadProgress.Size = new System.Drawing.Size(222, 25);
            this.DownloadProgress.TabIndex = 0;
            // 
            // cancelDownload
            // 
            this.cancelDownload.Location = new System.Drawing.Point(235, 5);
            this.cancelDownload.Name = "cancelDownload";
            this.cancelDownload.Size = new System.Drawing.Size(76, 27);
            this.cancelDownload.TabIndex = 1;
            this.cancelDownload.Text = "Cancel";
            this.cancelDownload.UseVisualStyleBackColor = true;
            this.cancelDownload.Click += new System.EventHandler(this.cancelDownload_Click);
            // 
            // UpdaterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(316, 40);
            this.ControlBox = false;
            this.Controls.Add(this.cancelDownload);
            this.Controls.Add(this.DownloadProgress);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "UpdaterForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "0%";
            this.ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.Button cancelDownload;
        public System.Windows.Forms.ProgressBar DownloadProgress;
    }
}
