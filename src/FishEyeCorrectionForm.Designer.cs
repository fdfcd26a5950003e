namespace FishEyeProject
{
    partial class FishEyeCorrectionForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FishEyeCorrectionForm));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileMenuOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItemSaveImage = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemSaveInputImage = new System.Windows.Forms.ToolStripMenuItem();
            this.編集ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemOpenVideo = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemImageFormat = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemCameraQuality = new System.Windows.Forms.ToolStripMenuItem();
            this.焦点距離調整ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.補正設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemOutImageSizeChange = new System.Windows.Forms.ToolStripMenuItem();
            this.表示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemInput = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemOutput = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemInOut = new System.Windows.Forms.ToolStripMenuItem();
            this.入力ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemPlay = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemPause = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemStop = new System.Windows.Forms.ToolStripMenuItem();
            this.ヘルプToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainerInputAndOutput = new System.Windows.Forms.SplitContainer();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.videoSourcePlayer1 = new AForge.Controls.VideoSourcePlayer();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.splitContainerImageAndControls = new System.Windows.Forms.SplitContainer();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.radioButtonProcessContinuous = new System.Windows.Forms.RadioButton();
            this.radioButtonProcessOnce = new System.Windows.Forms.RadioButton();
            this.buttonProcess = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.trackBarFOV = new System.Windows.Forms.TrackBar();
            this.textBoxFOV = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.trackBarFocLen = new System.Windows.Forms.TrackBar();
            this.textBoxFocLen = new System.Windows.Forms.TextBox();
            this.checkBoxShowMapping = new System.Windows.Forms.CheckBox();
            this.buttonStop = new System.Windows.Forms.Button();
            this.buttonPause = new System.Windows.Forms.Button();
            this.buttonPlay = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.labelInputInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.labelInputSize = new System.Windows.Forms.ToolStripStatusLabel();
            this.labelOutputSize = new System.Windows.Forms.ToolStripStatusLabel();
            this.labelFPS = new System.Windows.Forms.ToolStripStatusLabel();
            this.labelCoordMapBuild = new System.Windows.Forms.ToolStripStatusLabel();
            this.labelProcessing = new System.Windows.Forms.ToolStripStatusLabel();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerInputAndOutput)).BeginInit();
            this.splitContainerInputAndOutput.Panel1.SuspendLayout();
            this.splitContainerInputAndOutput.Panel2.SuspendLayout();
            this.splitContainerInputAndOutput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerImageAndControls)).BeginInit();
            this.splitContainerImageAndControls.Panel1.SuspendLayout();
            this.splitContainerImageAndControls.Panel2.SuspendLayout();
            this.splitContainerImageAndControls.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarFOV)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarFocLen)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.編集ToolStripMenuItem,
            this.補正設定ToolStripMenuItem,
            this.表示ToolStripMenuItem,
            this.入力ToolStripMenuItem,
            this.ヘルプToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1240, 26);
            this.menuStrip1.TabIndex = 2;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenuOpen,
            this.toolStripSeparator1,
            this.ToolStripMenuItemSaveImage,
            this.ToolStripMenuItemSaveInputImage});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F)));
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(68, 22);
            this.fileToolStripMenuItem.Text = "ファイル";
            // 
            // fileMenuOpen
            // 
            this.fileMenuOpen.Name = "fileMenuOpen";
            this.fileMenuOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.fileMenuOpen.Size = new System.Drawing.Size(228, 22);
            this.fileMenuOpen.Text = "開く";
            this.fileMenuOpen.Click += new System.EventHandler(this.fileMenuOpen_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(225, 6);
            // 
            // ToolStripMenuItemSaveImage
            // 
            this.ToolStripMenuItemSaveImage.Name = "ToolStripMenuItemSaveImage";
            this.ToolStripMenuItemSaveImage.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.ToolStripMenuItemSaveImage.Size = new System.Drawing.Size(228, 22);
            this.ToolStripMenuItemSaveImage.Text = "歪み補正画像保存";
            this.ToolStripMenuItemSaveImage.Click += new System.EventHandler(this.ToolStripMenuItemSaveImage_Click);
            // 
            // ToolStripMenuItemSaveInputImage
            // 
            this.ToolStripMenuItemSaveInputImage.Name = "ToolStripMenuItemSaveInputImage";
            this.ToolStripMenuItemSaveInputImage.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I)));
            this.ToolStripMenuItemSaveInputImage.Size = new System.Drawing.Size(228, 22);
            this.ToolStripMenuItemSaveInputImage.Text = "カメラ入力画像保存";
            this.ToolStripMenuItemSaveInputImage.Click += new System.EventHandler(this.ToolStripMenuItemSaveInputImage_Click);
            // 
            // 編集ToolStripMenuItem
            // 
            this.編集ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemOpenVideo,
            this.ToolStripMenuItemImageFormat,
            this.ToolStripMenuItemCameraQuality,
            this.焦点距離調整ToolStripMenuItem});
            this.編集ToolStripMenuItem.Name = "編集ToolStripMenuItem";
            this.編集ToolStripMenuItem.Size = new System.Drawing.Size(80, 22);
            this.編集ToolStripMenuItem.Text = "カメラ設定";
            // 
            // ToolStripMenuItemOpenVideo
            // 
            this.ToolStripMenuItemOpenVideo.Name = "ToolStripMenuItemOpenVideo";
            this.ToolStripMenuItemOpenVideo.Size = new System.Drawing.Size(172, 22);
            this.ToolStripMenuItemOpenVideo.Text = "カメラ選択";
            this.ToolStripMenuItemOpenVideo.Click += new System.EventHandler(this.ToolStripMenuItemOpenVideo_Click);
            // 
            // ToolStripMenuItemImageFormat
            // 
            this.ToolStripMenuItemImageFormat.Name = "ToolStripMenuItemImageFormat";
            this.ToolStripMenuItemImageFormat.Size = new System.Drawing.Size(172, 22);
            this.ToolStripMenuItemImageFormat.Text = "画像フォーマット";
            this.ToolStripMenuItemImageFormat.Visible = false;
            // 
            // ToolStripMenuItemCameraQuality
            // 
            this.ToolStripMenuItemCameraQuality.Name = "ToolStripMenuItemCameraQuality";
            this.ToolStripMenuItemCameraQuality.Size = new System.Drawing.Size(172, 22);
            this.ToolStripMenuItemCameraQuality.Text = "カメラ画質調整";
            this.ToolStripMenuItemCameraQuality.Click += new System.EventHandler(this.ToolStripMenuItemCameraQuality_Click);
            // 
            // 焦点距離調整ToolStripMenuItem
            // 
            this.焦点距離調整ToolStripMenuItem.Enabled = false;
            this.焦点距離調整ToolStripMenuItem.Name = "焦点距離調整ToolStripMenuItem";
            this.焦点距離調整ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.焦点距離調整ToolStripMenuItem.Text = "焦点距離調整";
            this.焦点距離調整ToolStripMenuItem.Visible = false;
            // 
            // 補正設定ToolStripMenuItem
            // 
            this.補正設定ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemOutImageSizeChange});
            this.補正設定ToolStripMenuItem.Name = "補正設定ToolStripMenuItem";
            this.補正設定ToolStripMenuItem.Size = new System.Drawing.Size(68, 22);
            this.補正設定ToolStripMenuItem.Text = "補正設定";
            // 
            // ToolStripMenuItemOutImageSizeChange
            // 
            this.ToolStripMenuItemOutImageSizeChange.Name = "ToolStripMenuItemOutImageSizeChange";
            this.ToolStripMenuItemOutImageSizeChange.Size = new System.Drawing.Size(184, 22);
            this.ToolStripMenuItemOutImageSizeChange.Text = "出力画像サイズ変更";
            this.ToolStripMenuItemOutImageSizeChange.Click += new System.EventHandler(this.ToolStripMenuItemOutImageSizeChange_Click);
            // 
            // 表示ToolStripMenuItem
            // 
            this.表示ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemInput,
            this.ToolStripMenuItemOutput,
            this.ToolStripMenuItemInOut});
            this.表示ToolStripMenuItem.Name = "表示ToolStripMenuItem";
            this.表示ToolStripMenuItem.Size = new System.Drawing.Size(44, 22);
            this.表示ToolStripMenuItem.Text = "表示";
            // 
            // ToolStripMenuItemInput
            // 
            this.ToolStripMenuItemInput.Name = "ToolStripMenuItemInput";
            this.ToolStripMenuItemInput.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D0)));
            this.ToolStripMenuItemInput.Size = new System.Drawing.Size(254, 22);
            this.ToolStripMenuItemInput.Text = "入力画像";
            this.ToolStripMenuItemInput.Click += new System.EventHandler(this.ToolStripMenuItemInput_Click);
            // 
            // ToolStripMenuItemOutput
            // 
            this.ToolStripMenuItemOutput.Name = "ToolStripMenuItemOutput";
            this.ToolStripMenuItemOutput.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D1)));
            this.ToolStripMenuItemOutput.Size = new System.Drawing.Size(254, 22);
            this.ToolStripMenuItemOutput.Text = "歪み補正画像";
            this.ToolStripMenuItemOutput.Click += new System.EventHandler(this.ToolStripMenuItemOutput_Click);
            // 
            // ToolStripMenuItemInOut
            // 
            this.ToolStripMenuItemInOut.Name = "ToolStripMenuItemInOut";
            this.ToolStripMenuItemInOut.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D2)));
            this.ToolStripMenuItemInOut.Size = new System.Drawing.Size(254, 22);
            this.ToolStripMenuItemInOut.Text = "入力画像＋歪み補正画像";
            this.ToolStripMenuItemInOut.Click += new System.EventHandler(this.ToolStripMenuItemInOut_Click);
            // 
            // 入力ToolStripMenuItem
            // 
            this.入力ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemPlay,
            this.ToolStripMenuItemPause,
            this.ToolStripMenuItemStop});
            this.入力ToolStripMenuItem.Name = "入力ToolStripMenuItem";
            this.入力ToolStripMenuItem.Size = new System.Drawing.Size(44, 22);
            this.入力ToolStripMenuItem.Text = "入力";
            // 
            // ToolStripMenuItemPlay
            // 
            this.ToolStripMenuItemPlay.Name = "ToolStripMenuItemPlay";
            this.ToolStripMenuItemPlay.Size = new System.Drawing.Size(124, 22);
            this.ToolStripMenuItemPlay.Text = "再生";
            this.ToolStripMenuItemPlay.Click += new System.EventHandler(this.buttonPlay_Click);
            // 
            // ToolStripMenuItemPause
            // 
            this.ToolStripMenuItemPause.Name = "ToolStripMenuItemPause";
            this.ToolStripMenuItemPause.Size = new System.Drawing.Size(124, 22);
            this.ToolStripMenuItemPause.Text = "一時停止";
            this.ToolStripMenuItemPause.Click += new System.EventHandler(this.buttonPause_Click);
            // 
            // ToolStripMenuItemStop
            // 
            this.ToolStripMenuItemStop.Name = "ToolStripMenuItemStop";
            this.ToolStripMenuItemStop.Size = new System.Drawing.Size(124, 22);
            this.ToolStripMenuItemStop.Text = "停止";
            this.ToolStripMenuItemStop.Click += new System.EventHandler(this.buttonStop_Click);
            // 
            // ヘルプToolStripMenuItem
            // 
            this.ヘルプToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.ヘルプToolStripMenuItem.Name = "ヘルプToolStripMenuItem";
            this.ヘルプToolStripMenuItem.Size = new System.Drawing.Size(56, 22);
            this.ヘルプToolStripMenuItem.Text = "ヘルプ";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // splitContainerInputAndOutput
            // 
            this.splitContainerInputAndOutput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerInputAndOutput.Location = new System.Drawing.Point(0, 0);
            this.splitContainerInputAndOutput.Name = "splitContainerInputAndOutput";
            // 
            // splitContainerInputAndOutput.Panel1
            // 
            this.splitContainerInputAndOutput.Panel1.Controls.Add(this.pictureBox1);
            this.splitContainerInputAndOutput.Panel1.Controls.Add(this.videoSourcePlayer1);
            // 
            // splitContainerInputAndOutput.Panel2
            // 
            this.splitContainerInputAndOutput.Panel2.Controls.Add(this.pictureBox2);
            this.splitContainerInputAndOutput.Size = new System.Drawing.Size(1240, 459);
            this.splitContainerInputAndOutput.SplitterDistance = 525;
            this.splitContainerInputAndOutput.SplitterWidth = 10;
            this.splitContainerInputAndOutput.TabIndex = 3;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Black;
            this.pictureBox1.Location = new System.Drawing.Point(182, 66);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(340, 297);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 9;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.SizeChanged += new System.EventHandler(this.pictureBox1_SizeChanged);
            // 
            // videoSourcePlayer1
            // 
            this.videoSourcePlayer1.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.videoSourcePlayer1.Location = new System.Drawing.Point(24, 150);
            this.videoSourcePlayer1.Name = "videoSourcePlayer1";
            this.videoSourcePlayer1.Size = new System.Drawing.Size(173, 148);
            this.videoSourcePlayer1.TabIndex = 0;
            this.videoSourcePlayer1.Text = "videoSourcePlayer1";
            this.videoSourcePlayer1.VideoSource = null;
            this.videoSourcePlayer1.NewFrame += new AForge.Controls.VideoSourcePlayer.NewFrameHandler(this.videoSourcePlayer1_NewFrame);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Black;
            this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox2.Location = new System.Drawing.Point(0, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(705, 459);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 1;
            this.pictureBox2.TabStop = false;
            // 
            // splitContainerImageAndControls
            // 
            this.splitContainerImageAndControls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerImageAndControls.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainerImageAndControls.Location = new System.Drawing.Point(0, 26);
            this.splitContainerImageAndControls.Name = "splitContainerImageAndControls";
            this.splitContainerImageAndControls.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerImageAndControls.Panel1
            // 
            this.splitContainerImageAndControls.Panel1.Controls.Add(this.splitContainerInputAndOutput);
            // 
            // splitContainerImageAndControls.Panel2
            // 
            this.splitContainerImageAndControls.Panel2.Controls.Add(this.groupBox3);
            this.splitContainerImageAndControls.Panel2.Controls.Add(this.groupBox2);
            this.splitContainerImageAndControls.Panel2.Controls.Add(this.groupBox1);
            this.splitContainerImageAndControls.Panel2.Controls.Add(this.checkBoxShowMapping);
            this.splitContainerImageAndControls.Panel2.Controls.Add(this.buttonStop);
            this.splitContainerImageAndControls.Panel2.Controls.Add(this.buttonPause);
            this.splitContainerImageAndControls.Panel2.Controls.Add(this.buttonPlay);
            this.splitContainerImageAndControls.Panel2.Controls.Add(this.statusStrip1);
            this.splitContainerImageAndControls.Panel2MinSize = 70;
            this.splitContainerImageAndControls.Size = new System.Drawing.Size(1240, 572);
            this.splitContainerImageAndControls.SplitterDistance = 459;
            this.splitContainerImageAndControls.TabIndex = 4;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.radioButtonProcessContinuous);
            this.groupBox3.Controls.Add(this.radioButtonProcessOnce);
            this.groupBox3.Controls.Add(this.buttonProcess);
            this.groupBox3.Location = new System.Drawing.Point(196, 5);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(161, 69);
            this.groupBox3.TabIndex = 11;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "歪み変換";
            // 
            // radioButtonProcessContinuous
            // 
            this.radioButtonProcessContinuous.AutoSize = true;
            this.radioButtonProcessContinuous.Location = new System.Drawing.Point(9, 42);
            this.radioButtonProcessContinuous.Name = "radioButtonProcessContinuous";
            this.radioButtonProcessContinuous.Size = new System.Drawing.Size(47, 16);
            this.radioButtonProcessContinuous.TabIndex = 11;
            this.radioButtonProcessContinuous.TabStop = true;
            this.radioButtonProcessContinuous.Text = "連続";
            this.radioButtonProcessContinuous.UseVisualStyleBackColor = true;
            this.radioButtonProcessContinuous.CheckedChanged += new System.EventHandler(this.radioButtonProcessOnce_CheckedChanged);
            // 
            // radioButtonProcessOnce
            // 
            this.radioButtonProcessOnce.AutoSize = true;
            this.radioButtonProcessOnce.Location = new System.Drawing.Point(9, 20);
            this.radioButtonProcessOnce.Name = "radioButtonProcessOnce";
            this.radioButtonProcessOnce.Size = new System.Drawing.Size(47, 16);
            this.radioButtonProcessOnce.TabIndex = 11;
            this.radioButtonProcessOnce.TabStop = true;
            this.radioButtonProcessOnce.Text = "１ 回";
            this.radioButtonProcessOnce.UseVisualStyleBackColor = true;
            this.radioButtonProcessOnce.CheckedChanged += new System.EventHandler(this.radioButtonProcessOnce_CheckedChanged);
            // 
            // buttonProcess
            // 
            this.buttonProcess.Location = new System.Drawing.Point(71, 16);
            this.buttonProcess.Name = "buttonProcess";
            this.buttonProcess.Size = new System.Drawing.Size(75, 25);
            this.buttonProcess.TabIndex = 2;
            this.buttonProcess.Text = "変換実行";
            this.buttonProcess.UseVisualStyleBackColor = true;
            this.buttonProcess.Click += new System.EventHandler(this.buttonProcess_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.groupBox2.Controls.Add(this.trackBarFOV);
            this.groupBox2.Controls.Add(this.textBoxFOV);
            this.groupBox2.Location = new System.Drawing.Point(730, 7);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(347, 67);
            this.groupBox2.TabIndex = 9;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Field of View (Deg)";
            this.groupBox2.Visible = false;
            // 
            // trackBarFOV
            // 
            this.trackBarFOV.AutoSize = false;
            this.trackBarFOV.Location = new System.Drawing.Point(19, 36);
            this.trackBarFOV.Maximum = 360;
            this.trackBarFOV.Minimum = 60;
            this.trackBarFOV.Name = "trackBarFOV";
            this.trackBarFOV.Size = new System.Drawing.Size(256, 25);
            this.trackBarFOV.TabIndex = 0;
            this.trackBarFOV.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarFOV.Value = 60;
            this.trackBarFOV.ValueChanged += new System.EventHandler(this.trackBarFOV_ValueChanged);
            // 
            // textBoxFOV
            // 
            this.textBoxFOV.Location = new System.Drawing.Point(19, 14);
            this.textBoxFOV.Name = "textBoxFOV";
            this.textBoxFOV.Size = new System.Drawing.Size(60, 19);
            this.textBoxFOV.TabIndex = 1;
            this.textBoxFOV.TextChanged += new System.EventHandler(this.textBoxFOV_TextChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox1.Controls.Add(this.trackBarFocLen);
            this.groupBox1.Controls.Add(this.textBoxFocLen);
            this.groupBox1.Location = new System.Drawing.Point(379, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(304, 69);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Focus Length (pixels)";
            // 
            // trackBarFocLen
            // 
            this.trackBarFocLen.AutoSize = false;
            this.trackBarFocLen.Location = new System.Drawing.Point(15, 38);
            this.trackBarFocLen.Maximum = 1500;
            this.trackBarFocLen.Minimum = 20;
            this.trackBarFocLen.Name = "trackBarFocLen";
            this.trackBarFocLen.Size = new System.Drawing.Size(279, 25);
            this.trackBarFocLen.TabIndex = 0;
            this.trackBarFocLen.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarFocLen.Value = 50;
            this.trackBarFocLen.ValueChanged += new System.EventHandler(this.trackBarFocLen_ValueChanged);
            // 
            // textBoxFocLen
            // 
            this.textBoxFocLen.Location = new System.Drawing.Point(15, 14);
            this.textBoxFocLen.Name = "textBoxFocLen";
            this.textBoxFocLen.Size = new System.Drawing.Size(60, 19);
            this.textBoxFocLen.TabIndex = 1;
            this.textBoxFocLen.TextChanged += new System.EventHandler(this.textBoxFocLen_TextChanged);
            // 
            // checkBoxShowMapping
            // 
            this.checkBoxShowMapping.AutoSize = true;
            this.checkBoxShowMapping.Enabled = false;
            this.checkBoxShowMapping.Location = new System.Drawing.Point(1131, 21);
            this.checkBoxShowMapping.Name = "checkBoxShowMapping";
            this.checkBoxShowMapping.Size = new System.Drawing.Size(97, 16);
            this.checkBoxShowMapping.TabIndex = 3;
            this.checkBoxShowMapping.Text = "Show Mapping";
            this.checkBoxShowMapping.UseVisualStyleBackColor = true;
            this.checkBoxShowMapping.Visible = false;
            this.checkBoxShowMapping.CheckedChanged += new System.EventHandler(this.checkBoxShowMapping_CheckedChanged);
            // 
            // buttonStop
            // 
            this.buttonStop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonStop.BackgroundImage")));
            this.buttonStop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonStop.Location = new System.Drawing.Point(119, 8);
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.Size = new System.Drawing.Size(36, 36);
            this.buttonStop.TabIndex = 8;
            this.buttonStop.UseVisualStyleBackColor = true;
            this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
            // 
            // buttonPause
            // 
            this.buttonPause.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonPause.BackgroundImage")));
            this.buttonPause.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonPause.Location = new System.Drawing.Point(64, 7);
            this.buttonPause.Name = "buttonPause";
            this.buttonPause.Size = new System.Drawing.Size(36, 36);
            this.buttonPause.TabIndex = 8;
            this.buttonPause.UseVisualStyleBackColor = true;
            this.buttonPause.Click += new System.EventHandler(this.buttonPause_Click);
            // 
            // buttonPlay
            // 
            this.buttonPlay.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonPlay.BackgroundImage")));
            this.buttonPlay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonPlay.Location = new System.Drawing.Point(12, 7);
            this.buttonPlay.Name = "buttonPlay";
            this.buttonPlay.Size = new System.Drawing.Size(36, 36);
            this.buttonPlay.TabIndex = 7;
            this.buttonPlay.UseVisualStyleBackColor = true;
            this.buttonPlay.Click += new System.EventHandler(this.buttonPlay_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labelInputInfo,
            this.labelInputSize,
            this.labelOutputSize,
            this.labelFPS,
            this.labelCoordMapBuild,
            this.labelProcessing});
            this.statusStrip1.Location = new System.Drawing.Point(0, 82);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1240, 27);
            this.statusStrip1.TabIndex = 5;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // labelInputInfo
            // 
            this.labelInputInfo.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.labelInputInfo.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.labelInputInfo.Name = "labelInputInfo";
            this.labelInputInfo.Size = new System.Drawing.Size(445, 22);
            this.labelInputInfo.Spring = true;
            this.labelInputInfo.Text = "labelInputImageInfo";
            this.labelInputInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelInputSize
            // 
            this.labelInputSize.AutoSize = false;
            this.labelInputSize.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.labelInputSize.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.labelInputSize.Name = "labelInputSize";
            this.labelInputSize.Size = new System.Drawing.Size(160, 22);
            this.labelInputSize.Text = "labelInputSize";
            this.labelInputSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelOutputSize
            // 
            this.labelOutputSize.AutoSize = false;
            this.labelOutputSize.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.labelOutputSize.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.labelOutputSize.Name = "labelOutputSize";
            this.labelOutputSize.Size = new System.Drawing.Size(160, 22);
            this.labelOutputSize.Text = "labelOutputSize";
            this.labelOutputSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelFPS
            // 
            this.labelFPS.AutoSize = false;
            this.labelFPS.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.labelFPS.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.labelFPS.Name = "labelFPS";
            this.labelFPS.Size = new System.Drawing.Size(100, 22);
            this.labelFPS.Text = "labelFPS";
            this.labelFPS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCoordMapBuild
            // 
            this.labelCoordMapBuild.AutoSize = false;
            this.labelCoordMapBuild.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.labelCoordMapBuild.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.labelCoordMapBuild.Name = "labelCoordMapBuild";
            this.labelCoordMapBuild.Size = new System.Drawing.Size(180, 22);
            this.labelCoordMapBuild.Text = "labelCoordMapBuild";
            this.labelCoordMapBuild.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelProcessing
            // 
            this.labelProcessing.AutoSize = false;
            this.labelProcessing.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.labelProcessing.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.labelProcessing.Name = "labelProcessing";
            this.labelProcessing.Size = new System.Drawing.Size(180, 22);
            this.labelProcessing.Text = "labelProcessing";
            this.labelProcessing.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // timer
            // 
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // FishEyeCorrectionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1240, 598);
            this.Controls.Add(this.splitContainerImageAndControls);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FishEyeCorrectionForm";
            this.Text = "Lens Corrector";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FishEyeCorrectionForm_FormClosing);
            this.Load += new System.EventHandler(this.FishEyeCorrectionForm_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.splitContainerInputAndOutput.Panel1.ResumeLayout(false);
            this.splitContainerInputAndOutput.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerInputAndOutput)).EndInit();
            this.splitContainerInputAndOutput.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.splitContainerImageAndControls.Panel1.ResumeLayout(false);
            this.splitContainerImageAndControls.Panel2.ResumeLayout(false);
            this.splitContainerImageAndControls.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerImageAndControls)).EndInit();
            this.splitContainerImageAndControls.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarFOV)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarFocLen)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileMenuOpen;
        private System.Windows.Forms.SplitContainer splitContainerInputAndOutput;
        private System.Windows.Forms.SplitContainer splitContainerImageAndControls;
        private System.Windows.Forms.TextBox textBoxFocLen;
        private System.Windows.Forms.TrackBar trackBarFocLen;
        private System.Windows.Forms.Button buttonProcess;
        private System.Windows.Forms.CheckBox checkBoxShowMapping;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel labelCoordMapBuild;
        private System.Windows.Forms.ToolStripStatusLabel labelProcessing;
        private System.Windows.Forms.ToolStripMenuItem 表示ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemInput;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemOutput;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemInOut;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemSaveImage;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.Button buttonPlay;
        private System.Windows.Forms.Button buttonPause;
        private System.Windows.Forms.ToolStripMenuItem ヘルプToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 編集ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 焦点距離調整ToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel labelFPS;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.PictureBox pictureBox2;
        private AForge.Controls.VideoSourcePlayer videoSourcePlayer1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button buttonStop;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemCameraQuality;
        private System.Windows.Forms.ToolStripStatusLabel labelInputInfo;
        private System.Windows.Forms.ToolStripStatusLabel labelInputSize;
        private System.Windows.Forms.ToolStripStatusLabel labelOutputSize;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TrackBar trackBarFOV;
        private System.Windows.Forms.TextBox textBoxFOV;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemSaveInputImage;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemOpenVideo;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemImageFormat;
        private System.Windows.Forms.ToolStripMenuItem 補正設定ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemOutImageSizeChange;
        private System.Windows.Forms.ToolStripMenuItem 入力ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemPlay;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemPause;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemStop;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton radioButtonProcessContinuous;
        private System.Windows.Forms.RadioButton radioButtonProcessOnce;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
    }
}
