namespace VideoSecurityWindows.Forms
{
    partial class LoginForm
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginForm));
            EmailTextBox = new TextBox();
            EmailLabel = new Label();
            PasswordTextBox = new TextBox();
            PasswordLabel = new Label();
            LoginButton = new Button();
            CloseButton = new Button();
            VersionLabel = new Label();
            LogoPictureBox = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)LogoPictureBox).BeginInit();
            SuspendLayout();
            // 
            // EmailTextBox
            // 
            EmailTextBox.Location = new Point(60, 238);
            EmailTextBox.Name = "EmailTextBox";
            EmailTextBox.Size = new Size(231, 23);
            EmailTextBox.TabIndex = 0;
            // 
            // EmailLabel
            // 
            EmailLabel.AutoSize = true;
            EmailLabel.Location = new Point(60, 220);
            EmailLabel.Name = "EmailLabel";
            EmailLabel.Size = new Size(52, 15);
            EmailLabel.TabIndex = 1;
            EmailLabel.Text = "И-Мэйл";
            // 
            // PasswordTextBox
            // 
            PasswordTextBox.Location = new Point(60, 282);
            PasswordTextBox.Name = "PasswordTextBox";
            PasswordTextBox.PasswordChar = '*';
            PasswordTextBox.Size = new Size(231, 23);
            PasswordTextBox.TabIndex = 2;
            // 
            // PasswordLabel
            // 
            PasswordLabel.AutoSize = true;
            PasswordLabel.Location = new Point(60, 264);
            PasswordLabel.Name = "PasswordLabel";
            PasswordLabel.Size = new Size(49, 15);
            PasswordLabel.TabIndex = 3;
            PasswordLabel.Text = "Нууц үг";
            // 
            // LoginButton
            // 
            LoginButton.Location = new Point(60, 311);
            LoginButton.Name = "LoginButton";
            LoginButton.Size = new Size(231, 23);
            LoginButton.TabIndex = 4;
            LoginButton.Text = "Нэвтрэх";
            LoginButton.UseVisualStyleBackColor = true;
            LoginButton.Click += LoginButton_Click;
            // 
            // CloseButton
            // 
            CloseButton.Location = new Point(60, 340);
            CloseButton.Name = "CloseButton";
            CloseButton.Size = new Size(231, 23);
            CloseButton.TabIndex = 5;
            CloseButton.Text = "Хаах";
            CloseButton.UseVisualStyleBackColor = true;
            CloseButton.Click += CloseButton_Click;
            // 
            // VersionLabel
            // 
            VersionLabel.AutoSize = true;
            VersionLabel.Location = new Point(12, 413);
            VersionLabel.Name = "VersionLabel";
            VersionLabel.Size = new Size(73, 15);
            VersionLabel.TabIndex = 7;
            VersionLabel.Text = "VersionLabel";
            // 
            // LogoPictureBox
            // 
            LogoPictureBox.Image = Properties.Resources.zennolorlogo;
            LogoPictureBox.Location = new Point(60, 68);
            LogoPictureBox.Name = "LogoPictureBox";
            LogoPictureBox.Size = new Size(231, 149);
            LogoPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            LogoPictureBox.TabIndex = 8;
            LogoPictureBox.TabStop = false;
            // 
            // LoginForm
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Window;
            // The caption before the client size: Mono takes a caption that appears later on a form
            // without a control box out of its client area.
            Text = "Нэвтрэх";
            ClientSize = new Size(348, 437);
            ControlBox = false;
            Controls.Add(LogoPictureBox);
            Controls.Add(VersionLabel);
            Controls.Add(CloseButton);
            Controls.Add(LoginButton);
            Controls.Add(PasswordLabel);
            Controls.Add(PasswordTextBox);
            Controls.Add(EmailLabel);
            Controls.Add(EmailTextBox);
            Font = new Font("Segoe UI", 9F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            Name = "LoginForm";
            StartPosition = FormStartPosition.CenterScreen;
            Load += LoginForm_Load;
            ((System.ComponentModel.ISupportInitialize)LogoPictureBox).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private TextBox EmailTextBox;
        private Label EmailLabel;
        private TextBox PasswordTextBox;
        private Label PasswordLabel;
        private Button LoginButton;
        private Button CloseButton;
        private Label VersionLabel;
        private PictureBox LogoPictureBox;
    }
}
