namespace VideoSecurityWindows.Forms
{
    partial class VideoDetailForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VideoDetailForm));
            VideoNameLabel = new Label();
            VideoPictureBox = new PictureBox();
            VideoSizeLabel = new Label();
            PlaySevenMinutesButton = new Button();
            PlayVideoButton = new Button();
            MovieProgressBar = new ProgressBar();
            MovieDownloadedLabel = new Label();
            EscapeLabel = new Label();
            SpaceLabel = new Label();
            WatchCountLabel = new Label();
            DownloadButton = new Button();
            DeleteButton = new Button();
            FullScreenLabel = new Label();
            OnlinePlayButton = new Button();
            OnlineSevenMinutesPlayButton = new Button();
            OnlinePlayDescriptionLabel = new Label();
            VideoPlayerShortcutDescriptionLabel = new Label();
            QRPictureBox = new PictureBox();
            DownloadQRButton = new Button();
            CustomersDataGridView = new DataGridView();
            GetPaidCustomersButton = new Button();
            DownloadCustomersExcelButton = new Button();
            ReloadWatchCountButton = new Button();
            ((System.ComponentModel.ISupportInitialize)VideoPictureBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)QRPictureBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)CustomersDataGridView).BeginInit();
            SuspendLayout();
            // 
            // VideoNameLabel
            // 
            VideoNameLabel.AutoSize = true;
            VideoNameLabel.Font = new Font("Segoe UI", 18F);
            VideoNameLabel.Location = new Point(468, 12);
            VideoNameLabel.Name = "VideoNameLabel";
            VideoNameLabel.Size = new Size(147, 32);
            VideoNameLabel.TabIndex = 0;
            VideoNameLabel.Text = "Video Name";
            // 
            // VideoPictureBox
            // 
            VideoPictureBox.Location = new Point(12, 12);
            VideoPictureBox.Name = "VideoPictureBox";
            VideoPictureBox.Size = new Size(440, 287);
            VideoPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            VideoPictureBox.TabIndex = 1;
            VideoPictureBox.TabStop = false;
            // 
            // VideoSizeLabel
            // 
            VideoSizeLabel.AutoSize = true;
            VideoSizeLabel.Location = new Point(468, 51);
            VideoSizeLabel.Name = "VideoSizeLabel";
            VideoSizeLabel.Size = new Size(46, 15);
            VideoSizeLabel.TabIndex = 2;
            VideoSizeLabel.Text = "100 MB";
            // 
            // PlaySevenMinutesButton
            // 
            PlaySevenMinutesButton.Location = new Point(468, 98);
            PlaySevenMinutesButton.Name = "PlaySevenMinutesButton";
            PlaySevenMinutesButton.Size = new Size(158, 23);
            PlaySevenMinutesButton.TabIndex = 3;
            PlaySevenMinutesButton.Text = "7 минут үзэх";
            PlaySevenMinutesButton.UseVisualStyleBackColor = true;
            PlaySevenMinutesButton.Click += PlaySevenMinutesButton_Click;
            // 
            // PlayVideoButton
            // 
            PlayVideoButton.Location = new Point(637, 98);
            PlayVideoButton.Name = "PlayVideoButton";
            PlayVideoButton.Size = new Size(154, 23);
            PlayVideoButton.TabIndex = 6;
            PlayVideoButton.Text = "Бүтэн үзэх";
            PlayVideoButton.UseVisualStyleBackColor = true;
            PlayVideoButton.Click += PlayMovieButton_Click;
            // 
            // MovieProgressBar
            // 
            MovieProgressBar.Location = new Point(468, 127);
            MovieProgressBar.Name = "MovieProgressBar";
            MovieProgressBar.Size = new Size(323, 23);
            MovieProgressBar.TabIndex = 7;
            // 
            // MovieDownloadedLabel
            // 
            MovieDownloadedLabel.AutoSize = true;
            MovieDownloadedLabel.Location = new Point(468, 153);
            MovieDownloadedLabel.Name = "MovieDownloadedLabel";
            MovieDownloadedLabel.Size = new Size(135, 15);
            MovieDownloadedLabel.TabIndex = 8;
            MovieDownloadedLabel.Text = "Татаж байгаа мэдээлэл";
            // 
            // EscapeLabel
            // 
            EscapeLabel.AutoSize = true;
            EscapeLabel.Location = new Point(468, 254);
            EscapeLabel.Name = "EscapeLabel";
            EscapeLabel.Size = new Size(65, 15);
            EscapeLabel.TabIndex = 9;
            EscapeLabel.Text = "ESC: Гарна";
            // 
            // SpaceLabel
            // 
            SpaceLabel.AutoSize = true;
            SpaceLabel.Location = new Point(468, 269);
            SpaceLabel.Name = "SpaceLabel";
            SpaceLabel.Size = new Size(100, 15);
            SpaceLabel.TabIndex = 10;
            SpaceLabel.Text = "SPACE: Зогсооно";
            // 
            // WatchCountLabel
            // 
            WatchCountLabel.AutoSize = true;
            WatchCountLabel.Location = new Point(468, 172);
            WatchCountLabel.Name = "WatchCountLabel";
            WatchCountLabel.Size = new Size(127, 15);
            WatchCountLabel.TabIndex = 11;
            WatchCountLabel.Text = "Үзэх тоог авж байна...";
            // 
            // DownloadButton
            // 
            DownloadButton.Location = new Point(468, 69);
            DownloadButton.Name = "DownloadButton";
            DownloadButton.Size = new Size(158, 23);
            DownloadButton.TabIndex = 12;
            DownloadButton.Text = "Татах";
            DownloadButton.UseVisualStyleBackColor = true;
            DownloadButton.Click += DownloadButton_Click;
            // 
            // DeleteButton
            // 
            DeleteButton.Location = new Point(637, 69);
            DeleteButton.Name = "DeleteButton";
            DeleteButton.Size = new Size(154, 23);
            DeleteButton.TabIndex = 13;
            DeleteButton.Text = "Устгах";
            DeleteButton.UseVisualStyleBackColor = true;
            DeleteButton.Click += DeleteButton_Click;
            // 
            // FullScreenLabel
            // 
            FullScreenLabel.AutoSize = true;
            FullScreenLabel.Location = new Point(468, 284);
            FullScreenLabel.Name = "FullScreenLabel";
            FullScreenLabel.Size = new Size(111, 15);
            FullScreenLabel.TabIndex = 10;
            FullScreenLabel.Text = "F11: Дэлгэц дүүрэн";
            // 
            // OnlinePlayButton
            // 
            OnlinePlayButton.Location = new Point(637, 215);
            OnlinePlayButton.Name = "OnlinePlayButton";
            OnlinePlayButton.Size = new Size(154, 23);
            OnlinePlayButton.TabIndex = 14;
            OnlinePlayButton.Text = "Бүтэн үзэх";
            OnlinePlayButton.UseVisualStyleBackColor = true;
            OnlinePlayButton.Click += OnlinePlayButton_Click;
            // 
            // OnlineSevenMinutesPlayButton
            // 
            OnlineSevenMinutesPlayButton.Location = new Point(468, 215);
            OnlineSevenMinutesPlayButton.Name = "OnlineSevenMinutesPlayButton";
            OnlineSevenMinutesPlayButton.Size = new Size(158, 23);
            OnlineSevenMinutesPlayButton.TabIndex = 15;
            OnlineSevenMinutesPlayButton.Text = "7 минут үзэх";
            OnlineSevenMinutesPlayButton.UseVisualStyleBackColor = true;
            OnlineSevenMinutesPlayButton.Click += OnlineSevenMinutesPlayButton_Click;
            // 
            // OnlinePlayDescriptionLabel
            // 
            OnlinePlayDescriptionLabel.AutoSize = true;
            OnlinePlayDescriptionLabel.ForeColor = Color.Black;
            OnlinePlayDescriptionLabel.Location = new Point(468, 197);
            OnlinePlayDescriptionLabel.Name = "OnlinePlayDescriptionLabel";
            OnlinePlayDescriptionLabel.Size = new Size(274, 15);
            OnlinePlayDescriptionLabel.TabIndex = 16;
            OnlinePlayDescriptionLabel.Text = "Шууд үзэх. Интернэт хурдан байх шаардлагатай.";
            // 
            // VideoPlayerShortcutDescriptionLabel
            // 
            VideoPlayerShortcutDescriptionLabel.AutoSize = true;
            VideoPlayerShortcutDescriptionLabel.Location = new Point(468, 241);
            VideoPlayerShortcutDescriptionLabel.Name = "VideoPlayerShortcutDescriptionLabel";
            VideoPlayerShortcutDescriptionLabel.Size = new Size(330, 15);
            VideoPlayerShortcutDescriptionLabel.TabIndex = 17;
            VideoPlayerShortcutDescriptionLabel.Text = "Бичлэг тоглуулагчийн гарын товчлол (Keyboard shortcuts)";
            // 
            // QRPictureBox
            // 
            QRPictureBox.Location = new Point(12, 337);
            QRPictureBox.Name = "QRPictureBox";
            QRPictureBox.Size = new Size(280, 280);
            QRPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            QRPictureBox.TabIndex = 1;
            QRPictureBox.TabStop = false;
            // 
            // DownloadQRButton
            // 
            DownloadQRButton.Location = new Point(12, 623);
            DownloadQRButton.Name = "DownloadQRButton";
            DownloadQRButton.Size = new Size(154, 23);
            DownloadQRButton.TabIndex = 14;
            DownloadQRButton.Text = "QR код татах";
            DownloadQRButton.UseVisualStyleBackColor = true;
            DownloadQRButton.Click += DownloadQRButton_Click;
            // 
            // CustomersDataGridView
            // 
            CustomersDataGridView.AllowUserToAddRows = false;
            CustomersDataGridView.AllowUserToDeleteRows = false;
            CustomersDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            CustomersDataGridView.Location = new Point(303, 337);
            CustomersDataGridView.Name = "CustomersDataGridView";
            CustomersDataGridView.ReadOnly = true;
            CustomersDataGridView.Size = new Size(488, 280);
            CustomersDataGridView.TabIndex = 19;
            // 
            // GetPaidCustomersButton
            // 
            GetPaidCustomersButton.Location = new Point(303, 623);
            GetPaidCustomersButton.Name = "GetPaidCustomersButton";
            GetPaidCustomersButton.Size = new Size(154, 23);
            GetPaidCustomersButton.TabIndex = 14;
            GetPaidCustomersButton.Text = "Үзэгчдийг дахин унших";
            GetPaidCustomersButton.UseVisualStyleBackColor = true;
            GetPaidCustomersButton.Click += GetPaidCustomersButton_Click;
            // 
            // DownloadCustomersExcelButton
            // 
            DownloadCustomersExcelButton.Location = new Point(463, 623);
            DownloadCustomersExcelButton.Name = "DownloadCustomersExcelButton";
            DownloadCustomersExcelButton.Size = new Size(154, 23);
            DownloadCustomersExcelButton.TabIndex = 14;
            DownloadCustomersExcelButton.Text = "Excel-ээр татах";
            DownloadCustomersExcelButton.UseVisualStyleBackColor = true;
            DownloadCustomersExcelButton.Click += DownloadCustomersExcelButton_Click;
            // 
            // ReloadWatchCountButton
            // 
            ReloadWatchCountButton.Location = new Point(637, 168);
            ReloadWatchCountButton.Name = "ReloadWatchCountButton";
            ReloadWatchCountButton.Size = new Size(154, 23);
            ReloadWatchCountButton.TabIndex = 20;
            ReloadWatchCountButton.Text = "Үзэх эрх дахин унших";
            ReloadWatchCountButton.UseVisualStyleBackColor = true;
            ReloadWatchCountButton.Click += ReloadWatchCountButton_Click;
            // 
            // VideoDetailForm
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(815, 682);
            Controls.Add(ReloadWatchCountButton);
            Controls.Add(CustomersDataGridView);
            Controls.Add(VideoPlayerShortcutDescriptionLabel);
            Controls.Add(OnlinePlayDescriptionLabel);
            Controls.Add(OnlineSevenMinutesPlayButton);
            Controls.Add(DownloadCustomersExcelButton);
            Controls.Add(GetPaidCustomersButton);
            Controls.Add(DownloadQRButton);
            Controls.Add(OnlinePlayButton);
            Controls.Add(DeleteButton);
            Controls.Add(DownloadButton);
            Controls.Add(WatchCountLabel);
            Controls.Add(FullScreenLabel);
            Controls.Add(SpaceLabel);
            Controls.Add(EscapeLabel);
            Controls.Add(MovieDownloadedLabel);
            Controls.Add(MovieProgressBar);
            Controls.Add(PlayVideoButton);
            Controls.Add(PlaySevenMinutesButton);
            Controls.Add(VideoSizeLabel);
            Controls.Add(QRPictureBox);
            Controls.Add(VideoPictureBox);
            Controls.Add(VideoNameLabel);
            Font = new Font("Segoe UI", 9F);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            Name = "VideoDetailForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Кино";
            FormClosing += VideoDetailForm_FormClosing;
            Load += VideoDetail_Load;
            ((System.ComponentModel.ISupportInitialize)VideoPictureBox).EndInit();
            ((System.ComponentModel.ISupportInitialize)QRPictureBox).EndInit();
            ((System.ComponentModel.ISupportInitialize)CustomersDataGridView).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private Label VideoNameLabel;
        private PictureBox VideoPictureBox;
        private Label VideoSizeLabel;
        private Button PlaySevenMinutesButton;
        private Button PlayVideoButton;
        private ProgressBar MovieProgressBar;
        private Label MovieDownloadedLabel;
        private Label EscapeLabel;
        private Label SpaceLabel;
        private Label WatchCountLabel;
        private Button DownloadButton;
        private Button DeleteButton;
        private Label FullScreenLabel;
        private Button OnlinePlayButton;
        private Button OnlineSevenMinutesPlayButton;
        private Label OnlinePlayDescriptionLabel;
        private Label VideoPlayerShortcutDescriptionLabel;
        private PictureBox QRPictureBox;
        private Button DownloadQRButton;
        private DataGridView CustomersDataGridView;
        private Button GetPaidCustomersButton;
        private Button DownloadCustomersExcelButton;
        private Button ReloadWatchCountButton;
    }
}
