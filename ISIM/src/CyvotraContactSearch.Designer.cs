namespace ISIM {
    partial class CyvotraContactSearch {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CyvotraContactSearch));
            this.cyvotraNameTextBox = new System.Windows.Forms.TextBox();
            this.fullNameTextBox = new System.Windows.Forms.TextBox();
            this.emailTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.contactSearchResultLB = new System.Windows.Forms.ListBox();
            this.search = new System.Windows.Forms.Button();
            this.quickAddButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cyvotraNameTextBox
            // 
            this.cyvotraNameTextBox.Location = new System.Drawing.Point(79, 9);
            this.cyvotraNameTextBox.Name = "cyvotraNameTextBox";
            this.cyvotraNameTextBox.Size = new System.Drawing.Size(149, 20);
            this.cyvotraNameTextBox.TabIndex = 0;
            this.cyvotraNameTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SearchFieldKeyDown);
            // 
            // fullNameTextBox
            // 
            this.fullNameTextBox.Location = new System.Drawing.Point(79, 36);
            this.fullNameTextBox.Name = "fullNameTextBox";
            this.fullNameTextBox.Size = new System.Drawing.Size(149, 20);
            this.fullNameTextBox.TabIndex = 1;
            this.fullNameTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SearchFieldKeyDown);
            // 
            // emailTextBox
            // 
            this.emailTextBox.Location = new System.Drawing.Point(79, 63);
            this.emailTextBox.Name = "emailTextBox";
            this.emailTextBox.Size = new System.Drawing.Size(149, 20);
            this.emailTextBox.TabIndex = 2;
            this.emailTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SearchFieldKeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "CyvotraName";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Celé jméno";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 66);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(36, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "E-Mail";
            // 
            // contactSearchResultLB
            // 
            this.contactSearchResultLB.FormattingEnabled = true;
            this.contactSearchResultLB.Location = new System.Drawing.Point(11, 111);
            this.contactSearchResultLB.Name = "contactSearchResultLB";
            this.contactSearchResultLB.Size = new System.Drawing.Size(217, 160);
            this.contactSearchResultLB.TabIndex = 6;
            this.contactSearchResultLB.DoubleClick += new System.EventHandler(this.contactSearchResultLB_DoubleClick);
            // 
            // search
            // 
            this.search.Location = new System.Drawing.Point(153, 85);
            this.search.Name = "search";
            this.search.Size = new System.Drawing.Size(75, 23);
            this.search.TabIndex = 8;
            this.search.Text = "Vyhledat";
            this.search.UseVisualStyleBackColor = true;
            this.search.Click += new System.EventHandler(this.search_Click);
            // 
            // quickAddButton
            // 
            this.quickAddButton.Location = new System.Drawing.Point(11, 85);
            this.quickAddButton.Name = "quickAddButton";
            this.quickAddButton.Size = new System.Drawing.Size(106, 23);
            this.quickAddButton.TabIndex = 9;
            this.quickAddButton.Text = "Rychlé přidání";
            this.quickAddButton.UseVisualStyleBackColor = true;
            this.quickAddButton.Click += new System.EventHandler(this.quickAddButton_Click);
            // 
            // CyvotraContactSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(237, 276);
            this.Controls.Add(this.quickAddButton);
            this.Controls.Add(this.search);
            this.Controls.Add(this.contactSearchResultLB);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.emailTextBox);
            this.Controls.Add(this.fullNameTextBox);
            this.Controls.Add(this.cyvotraNameTextBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CyvotraContactSearch";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cyvotra contact search";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox cyvotraNameTextBox;
        private System.Windows.Forms.TextBox fullNameTextBox;
        private System.Windows.Forms.TextBox emailTextBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ListBox contactSearchResultLB;
        private System.Windows.Forms.Button search;
        private System.Windows.Forms.Button quickAddButton;
    }
}
