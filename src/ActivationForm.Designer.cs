using YouTube_Downloader.Controls;
namespace YouTube_Downloader
{
    partial class ActivationForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Button activateFull;
        private System.Windows.Forms.Button activateTrial;
        private System.Windows.Forms.Button quitBtn;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button buyNowBtn;
        private System.Windows.Forms.Button minimizeactivationfrom;
        private System.Windows.Forms.Button activationclose;
        private YouTube_Downloader.Controls.MyTextBox myTextBox1;
        private YouTube_Downloader.Controls.MyTextBox myTextBox2;
        private YouTube_Downloader.Controls.MyTextBox myTextBox3;
        private YouTube_Downloader.Controls.MyTextBox myTextBox4;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActivationForm));
            this.label2 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.activateFull = new System.Windows.Forms.Button();
            this.activateTrial = new System.Windows.Forms.Button();
            this.quitBtn = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.buyNowBtn = new System.Windows.Forms.Button();
            this.minimizeactivationfrom = new System.Windows.Forms.Button();
            this.activationclose = new System.Windows.Forms.Button();
            this.myTextBox1 = new YouTube_Downloader.Controls.MyTextBox();
            this.myTextBox2 = new YouTube_Downloader.Controls.MyTextBox();
            this.myTextBox3 = new YouTube_Downloader.Controls.MyTextBox();
            this.myTextBox4 = new YouTube_Downloader.Controls.MyTextBox();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(16, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(394, 20);
            this.label2.TabIndex = 1;
            this.label2.Text = "Enter your 16 digits License key to activate the product";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(15, 26);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(113, 31);
            this.textBox1.TabIndex = 2;
            this.textBox1.Visible = false;
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(134, 26);
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(120, 31);
            this.textBox2.TabIndex = 3;
            this.textBox2.Visible = false;
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(260, 26);
            this.textBox3.Multiline = true;
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(138, 31);
            this.textBox3.TabIndex = 5;
            this.textBox3.Visible = false;
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(404, 26);
            this.textBox4.Multiline = true;
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(120, 31);
            this.textBox4.TabIndex = 4;
            this.textBox4.Visible = false;
            // 
            // activateFull
            // 
            this.activateFull.BackColor = System.Drawing.Color.Transparent;
            this.activateFull.BackgroundImage = global::YouTube_Downloader.Properties.Resources.btn_ie_active;
            this.activateFull.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.activateFull.Cursor = System.Windows.Forms.Cursors.Hand;
            this.activateFull.FlatAppearance.BorderSize = 0;
            this.activateFull.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.activateFull.Location = new System.Drawing.Point(118, 130);
            this.activateFull.Name = "activateFull";
            this.activateFull.Size = new System.Drawing.Size(172, 52);
            this.activateFull.TabIndex = 6;
            this.activateFull.UseVisualStyleBackColor = false;
            this.activateFull.Click += new System.EventHandler(this.activateFull_Click);
            // 
            // activateTrial
            // 
            this.activateTrial.BackColor = System.Drawing.Color.Transparent;
            this.activateTrial.BackgroundImage = global::YouTube_Downloader.Properties.Resources.btn_ie_trial_active;
            this.activateTrial.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.activateTrial.FlatAppearance.BorderSize = 0;
            this.activateTrial.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.activateTrial.Location = new System.Drawing.Point(385, 189);
            this.activateTrial.Name = "activateTrial";
            this.activateTrial.Size = new System.Drawing.Size(172, 52);
            this.activateTrial.TabIndex = 7;
            this.activateTrial.UseVisualStyleBackColor = false;
            this.activateTrial.Visible = false;
            this.activateTrial.Click += new System.EventHandler(this.activateTrial_Click);
            // 
            // quitBtn
            // 
            this.quitBtn.BackColor = System.Drawing.Color.Transparent;
            this.quitBtn.BackgroundImage = global::YouTube_Downloader.Properties.Resources.btn_ie_quit_active;
            this.quitBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.quitBtn.FlatAppearance.BorderSize = 0;
            this.quitBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.quitBtn.Location = new System.Drawing.Point(286, 130);
            this.quitBtn.Name = "quitBtn";
            this.quitBtn.Size = new System.Drawing.Size(179, 52);
            this.quitBtn.TabIndex = 8;
            this.quitBtn.UseVisualStyleBackColor = false;
            this.quitBtn.Click += new System.EventHandler(this.quitBtn_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(90, 204);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(144, 20);
            this.label3.TabIndex = 9;
            this.label3.Text = "Don\'t Have a Key ?";
            // 
            // buyNowBtn
            // 
            this.buyNowBtn.BackColor = System.Drawing.Color.Transparent;
            this.buyNowBtn.BackgroundImage = global::YouTube_Downloader.Properties.Resources.notification_buynow;
            this.buyNowBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buyNowBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buyNowBtn.FlatAppearance.BorderSize = 0;
            this.buyNowBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buyNowBtn.ForeColor = System.Drawing.Color.Coral;
            this.buyNowBtn.Location = new System.Drawing.Point(256, 190);
            this.buyNowBtn.Name = "buyNowBtn";
            this.buyNowBtn.Size = new System.Drawing.Size(134, 51);
            this.buyNowBtn.TabIndex = 10;
            this.buyNowBtn.UseVisualStyleBackColor = false;
            this.buyNowBtn.Click += new System.EventHandler(this.buyNowBtn_Click);
            // 
            // minimizeactivationfrom
            // 
            this.minimizeactivationfrom.BackColor = System.Drawing.Color.Transparent;
            this.minimizeactivationfrom.BackgroundImage = global::YouTube_Downloader.Properties.Resources.new_mini_main1;
            this.minimizeactivationfrom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.minimizeactivationfrom.Cursor = System.Windows.Forms.Cursors.Hand;
            this.minimizeactivationfrom.FlatAppearance.BorderSize = 0;
            this.minimizeactivationfrom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.minimizeactivationfrom.Location = new System.Drawing.Point(460, 18);
            this.minimizeactivationfrom.Name = "minimizeactivationfrom";
            this.minimizeactivationfrom.Size = new System.Drawing.Size(42, 23);
            this.minimizeactivationfrom.TabIndex = 13;
            this.minimizeactivationfrom.UseVisualStyleBackColor = false;
            this.minimizeactivationfrom.Click += new System.EventHandler(this.minimizeactivationfrom_Click);
            // 
            // activationclose
            // 
            this.activationclose.BackColor = System.Drawing.Color.Transparent;
            this.activationclose.BackgroundImage = global::YouTube_Downloader.Properties.Resources.notification_close1;
            this.activationclose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.activationclose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.activationclose.FlatAppearance.BorderSize = 0;
            this.activationclose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.activationclose.Location = new System.Drawing.Point(508, 14);
            this.activationclose.Name = "activationclose";
            this.activationclose.Size = new System.Drawing.Size(49, 31);
            this.activationclose.TabIndex = 14;
            this.activationclose.UseVisualStyleBackColor = false;
            this.activationclose.Click += new System.EventHandler(this.activationclose_Click);
            // 
            // myTextBox1
            // 
            this.myTextBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myTextBox1.Location = new System.Drawing.Point(34, 90);
            this.myTextBox1.Name = "myTextBox1";
            this.myTextBox1.Size = new System.Drawing.Size(109, 29);
            this.myTextBox1.TabIndex = 15;
            this.myTextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.myTextBox1.Pasted += new System.EventHandler<YouTube_Downloader.Controls.ClipboardEventArgs>(this.TxtLicense_Pasted);
            this.myTextBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.myTextBox1_KeyPress);
            // 
            // myTextBox2
            // 
            this.myTextBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myTextBox2.Location = new System.Drawing.Point(160, 90);
            this.myTextBox2.Name = "myTextBox2";
            this.myTextBox2.Size = new System.Drawing.Size(109, 29);
            this.myTextBox2.TabIndex = 16;
            this.myTextBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.myTextBox2.Pasted += new System.EventHandler<YouTube_Downloader.Controls.ClipboardEventArgs>(this.TxtLicense_Pasted);
            this.myTextBox2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.myTextBox2_KeyPress);
            // 
            // myTextBox3
            // 
            this.myTextBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myTextBox3.Location = new System.Drawing.Point(284, 90);
            this.myTextBox3.Name = "myTextBox3";
            this.myTextBox3.Size = new System.Drawing.Size(109, 29);
            this.myTextBox3.TabIndex = 17;
            this.myTextBox3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.myTextBox3.Pasted += new System.EventHandler<YouTube_Downloader.Controls.ClipboardEventArgs>(this.TxtLicense_Pasted);
            this.myTextBox3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.myTextBox3_KeyPress);
            // 
            // myTextBox4
            // 
            this.myTextBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myTextBox4.Location = new System.Drawing.Point(410, 90);
            this.myTextBox4.Name = "myTextBox4";
            this.myTextBox4.Size = new System.Drawing.Size(109, 29);
            this.myTextBox4.TabIndex = 18;
            this.myTextBox4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.myTextBox4.Pasted += new System.EventHandler<YouTube_Downloader.Controls.ClipboardEventArgs>(this.TxtLicense_Pasted);
            this.myTextBox4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.myTextBox4_KeyPress);
            // 
            // ActivationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::YouTube_Downloader.Properties.Resources.img_bg;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(564, 253);
            this.Controls.Add(this.myTextBox4);
            this.Controls.Add(this.myTextBox3);
            this.Controls.Add(this.myTextBox2);
            this.Controls.Add(this.myTextBox1);
            this.Controls.Add(this.activationclose);
            this.Controls.Add(this.minimizeactivationfrom);
            this.Controls.Add(this.buyNowBtn);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.quitBtn);
            this.Controls.Add(this.activateTrial);
            this.Controls.Add(this.activateFull);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.textBox4);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ActivationForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ActivationForm";
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ActivationForm_MouseDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
