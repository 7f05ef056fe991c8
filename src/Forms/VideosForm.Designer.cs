namespace VideoSecurityWindows.Forms
{
    partial class VideosForm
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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VideosForm));
            VideosListView = new ListView();
            VideosImageList = new ImageList(components);
            SuspendLayout();
            // 
            // VideosListView
            // 
            VideosListView.Dock = DockStyle.Fill;
            VideosListView.LargeImageList = VideosImageList;
            VideosListView.Location = new Point(0, 0);
            VideosListView.MultiSelect = false;
            VideosListView.Name = "VideosListView";
            VideosListView.Size = new Size(800, 450);
            VideosListView.TabIndex = 0;
            VideosListView.UseCompatibleStateImageBehavior = false;
            VideosListView.ItemActivate += VideosListView_ItemActivate;
            // 
            // VideosImageList
            // 
            VideosImageList.ColorDepth = ColorDepth.Depth32Bit;
            VideosImageList.ImageSize = new Size(160, 120);
            VideosImageList.TransparentColor = Color.Transparent;
            // 
            // VideosForm
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(800, 450);
            Controls.Add(VideosListView);
            Font = new Font("Segoe UI", 9F);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "VideosForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Кинонууд";
            FormClosed += VideosForm_FormClosed;
            Load += VideosForm_Load;
            ResumeLayout(false);
        }

        #endregion

        private ListView VideosListView;
        private ImageList VideosImageList;
    }
}
