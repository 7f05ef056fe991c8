namespace VideoSecurityWindows.Forms
{
    partial class VideoPlayerForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VideoPlayerForm));
            VideoPanel = new Panel();
            SuspendLayout();
            // 
            // VideoPanel
            // 
            VideoPanel.BackColor = Color.Black;
            VideoPanel.Dock = DockStyle.Fill;
            VideoPanel.Location = new Point(0, 0);
            VideoPanel.Name = "VideoPanel";
            VideoPanel.Size = new Size(960, 540);
            VideoPanel.TabIndex = 0;
            // 
            // VideoPlayerForm
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Black;
            ClientSize = new Size(960, 540);
            Controls.Add(VideoPanel);
            Font = new Font("Segoe UI", 9F);
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            Name = "VideoPlayerForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Кино тоглуулагч";
            FormClosed += VideoPlayerForm_FormClosed;
            KeyDown += VideoPlayerForm_KeyDown;
            Load += VideoPlayerForm_Load;
            ResumeLayout(false);
        }

        #endregion

        private Panel VideoPanel;
    }
}
