namespace YouTube_Downloader
{
    partial class mainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button activateMain;
        private System.Windows.Forms.Button minimizeMain;
        private System.Windows.Forms.Button closeMain;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mainForm));
            this.activateMain = new System.Windows.Forms.Button();
            this.minimizeMain = new System.Windows.Forms.Button();
            this.closeMain = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // activateMain
            // 
            this.activateMain.BackColor = System.Drawing.Color.Transparent;
            this.activateMain.BackgroundImage = global::YouTube_Downloader.Properties.Resources.new_activate_main;
            this.activateMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.activateMain.Cursor = System.Windows.Forms.Cursors.Hand;
            this.activateMain.FlatAppearance.BorderSize = 0;
            this.activateMain.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.activateMain.Location = new System.Drawing.Point(264, 200);
            this.activateMain.Name = "activateMain";
            this.activateMain.Size = new System.Drawing.Size(172, 52);
            this.activateMain.TabIndex = 0;
            this.activateMain.UseVisualStyleBackColor = false;
            this.activateMain.Click += new System.EventHandler(this.activateMain_Click);
            // 
            // minimizeMain
            // 
            this.minimizeMain.BackColor = System.Drawing.Color.Transparent;
            this.minimizeMain.BackgroundImage = global::YouTube_Downloader.Properties.Resources.new_mini_main;
            this.minimizeMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.minimizeMain.Cursor = System.Windows.Forms.Cursors.Hand;
            this.minimizeMain.FlatAppearance.BorderSize = 0;
            this.minimizeMain.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.minimizeMain.Location = new System.Drawing.Point(596, 18);
            this.minimizeMain.Name = "minimizeMain";
            this.minimizeMain.Size = new System.Drawing.Size(42, 23);
            this.minimizeMain.TabIndex = 1;
            this.minimizeMain.UseVisualStyleBackColor = false;
            this.minimizeMain.Click += new System.EventHandler(this.minimizeMain_Click);
            // 
            // closeMain
            // 
            this.closeMain.BackColor = System.Drawing.Color.Transparent;
            this.closeMain.BackgroundImage = global::YouTube_Downloader.Properties.Resources.new_close_main;
            this.closeMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.closeMain.Cursor = System.Windows.Forms.Cursors.Hand;
            this.closeMain.FlatAppearance.BorderSize = 0;
            this.closeMain.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.closeMain.Location = new System.Drawing.Point(644, 14);
            this.closeMain.Name = "closeMain";
            this.closeMain.Size = new System.Drawing.Size(49, 31);
            this.closeMain.TabIndex = 2;
            this.closeMain.UseVisualStyleBackColor = false;
            this.closeMain.Click += new System.EventHandler(this.closeMain_Click);
            // 
            // mainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::YouTube_Downloader.Properties.Resources.img_bg;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(700, 450);
            this.Controls.Add(this.closeMain);
            this.Controls.Add(this.minimizeMain);
            this.Controls.Add(this.activateMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "mainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "mainForm";
            this.Load += new System.EventHandler(this.mainForm_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
