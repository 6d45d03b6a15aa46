namespace ISIM {
    partial class VideoRenderForm {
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
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VideoRenderForm));
            this.showHideVideo = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // showHideVideo
            // 
            this.showHideVideo.Image = ((System.Drawing.Image)(resources.GetObject("showHideVideo.Image")));
            this.showHideVideo.Location = new System.Drawing.Point(305, 264);
            this.showHideVideo.Name = "showHideVideo";
            this.showHideVideo.Size = new System.Drawing.Size(25, 25);
            this.showHideVideo.TabIndex = 0;
            this.showHideVideo.UseVisualStyleBackColor = true;
            this.showHideVideo.Click += new System.EventHandler(this.showHideVideo_Click);
            // 
            // VideoRenderForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(330, 289);
            this.Controls.Add(this.showHideVideo);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "VideoRenderForm";
            this.Text = "Video render form";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VideoRenderForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.VideoRenderForm_FormClosed);
            this.Load += new System.EventHandler(this.VideoRenderForm_Load);
            this.Resize += new System.EventHandler(this.VideoRenderForm_Resize);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button showHideVideo;
    }
}
