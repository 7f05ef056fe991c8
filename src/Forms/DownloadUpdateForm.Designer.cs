namespace VideoSecurityWindows.Forms
{
    partial class DownloadUpdateForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DownloadUpdateForm));
            DownloadProgressBar = new ProgressBar();
            DownloadLabel = new Label();
            StatusLabel = new Label();
            SuspendLayout();
            // 
            // DownloadProgressBar
            // 
            DownloadProgressBar.Location = new Point(12, 39);
            DownloadProgressBar.Name = "DownloadProgressBar";
            DownloadProgressBar.Size = new Size(378, 23);
            DownloadProgressBar.TabIndex = 0;
            // 
            // DownloadLabel
            // 
            DownloadLabel.AutoSize = true;
            DownloadLabel.Location = new Point(12, 21);
            DownloadLabel.Name = "DownloadLabel";
            DownloadLabel.Size = new Size(89, 15);
            DownloadLabel.TabIndex = 1;
            DownloadLabel.Text = "DownloadLabel";
            // 
            // StatusLabel
            // 
            StatusLabel.AutoSize = true;
            StatusLabel.Location = new Point(12, 65);
            StatusLabel.Name = "StatusLabel";
            StatusLabel.Size = new Size(67, 15);
            StatusLabel.TabIndex = 2;
            StatusLabel.Text = "StatusLabel";
            // 
            // DownloadUpdateForm
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            // The caption before the client size: Mono takes a caption that appears later on a form
            // without a control box out of its client area.
            Text = "Шинэчлэл";
            ClientSize = new Size(402, 97);
            ControlBox = false;
            Controls.Add(StatusLabel);
            Controls.Add(DownloadLabel);
            Controls.Add(DownloadProgressBar);
            Font = new Font("Segoe UI", 9F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "DownloadUpdateForm";
            StartPosition = FormStartPosition.CenterScreen;
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private ProgressBar DownloadProgressBar;
        private Label DownloadLabel;
        private Label StatusLabel;
    }
}
