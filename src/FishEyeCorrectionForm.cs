/*
 * Corrects fish-eye distortion in a still image or in live camera frames, and shows the input
 * beside the corrected result. An image opened from a file, or a copy of a camera frame, becomes
 * inputImage under locker. The background worker then runs FishEyeCorrectionProcess, which
 * rebuilds the coordinate map and the interpolation weights only when isCoordMapStale is set, then
 * resamples the input into a new output bitmap. That bitmap is handed to the UI thread, which
 * swaps it into pictureBox2 under outImageLocker. A change of input size, output size, focus
 * length or field of view marks the map stale, and each new run picks the change up.
 */
namespace FishEyeProject
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Diagnostics;

    using AForge.Video;
    using AForge.Video.DirectShow;

    public partial class FishEyeCorrectionForm : Form
    {
        #region Private fields

        /// <summary>
        /// Guards inputImage, which the UI thread, the capture thread and the worker all replace,
        /// dispose or read.
        /// </summary>
        private static readonly object locker = new object();
        /// <summary>
        /// Guards outputImage and pictureBox2.Image while the UI thread swaps them and the save
        /// methods clone the shown output.
        /// </summary>
        private static readonly object outImageLocker = new object();
        /// <summary>
        /// Null means the next timer tick only starts timing, so the first fps figure after a
        /// camera opens covers a full tick.
        /// </summary>
        private Stopwatch stopWatch;

        /// <summary>
        /// 入力画像．
        /// フォームメニューでの画像オープンもしくはビデオフレームの取り込みによる．
        /// </summary>
        public Bitmap inputImage;

        /// <summary>
        /// 出力となる，歪み補正処理を施した画像．
        /// </summary>
        public Bitmap outputImage;

        /// <summary>
        /// Bilinear weights for the four neighbours of a mapped point: top-left, top-right,
        /// bottom-left and bottom-right, in that order.
        /// </summary>
        private struct Coefficient
        {
            public float c1;
            public float c2;
            public float c3;
            public float c4;
        }

        /// <summary>
        /// 焦点距離．
        /// これはGUIから変更可能．
        /// </summary>
        private int focusLen = 200;

        /// <summary>
        /// In degrees, clamped to the FOV trackbar's range of 60 to 360. It only enters the map
        /// through InitFocusLen, which derives focusLen from it.
        /// </summary>
        private int FOV = 180;

        /// <summary>
        /// Pixel size of the current source: the opened file, or the camera's configured frame
        /// size.
        /// </summary>
        private Size inputImageSize;

        /// <summary>
        /// Size of the last source for which the size-dependent parameters were set up. A source of
        /// the same size keeps the current output size and focus length.
        /// </summary>
        private Size prevInputImageSize;

        /// <summary>
        /// Size of the corrected image. BuildCoordMap reads it once per build, so the output takes
        /// a new size only with the next map.
        /// </summary>
        private Size outImageSize;

        /// <summary>
        /// Default scale from input to output size, together with hFactor. It is applied by
        /// InitOutImageSize.
        /// </summary>
        private float wFactor = 1.5f;

        private float hFactor = 1.2f;

        /// <summary>
        /// Input pixel on which map coordinate (0, 0) lands. It is set to the input's centre.
        /// </summary>
        private Point inputOffset;

        /// <summary>
        /// Position in input pixels, relative to the optical centre, that an output pixel samples
        /// from.
        /// </summary>
        private struct RealPoint
        {
            public float X;
            public float Y;
        }

        /// <summary>
        /// Indexed [row, column] of the output image, so GetLength(0) is the output height.
        /// </summary>
        private RealPoint[,] fishEyeRealCoordMap;

        /// <summary>
        /// Weights matching fishEyeRealCoordMap entry by entry. The two are always rebuilt
        /// together.
        /// </summary>
        private Coefficient[,] coeff;

        // struct for Bi-Linear interpolation
        private struct MyColor
        {
            /// <summary>
            /// The byte order B, G, R matches the 24bpp pixel layout, so one of these structs
            /// covers exactly one locked pixel.
            /// </summary>
            public Byte B;
            public Byte G;
            public Byte R;
        }

        // debug & performance test
        private DateTime timeStart;

        private DateTime timeEnd;

        /// <summary>
        /// Duration of the last map build. It is still shown after runs that reuse the map.
        /// </summary>
        private TimeSpan timeTook;

        private VideoCaptureDevice videoSource;

        /// <summary>
        /// Set by every change that alters the mapping, and cleared when a build starts. The
        /// worker's completion handler checks it to decide whether to run again.
        /// </summary>
        private bool isCoordMapStale = true;

        private string cameraName;

        private bool isPreserveAspectRatio;

        private bool isShowMapping;

        /// <summary>
        /// Kept in step with the radio buttons. When false, a correction only runs through
        /// buttonProcess.
        /// </summary>
        private bool isAutoProcess = true;

        /// <summary>
        /// True once a camera has been chosen, and false after a file is opened. It keeps settings
        /// changes from starting runs that the incoming frames start anyway.
        /// </summary>
        private bool isVideoMode;

        private bool isUserPaused;

        /// <summary>
        /// Set while textBoxFocLen applies its own value. It stops the trackbar's ValueChanged from
        /// rewriting the text being typed. updatingFOV does the same for the FOV pair.
        /// </summary>
        private bool updatingFocLen;

        private bool updatingFOV;

        private enum VideoState
        {
            none,
            play,
            pause,
            stop
        }

        private VideoState videoState;

        /// <summary>
        /// ビデオデバイスのコレクション．複数カメラの同時接続を可能とするため．
        /// </summary>
        private FilterInfoCollection videoDevices;

        private SetOutImageSizeForm setOutImageSizeForm;

        #endregion

        #region Constructor
        /// <summary>
        /// Assigning the radio buttons fires radioButtonProcessOnce_CheckedChanged, which writes
        /// isAutoProcess back and enables buttonProcess only in one-shot mode.
        /// </summary>
        public FishEyeCorrectionForm()
        {
            InitializeComponent();

            // タスクバー状態の初期化
            // カメラ未接続の場合，videoSourcePlayer1は不要なので隠しておく．
            videoSourcePlayer1.Hide();
            // Without a camera, pictureBox1 takes the whole input panel. Camera frames are also
            // shown there, while videoSourcePlayer1 stays hidden.
            pictureBox1.Dock = DockStyle.Fill;

            ResetStatusStrip();

            // 入力画像のサイズ変更を検出するために記憶しておく
            prevInputImageSize = Size.Empty;

            ToolStripMenuItemInOut.Checked = true;
            checkBoxShowMapping.Checked = false;
            // The unchecked button is assigned first. If the order were reversed, the handler
            // would briefly read both buttons as checked.
            radioButtonProcessOnce.Checked = !isAutoProcess;
            radioButtonProcessContinuous.Checked = isAutoProcess;

            updatingFocLen = false;
            updatingFOV = false;

            UpdateVideoState(VideoState.none);
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Loads a still image as the new input. Any camera is stopped, the displayed and
        /// processing copies of the image are replaced, and a correction starts in continuous mode
        /// if the worker is idle.
        /// </summary>
        private void OpenImage()
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "All image files|*.bmp;*.jpg;*.jpeg;*.png;"
                                     + "|Bitmap file (*.bmp)|*.bmp"
                                     + "|JPEG file (*.jpeg)|*.jpeg"
                                     + "|JPG file (*.jpg)|*.jpg"
                                     + "|PNG file (*.png)|*.png";

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The file is decoded first, so a file that cannot be opened leaves the shown
                    // image and the camera as they are.
                    Bitmap openedImage = new Bitmap(openFileDialog1.FileName);

                    // ビデオ入力がバックエンドで動いているかもしれないため．
                    CloseCurrentVideoSource(isStop: true);
                    isVideoMode = false;

                    // 入力画像の表示を更新
                    if (pictureBox1.Image != null)
                    {
                        pictureBox1.Image.Dispose();
                    }

                    pictureBox1.Image = openedImage;

                    // process用に内部で保持する画像も更新する
                    // Under the lock, as a run may be reading the previous image.
                    lock (locker)
                    {
                        if (inputImage != null)
                        {
                            inputImage.Dispose();
                        }

                        // The processing copy is decoded separately from the displayed one, so the
                        // worker and pictureBox1 never share a bitmap.
                        inputImage = new Bitmap(openFileDialog1.FileName);
                    }
                    inputImageSize = inputImage.Size;

                    // For example, reopening another 640 × 480 file keeps the output size and
                    // focus length the user set. A 800 × 600 file resets both from its own size.
                    if (inputImageSize != prevInputImageSize)
                    {
                        isCoordMapStale = true;

                        // 前回開いた入力画像と異なるサイズの画像がオープンされた場合
                        // 入力情報＆関係各モジュールの初期化
                        prevInputImageSize = inputImageSize;
                        InitInputImageSizeDependentParams(inputImageSize);

                        // 出力情報＆GUIの初期化
                        InitOutImageSize(inputImageSize);

                        // フォーカス調整用GUI（トラックバー）等の初期化
                        InitFocusLen(inputImageSize);
                    }

                    // ステータスバーの初期化
                    cameraName = openFileDialog1.FileName;
                    ResetStatusStrip();
                    UpdateStatusStrip();

                    // remapping
                    if (isAutoProcess & !backgroundWorker1.IsBusy)
                    {
                        backgroundWorker1.RunWorkerAsync();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(
                        "画像を開けませんでした: " + ex.Message,
                        "エラー",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Shows the device chooser. On OK, it replaces any running camera with the chosen one and
        /// starts it through OpenVideoSource. On Cancel nothing changes.
        /// </summary>
        private void OpenVideo()
        {
            VideoCaptureDeviceForm form = new VideoCaptureDeviceForm();

            if (form.ShowDialog(this) == DialogResult.OK)
            {
                isVideoMode = true;

                // The previous camera is closed first: closing it in OpenVideoSource would also
                // clear the videoSource set below.
                CloseCurrentVideoSource(true);

                // create video source
                videoSource = form.VideoDevice;

                // Taken from the chosen resolution before any frame arrives, so the output size
                // and focus length can be set up right away.
                inputImageSize = new Size(videoSource.VideoResolution.FrameSize.Width, videoSource.VideoResolution.FrameSize.Height);

                // open it
                OpenVideoSource(videoSource);
            }

            form.Dispose();
        }

        /// <summary>
        /// Saves the input or the output, depending on which view is checked in the display menu.
        /// Only used when that choice comes from the view, since SaveFile(bool) takes it
        /// explicitly.
        /// </summary>
        private void SaveFile()
        {
            Bitmap saveTarget = null;

            if (ToolStripMenuItemInput.Checked)
            {
                lock (locker)
                {
                    if (inputImage != null)
                    {
                        // Cloned under the lock, so the save dialog is not held open on a bitmap
                        // that a new frame or a stop could dispose.
                        saveTarget = (Bitmap)inputImage.Clone();
                    }
                }
            }
            else
            {
                lock (outImageLocker)
                {
                    if (pictureBox2.Image != null)
                    {
                        saveTarget = (Bitmap)pictureBox2.Image.Clone();
                    }
                }
            }

            if (saveTarget == null)
            {
                MessageBox.Show(
                    "保存対象画像が見つかりません",
                    "エラー",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }

            SaveFile(saveTarget);

            saveTarget.Dispose();
        }

        /// <summary>
        /// Saves a clone of the input when isSaveInput is true, otherwise a clone of the shown
        /// output. If neither exists, it warns and returns, and the clone is disposed once saved.
        /// </summary>
        private void SaveFile(bool isSaveInput)
        {
            Bitmap saveTarget = null;

            if (isSaveInput)
            {
                lock (locker)
                {
                    if (inputImage != null)
                    {
                        saveTarget = (Bitmap)inputImage.Clone();
                    }
                }
            }
            else
            {
                lock (outImageLocker)
                {
                    if (pictureBox2.Image != null)
                    {
                        saveTarget = (Bitmap)pictureBox2.Image.Clone();
                    }
                }
            }

            if (saveTarget == null)
            {
                MessageBox.Show(
                    "保存対象画像が見つかりません",
                    "エラー",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }

            SaveFile(saveTarget);

            saveTarget.Dispose();
        }

        /// <summary>
        /// The format follows the chosen filter rather than the typed extension, so "a.png" saved
        /// with the bitmap filter is written as BMP.
        /// </summary>
        private void SaveFile(Bitmap saveTarget)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();

            saveFileDialog1.Filter = "Bitmap file (*.bmp)|*.bmp"
                                    + "|JPEG file (*.jpeg,*.jpg)|*.jpeg;*.jpg"
                                    + "|PNG file (*.png)|*.png";

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    ImageFormat imageFormat;
                    // FilterIndex is 1-based, in the order of the filter string above.
                    switch (saveFileDialog1.FilterIndex)
                    {
                        case 1: // bmp
                            imageFormat = ImageFormat.Bmp;
                            break;
                        case 2: // jpeg
                            imageFormat = ImageFormat.Jpeg;
                            break;
                        case 3: // png
                            imageFormat = ImageFormat.Png;
                            break;
                        default:
                            imageFormat = ImageFormat.Bmp;
                            break;
                    }

                    saveTarget.Save(saveFileDialog1.FileName, imageFormat);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(
                        "画像を保存できませんでした: " + ex.Message,
                        "エラー",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// 入力画像のサイズから，入力中心，画像サイズ，焦点距離を決める．
        /// </summary>
        /// <param name="inputSize"></param>
        private void InitInputImageSizeDependentParams(Size inputSize)
        {
            // Integer halves. A 641 × 481 input gives an offset of (320, 240).
            inputImageSize = inputSize;
            inputOffset.X = inputSize.Width / 2;
            inputOffset.Y = inputSize.Height / 2;
        }

        /// <summary>
        /// Setting trackBarFocLen.Value fires ValueChanged when the value differs. That rewrites
        /// textBoxFocLen, whose handler stores focusLen again, marks the map stale and, for a still
        /// image in continuous mode, starts a run.
        /// </summary>
        private void InitFocusLen(Size inputSize)
        {
            // FOV is in degrees, so its half is turned into radians for Math.Sin. With FOV 180 a
            // 640-wide input gives 640 / (5 × sin 90°) = 128. As for typed values, the result is
            // kept within the trackbar's range, which a small or very wide input leaves.
            focusLen = Math.Max(Math.Min(Math.Abs((int)(inputSize.Width / (5.0 * Math.Sin(FOV / 2.0 * Math.PI / 180.0)))), trackBarFocLen.Maximum), trackBarFocLen.Minimum);

            // 焦点距離(focusLen)調整用GUIの初期化
            trackBarFocLen.Value = focusLen;
            // When called from textBoxFOV_TextChanged, updatingFOV is set, so this does not write
            // back into the FOV text box.
            trackBarFOV.Value = FOV;
        }

        /// <summary>
        /// Sets the default output size from the input size, and turns off aspect-ratio locking for
        /// the size dialog.
        /// </summary>
        private void InitOutImageSize(Size inputSize)
        {
            isPreserveAspectRatio = false;
            // With the factors 1.5 and 1.2, a 640 × 480 input gives a 960 × 576 output. Products
            // are truncated.
            outImageSize = new Size((int)(inputSize.Width * wFactor),(int)(inputSize.Height * hFactor));
        }

        /// <summary>
        /// Runs the output size dialog. Only OK applies the new size, and Cancel leaves the size
        /// and the map as they were.
        /// </summary>
        private void ChangeOutImageSize()
        {
            setOutImageSizeForm = new SetOutImageSizeForm(inputImageSize, outImageSize, isPreserveAspectRatio);
            if (setOutImageSizeForm.ShowDialog() == DialogResult.OK)
            {
                outImageSize = setOutImageSizeForm.OutImageSize;
                isPreserveAspectRatio = setOutImageSizeForm.IsPreserveAspectRatio;

                UpdateStatusStrip();
                // For camera input no run starts here. The next frame's run sees the stale flag
                // and rebuilds.
                isCoordMapStale = true;
                if (isAutoProcess & (!isVideoMode) & !backgroundWorker1.IsBusy)
                {
                    backgroundWorker1.RunWorkerAsync();
                }
            }

            setOutImageSizeForm.Dispose();
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Device checking waits for Load so that the chooser dialog can open over a created form.
        /// </summary>
        private void FishEyeCorrectionForm_Load(object sender, EventArgs e)
        {
            CheckForVideoDevices();
        }

        // worker thread for fish-eye correction process
        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs on a thread-pool thread. Controls must not be touched here, which is why
            // BilinearInterpolation posts its display update.
            this.FishEyeCorrectionProcess();
        }

        // A still image in continuous mode is corrected again when a setting changed during the run.
        // Without an image the run ends before the map is built, so it is not repeated.
        private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Camera input is left out here, since each frame that finds the worker idle starts
            // its own run.
            if (isCoordMapStale & isAutoProcess & (!isVideoMode) & inputImage != null)
            {
                backgroundWorker1.RunWorkerAsync();
            }
        }

        /// <summary>
        /// 接続されているVideoDevicesをチェックする．
        /// これはFormのLoadメソッドで呼ばれるイベントでないといけない（ハズ）．
        /// </summary>
        private void CheckForVideoDevices()
        {
            // Offers the device chooser at startup when at least one DirectShow video input
            // exists. Any exception from enumeration or opening is swallowed, leaving the form in
            // still-image mode.
            try
            {
                // enumerate video devices
                // FilterInfoCollectionクラスがビデオデバイス群を保持する．
                videoDevices
                    = new FilterInfoCollection(FilterCategory.VideoInputDevice);

                // 未接続の状態は通過
                if (videoDevices.Count != 0)
                {
                    this.OpenVideo();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Enables the controls that make sense in each state. Play allows pause and stop, pause
        /// allows play and stop, stop allows only play, and none allows nothing.
        /// </summary>
        private void UpdateVideoState(VideoState videoState)
        {
            // 初期化
            buttonStop.Enabled = false;
            buttonPlay.Enabled = false;
            buttonPause.Enabled = false;

            switch (videoState)
            {
                case VideoState.play:
                    {
                        buttonStop.Enabled = true;
                        buttonPlay.Enabled = false;
                        buttonPause.Enabled = true;

                        break;
                    }
                case VideoState.pause:
                    {
                        buttonStop.Enabled = true;
                        buttonPlay.Enabled = true;
                        buttonPause.Enabled = false;

                        break;
                    }
                case VideoState.stop:
                    {
                        buttonStop.Enabled = false;
                        buttonPlay.Enabled = true;
                        buttonPause.Enabled = false;

                        break;
                    }
                default:
                    {
                        buttonStop.Enabled = false;
                        buttonPlay.Enabled = false;
                        buttonPause.Enabled = false;

                        break;
                    }
            }

            // The input menu mirrors the buttons, since both raise the same handlers.
            ToolStripMenuItemPlay.Enabled = buttonPlay.Enabled;
            ToolStripMenuItemPause.Enabled = buttonPause.Enabled;
            ToolStripMenuItemStop.Enabled = buttonStop.Enabled;
        }

        /// <summary>
        /// 画像入力スレッド下でコールバックされて行われる処理
        /// </summary>
        private void FishEyeCorrectionProcess()
        {
            // The lock covers only the null check. The frame handler does not replace inputImage
            // while the worker is busy, but a stop may dispose it, so BilinearInterpolation reads it
            // under the lock again.
            lock(locker)
            {
                if (inputImage == null)
                {
                    return;
                }
            }

            // Consecutive frames of an unchanged size and unchanged settings reuse the map, so
            // only the per-pixel interpolation runs per frame.
            if (isCoordMapStale)
            {
                this.BuildCoordMap();
            }

            // 変換実行
            this.BilinearInterpolation();
        }

        /// <summary>
        /// 座標マップと補間係数に従い，入力画像を双一次補間して歪み補正画像を作る．
        /// </summary>
        private unsafe void BilinearInterpolation()
        {
            // Resamples inputImage through the current map into a new 24bpp bitmap, then hands it
            // to the UI thread for display and timing labels.
            DateTime interpolationStart = DateTime.Now;

            // The output is the size of the map, which BuildCoordMap sized from outImageSize, so a
            // size changed meanwhile takes effect with the next map.
            RealPoint[,] map = fishEyeRealCoordMap;
            Coefficient[,] coefficients = coeff;
            Point offset = inputOffset;
            // The map and the weights are read through locals, so the whole run uses one
            // consistent pair.
            int outHeight = map.GetLength(0);
            int outWidth = map.GetLength(1);

            Bitmap result = new Bitmap(outWidth, outHeight, PixelFormat.Format24bppRgb);
            // Locked as 24bpp, so each row is an array of 3-byte MyColor pixels starting at Scan0
            // + row × Stride. Stride may include padding past width × 3.
            BitmapData outData = result.LockBits(new Rectangle(0, 0, outWidth, outHeight), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);

            lock (locker)
            {
                if (inputImage == null)
                {
                    result.UnlockBits(outData);
                    result.Dispose();
                    return;
                }

                int inWidth = inputImage.Width;
                int inHeight = inputImage.Height;
                // Requesting 24bpp has GDI+ supply the pixels in that layout even when the source
                // is, for example, 32bpp.
                BitmapData inData = inputImage.LockBits(new Rectangle(0, 0, inWidth, inHeight), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);

                for (int Y = 0; Y < outHeight; Y++)
                {
                    // Rows are reached through Stride rather than width × 3, since each row may be
                    // padded to a 4-byte boundary.
                    MyColor* outRow = (MyColor*)((byte*)outData.Scan0 + (Y * outData.Stride));

                    for (int X = 0; X < outWidth; X++)
                    {
                        // The neighbours are taken from the floor the weights were built on. Adding
                        // the offset first would round a point just below an integer up to it.
                        int x1 = (int)Math.Floor(map[Y, X].X) + offset.X;
                        int y1 = (int)Math.Floor(map[Y, X].Y) + offset.Y;
                        // The right and lower neighbours are always one step from the floor. This
                        // matches BuildCoordMap, whose x2 and y2 are floor + 1 in every case.
                        int x2 = x1 + 1;
                        int y2 = y1 + 1;

                        // 近傍画素が入力画像の外にあれば黒
                        if (x1 < 0 || y1 < 0 || x2 >= inWidth || y2 >= inHeight)
                        {
                            // A zeroed MyColor is black. This covers the corners of an output
                            // larger than what the input can fill, and the last row and column of
                            // the input.
                            outRow[X] = new MyColor();
                            continue;
                        }

                        MyColor* row1 = (MyColor*)((byte*)inData.Scan0 + (y1 * inData.Stride));
                        MyColor* row2 = (MyColor*)((byte*)inData.Scan0 + (y2 * inData.Stride));
                        Coefficient c = coefficients[Y, X];

                        // The four weights sum to 1, so the result stays within 0 to 255, and
                        // adding 0.5 before truncation rounds to nearest. For weights 0.1 and 0.9
                        // on blue values 100 and 200: 10 + 180 + 0.5 = 190.5, which gives 190.
                        outRow[X].B = (byte)((c.c1 * row1[x1].B) + (c.c2 * row1[x2].B) + (c.c3 * row2[x1].B) + (c.c4 * row2[x2].B) + 0.5f);
                        outRow[X].G = (byte)((c.c1 * row1[x1].G) + (c.c2 * row1[x2].G) + (c.c3 * row2[x1].G) + (c.c4 * row2[x2].G) + 0.5f);
                        outRow[X].R = (byte)((c.c1 * row1[x1].R) + (c.c2 * row1[x2].R) + (c.c3 * row2[x1].R) + (c.c4 * row2[x2].R) + 0.5f);
                    }
                }

                inputImage.UnlockBits(inData);
            }

            result.UnlockBits(outData);

            // Copied now, because the posted delegate runs later, when a new build may have
            // overwritten timeTook.
            TimeSpan coordMapBuildTime = timeTook;
            TimeSpan processingTime = DateTime.Now - interpolationStart;

            // The display is updated on the UI thread, so the previous output is disposed only
            // once pictureBox2 no longer paints it.
            this.BeginInvoke(new MethodInvoker(delegate
            {
                lock (outImageLocker)
                {
                    Bitmap previousOutput = outputImage;
                    outputImage = result;
                    pictureBox2.Image = result;

                    if (previousOutput != null)
                    {
                        previousOutput.Dispose();
                    }
                }

                labelCoordMapBuild.Text = "マップ作成: " + coordMapBuildTime.TotalMilliseconds.ToString("F0") + " ms";
                labelProcessing.Text = "補正処理: " + processingTime.TotalMilliseconds.ToString("F0") + " ms";
            }));
        }

        /// <summary>
        /// 射影変換に従う位置計算．
        /// 座標原点は光軸らしい．
        /// </summary>
        /// <param name="X">内部画素値のオフセットを示す．ｘ座標番号に対応</param>
        /// <param name="Y">内部画素値のオフセットを示す．ｙ座標番号に対応</param>
        /// <returns></returns>
        private RealPoint GetFishEyeCoordinate(int X, int Y)
        {
            // Maps an output offset from the optical centre to an input offset. The radius r
            // scales by 2·sin(atan(λ/2))/λ with λ = r / focusLen, and the direction is kept.
            RealPoint rp = new RealPoint();

            // At the centre λ would be 0 and the scale a division by zero. The centre maps to
            // itself.
            if (X == 0 && Y == 0)
            {
                rp.X = 0;
                rp.Y = 0;

                return rp;
            }

            // 入力画像座標から出力画像座標の計算
            // 出力画像座標から入力画像座標を計算した方が処理効率がよい．
            // 処理効率化のため，各X,Yによらない項は先に求めておく．
            double denoSqrt = (X * X) + (Y * Y);
            double lambda = Math.Sqrt(denoSqrt) / focusLen;

            if (lambda == 0)
            {
                Console.WriteLine("Lambda = 0 @ ({0},{1})", X, Y);
            }

            // With focusLen 200 and offset (200, 0): λ = 1, atan 0.5 = 0.4636, sin = 0.4472, scale
            // = 0.8944, so the point maps to input offset (178.9, 0).
            double midVal = 2.0 * Math.Sin(Math.Atan(lambda / 2.0)) / lambda;
            rp.X = (float)(X * midVal);
            rp.Y = (float)(Y * midVal);

            if (midVal == 0)
            {
                Console.WriteLine("midVal: {0} @ {1}{2}", midVal, X, Y);
            }

            return rp;
        }

        /// <summary>
        /// Fills the coordinate map and the bilinear weights for every output pixel, taking pixel
        /// coordinates relative to the output centre, then records the build time.
        /// </summary>
        private void BuildCoordMap()
        {
            // Debugging
            timeStart = DateTime.Now;
            Point outOptCenter = new Point();

            // The map is marked current before it is built, so a setting changed during the build
            // marks it stale again.
            isCoordMapStale = false;

            // The size is read once, as a size set from the dialog during the build marks the map
            // stale and takes effect with the next one.
            Size outSize = outImageSize;

            // do processing
            // 入力画像のサイズ(inputImage.Width, inputImage.Height)と
            // そのオフセットは外部から与えられる（デフォルトでは，画像の中央が原点となるよう
            // プログラム開始直後に指定される）

            fishEyeRealCoordMap = new RealPoint[outSize.Height, outSize.Width];
            coeff = new Coefficient[outSize.Height, outSize.Width];

            // 出力画像の中心・入力画像と異なるサイズを選択できる
            // MatlabでのX=Y=-1の範囲にデータ入力するためにはどうすればいいかってのと同じイメージ．
            // Matlab : https://jp.mathworks.com/help/vision/examples/point-feature-matching-on-the-wall-painting-and-its-projection.html

            outOptCenter.X = outSize.Width / 2;
            // Integer halves, so for a 960-wide output column 480 is the centre and the columns
            // run from −480 to 479.
            outOptCenter.Y = outSize.Height / 2;

            RealPoint rp;
            float rpx, rpy;
            int x1, x2, y1, y2;

            for (int Y = 0; Y < outSize.Height; Y++)
            {
                for (int X = 0; X < outSize.Width; X++)
                {
                    // 射影変換後の座標を求める．これは入力画像から求まるので
                    // 出力を求めるために，呼び出し元では入力画像を参照する.
                    // 出力画像の中心がmapping前の出力画像の中心になる
                    // （とはいえ，X=Y=0となる出力画像左上隅がスタートになるらしい・・・）
                    rp = GetFishEyeCoordinate(
                        X - outOptCenter.X,
                        Y - outOptCenter.Y);

                    // Stored relative to the optical centre. BilinearInterpolation adds
                    // inputOffset, so one map serves any input of the size it was built for.
                    fishEyeRealCoordMap[Y, X] = rp;

                    rpx = rp.X;
                    rpy = rp.Y;

                    // (rp.X, rp.Y) は，注目画素のi, jから左上ピクセルを原点とする座標で
                    // x1, x2はrp.Y以上最小・以下最大の整数
                    x1 = (int)Math.Floor(rp.X);
                    y1 = (int)Math.Floor(rp.Y);
                    x2 = (int)Math.Ceiling(rp.X);
                    y2 = (int)Math.Ceiling(rp.Y);

                    // 異常値なら補間 / 切り捨て
                    if (x1 == x2)
                    {
                        // An exactly integral coordinate has floor equal to ceiling. Raising x2
                        // keeps the weights summing to 1 and puts all of the weight on x1.
                        x2++;
                    }
                    if (y1 == y2)
                    {
                        y2++;
                    }

                    // For rp = (178.9, 0): x1 = 178, x2 = 179, y1 = 0, y2 = 1, which gives c1 =
                    // 0.1, c2 = 0.9 and c3 = c4 = 0.
                    coeff[Y, X].c1 = (x2 - rpx) * (y2 - rpy);
                    coeff[Y, X].c2 = (rpx - x1) * (y2 - rpy);
                    coeff[Y, X].c3 = (x2 - rpx) * (rpy - y1);
                    coeff[Y, X].c4 = (rpx - x1) * (rpy - y1);
                }
            } // end of do procesing for each position of output image

            timeEnd = DateTime.Now;
            // Read by BilinearInterpolation for the status bar, and measured with DateTime rather
            // than a Stopwatch.
            timeTook = timeEnd - timeStart;
        }

        // Open video source
        private void OpenVideoSource(IVideoSource source)
        {
            // set busy cursor
            this.Cursor = Cursors.WaitCursor;

            // close previous source
            CloseCurrentVideoSource(true);

            // start new source
            videoSourcePlayer1.VideoSource = source;
            // From here on, frames arrive through videoSourcePlayer1_NewFrame on the capture
            // thread.
            videoSourcePlayer1.Start();

            UpdateVideoState(VideoState.play);

            // 前回開いた入力画像と異なるサイズの画像がオープンされた場合
            // 入力情報＆関係各モジュールの初期化
            if (inputImageSize != prevInputImageSize)
            {
                // The same size-dependent setup as in OpenImage, driven by the camera's frame size
                // instead of a decoded file.
                isCoordMapStale = true;
                prevInputImageSize = inputImageSize;
                InitInputImageSizeDependentParams(inputImageSize);

                // 出力情報＆GUIの初期化
                InitOutImageSize(inputImageSize);

                // フォーカス調整用GUI（トラックバー）等の初期化
                InitFocusLen(inputImageSize);
            }

            // ステータスバーの初期化
            cameraName = "ビデオモード";
            ResetStatusStrip();
            UpdateStatusStrip();

            // Restarts the fps measurement, so the first tick for this source only starts the
            // stopwatch.
            stopWatch = null;
            timer.Start();

            // reset busy cursor
            this.Cursor = Cursors.Default;
        }

        // Close current video source   
        private void CloseCurrentVideoSource(bool isStop)
        {
            // Does nothing when no source is attached, which is also the case after an earlier
            // stop.
            if (videoSourcePlayer1.VideoSource != null)
            {
                if (videoSourcePlayer1.IsRunning == true)
                {
                    // Asks the capture thread to end, then polls every 100 ms for up to 30 polls,
                    // about 3 seconds, before forcing it with Stop.
                    videoSourcePlayer1.SignalToStop();

                    // wait ~ 3 seconds
                    for (int i = 0; i < 30; i++)
                    {
                        if (!videoSourcePlayer1.IsRunning)
                            break;
                        System.Threading.Thread.Sleep(100);
                    }

                    if (videoSourcePlayer1.IsRunning == true)
                    {
                        videoSourcePlayer1.Stop();
                    }
                }

                // With isStop false, as for pause, the source stays attached so that play can
                // restart it, and the last input is kept.
                if (isStop == true)
                {
                    videoSource = null;
                    videoSourcePlayer1.VideoSource = null;

                    lock (locker)
                    {
                        // 入力中に終了されると入力画像がdisposeされる → ファイルが残る（ロックされる）ので．
                        if (inputImage != null)
                        {
                            inputImage.Dispose();
                            inputImage = null;
                        }
                    }

                    // The input view goes blank. Frames already posted to the UI thread check
                    // IsRunning and are dropped rather than shown.
                    pictureBox1.Image = null;
                    pictureBox1.Invalidate();
                }
            }
        }

        /// <summary>
        /// Stops capture but keeps the device, and marks the state as paused.
        /// </summary>
        private void PauseCurrentVideoSource()
        {
            CloseCurrentVideoSource(false);
            UpdateVideoState(VideoState.pause);
        }


        /// <summary>
        /// A paused device is restarted as it is. After a stop the device is gone, so in camera
        /// mode the chooser opens again.
        /// </summary>
        private void ResumeCurrentVideoSource()
        {
            if (videoSourcePlayer1.VideoSource != null)
            {
                if (videoSourcePlayer1.IsRunning == true)
                {
                    return;
                }
                else
                {
                    videoSourcePlayer1.Start();
                    return;
                }
            }

            if (isVideoMode)
            {
                OpenVideo();
            }
        }

        /// <summary>
        /// Called on the capture thread for every frame. Each frame is shown, but only frames that
        /// find the worker idle become the new input.
        /// </summary>
        private void videoSourcePlayer1_NewFrame(object sender, ref Bitmap image)
        {
            // 取り込んだ画像に対して処理中は入力しないまま表示更新する
            // This runs on the capture thread and the player disposes its frame after the next
            // one, so a copy is shown from the UI thread, unless the camera has been paused or
            // stopped since.
            Bitmap shownFrame = (Bitmap)image.Clone();
            this.BeginInvoke(new MethodInvoker(delegate
            {
                // Skips frames that were posted just before a pause or stop, so a stopped view
                // stays blank.
                if (!videoSourcePlayer1.IsRunning)
                {
                    shownFrame.Dispose();
                    return;
                }

                Image previousFrame = pictureBox1.Image;
                pictureBox1.Image = shownFrame;
                if (previousFrame != null)
                {
                    previousFrame.Dispose();
                }
            }));

            // Frames that arrive while a correction runs are displayed but never corrected. The
            // output rate is bounded by processing time, not by the camera.
            if (!backgroundWorker1.IsBusy)
            {
                lock (locker)
                {
                    if (inputImage != null)
                    {
                        inputImage.Dispose();
                    }

                    // まだ処理していない画像に取り替える
                    inputImage = (Bitmap)image.Clone();
                }

                // In one-shot mode the newest idle-time frame is stored but not processed, so
                // buttonProcess corrects the latest frame.
                if (isAutoProcess)
                {
                    backgroundWorker1.RunWorkerAsync();
                }
            }
        }

        private void fileMenuOpen_Click(object sender, EventArgs e)
        {
            this.OpenImage();
        }

        #endregion

        private void ToolStripMenuItemOpenVideo_Click(object sender, EventArgs e)
        {
            OpenVideo();
        }

        private void ToolStripMenuItemSaveImage_Click(object sender, EventArgs e)
        {
            SaveFile(false);
        }

        private void ToolStripMenuItemSaveInputImage_Click(object sender, EventArgs e)
        {
            SaveFile(true);
        }

        private void checkBoxShowMapping_CheckedChanged(object sender, EventArgs e)
        {
            isShowMapping = checkBoxShowMapping.Checked;

        }

        /// <summary>
        /// The checked view item also decides what SaveFile() saves. Each item checks itself and
        /// clears the other two.
        /// </summary>
        private void ToolStripMenuItemInput_Click(object sender, EventArgs e)
        {
            splitContainerInputAndOutput.Panel1Collapsed = false;
            splitContainerInputAndOutput.Panel2Collapsed = true;

            ToolStripMenuItemInput.Checked = true;
            ToolStripMenuItemOutput.Checked = false;
            ToolStripMenuItemInOut.Checked = false;
        }

        private void ToolStripMenuItemOutput_Click(object sender, EventArgs e)
        {
            splitContainerInputAndOutput.Panel1Collapsed = true;
            splitContainerInputAndOutput.Panel2Collapsed = false;

            ToolStripMenuItemInput.Checked = false;
            ToolStripMenuItemOutput.Checked = true;
            ToolStripMenuItemInOut.Checked = false;
        }

        private void ToolStripMenuItemInOut_Click(object sender, EventArgs e)
        {
            splitContainerInputAndOutput.Panel1Collapsed = false;
            splitContainerInputAndOutput.Panel2Collapsed = false;

            ToolStripMenuItemInput.Checked = false;
            ToolStripMenuItemOutput.Checked = false;
            ToolStripMenuItemInOut.Checked = true;
        }

        /// <summary>
        /// Starts a correction of the current input on demand. Without an input the run returns
        /// before building a map.
        /// </summary>
        private void buttonProcess_Click(object sender, EventArgs e)
        {
            if (!backgroundWorker1.IsBusy)
            {
                backgroundWorker1.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Stops capture and releases the input image before the form goes away.
        /// </summary>
        private void FishEyeCorrectionForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            CloseCurrentVideoSource(true);
        }

        /// <summary>
        /// Shared with the play menu item. It resumes a paused device, or after a stop reopens the
        /// chooser in camera mode.
        /// </summary>
        private void buttonPlay_Click(object sender, EventArgs e)
        {
            isUserPaused = false;
            ResumeCurrentVideoSource();
            UpdateVideoState(VideoState.play);
        }

        /// <summary>
        /// Shared with the pause menu item.
        /// </summary>
        private void buttonPause_Click(object sender, EventArgs e)
        {
            isUserPaused = true;
            PauseCurrentVideoSource();
            UpdateVideoState(VideoState.pause);
        }

        /// <summary>
        /// Shared with the stop menu item. The device is detached and the input image disposed, so
        /// play has to choose a device again.
        /// </summary>
        private void buttonStop_Click(object sender, EventArgs e)
        {
            isUserPaused = true; // 再生で始められる
            CloseCurrentVideoSource(true);
            UpdateVideoState(VideoState.stop);
        }

        private void ToolStripMenuItemOutImageSizeChange_Click(object sender, EventArgs e)
        {
            ChangeOutImageSize();
        }

        // サードパーティ（ビデオデバイス）メニューのプロパティ呼び出し処理
        private void ToolStripMenuItemCameraQuality_Click(object sender, EventArgs e)
        {
            // videoSource is set only by OpenVideo and cleared by a stop, so the dialog is
            // available only while a chosen camera is attached.
            if (videoSource != null)
            {
                // VideoSouce（=videoSource; 例えば00-USB2.0 PC CAMERA）
                // のDisplayPropertyPageメソッドを呼び出す．
                // 返値はvoidだが，バック処理でメソッド定義されたモーダルなフォームが開いている．
                videoSource.DisplayPropertyPage(IntPtr.Zero); // cameraQuality
            }
            else
            {
                MessageBox.Show(
                    "カメラは未接続状態です。",
                    "Invalid Operation",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Mirrors the slider into the text box, whose handler then applies the value. It is
        /// skipped while the text box is applying its own value.
        /// </summary>
        private void trackBarFOV_ValueChanged(object sender, EventArgs e)
        {
            if (!updatingFOV)
            {
                textBoxFOV.Text = trackBarFOV.Value.ToString();
            }
        }

        /// <summary>
        /// Applies a typed or mirrored field of view. Text that does not parse throws, is caught,
        /// and changes nothing.
        /// </summary>
        private void textBoxFOV_TextChanged(object sender, EventArgs e)
        {
            updatingFOV = true;
            try
            {
                // フレームに対する歪み変換対象範囲角の視野角を変更（セレクタから呼び出される）
                FOV = Math.Max(Math.Min(int.Parse(textBoxFOV.Text), trackBarFOV.Maximum), trackBarFOV.Minimum);

                // Clamped to 60 to 360 first, since assigning a value outside the trackbar's range
                // would throw. A typed 30 is applied as 60 while the text still reads 30.
                trackBarFOV.Value = FOV;
                isCoordMapStale = true;
                // Derives a new focus length from the field of view. That value reaches the map
                // through the focus length text box.
                InitFocusLen(inputImageSize);
            }
            catch (Exception)
            {
                // nop
            }

            updatingFOV = false;
        }

        /// <summary>
        /// Mirrors the slider into textBoxFocLen, so dragging and typing both go through
        /// textBoxFocLen_TextChanged.
        /// </summary>
        private void trackBarFocLen_ValueChanged(object sender, EventArgs e)
        {
            if (!updatingFocLen)
            {
                textBoxFocLen.Text = trackBarFocLen.Value.ToString();
            }
        }

        /// <summary>
        /// Applies a typed or mirrored focus length. Unparsable text, such as an empty box, is
        /// ignored and leaves focusLen unchanged.
        /// </summary>
        private void textBoxFocLen_TextChanged(object sender, EventArgs e)
        {

            updatingFocLen = true;
            try
            {
                // フレームに対する歪み変換対象範囲角の焦点距離を変更
                focusLen = Math.Max(Math.Min(int.Parse(textBoxFocLen.Text), trackBarFocLen.Maximum), trackBarFocLen.Minimum);

                // Clamped to 20 to 1500 first. A typed 5000 sets focusLen and the slider to 1500,
                // while the text keeps 5000 because of the guard.
                trackBarFocLen.Value = focusLen;
                isCoordMapStale = true;
                // A camera's next processed frame picks up the stale map, so runs start here only
                // for a still image.
                if (isAutoProcess & (!isVideoMode) & !backgroundWorker1.IsBusy)
                {
                    backgroundWorker1.RunWorkerAsync();
                }
            }
            catch (Exception)
            {
                // nop
            }

            updatingFocLen = false;
        }

        /// <summary>
        /// Repaints so the zoomed image fits the new size at once.
        /// </summary>
        private void pictureBox1_SizeChanged(object sender, EventArgs e)
        {
            pictureBox1.Invalidate();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (AboutForm frmAbout = new AboutForm())
            {
                frmAbout.ShowDialog();
            }
        }

        /// <summary>
        /// Both radio buttons share this handler. Reading radioButtonProcessOnce gives the mode
        /// whichever of them fired.
        /// </summary>
        private void radioButtonProcessOnce_CheckedChanged(object sender, EventArgs e)
        {
            isAutoProcess = !radioButtonProcessOnce.Checked;
            buttonProcess.Enabled = radioButtonProcessOnce.Checked;
        }

        /// <summary>
        /// Clears every status label, including the fps and timing labels that only later runs and
        /// ticks fill in again.
        /// </summary>
        private void ResetStatusStrip()
        {
            labelInputInfo.Text = string.Empty;
            labelInputSize.Text = string.Empty;
            labelOutputSize.Text = string.Empty;
            labelFPS.Text = string.Empty;
            labelCoordMapBuild.Text = string.Empty;
            labelProcessing.Text = string.Empty;

            // Refresh paints at once rather than waiting for the message loop, which matters while
            // a device is opening.
            statusStrip1.Refresh();
        }

        /// <summary>
        /// Shows the source name and the current input and output sizes. The output figure is the
        /// requested size, which a map still being built may not match yet.
        /// </summary>
        private void UpdateStatusStrip()
        {
            labelInputInfo.Text = cameraName;
            labelInputSize.Text = "入力: " + inputImageSize.Width + " x " + inputImageSize.Height;
            labelOutputSize.Text = "出力: " + outImageSize.Width + " x " + outImageSize.Height;

            statusStrip1.Refresh();
        }

        // Update stats on timer
        private void timer_Tick(object sender, EventArgs e)
        {
            // Runs once a second, per the timer's interval. Without a source nothing is updated
            // and the last fps text stays.
            IVideoSource videoSource = videoSourcePlayer1.VideoSource;

            if (videoSource != null)
            {
                // get number of frames for the last second
                int framesReceived = videoSource.FramesReceived; // Originally counted（テキスト GUI5-40）

                // The first tick after a source opens only starts timing, so the rate covers a
                // full interval.
                if (stopWatch == null)
                {
                    stopWatch = new Stopwatch();
                    stopWatch.Start();
                }
                else
                {
                    stopWatch.Stop();

                    // Uses the measured time rather than the nominal 1000 ms. For example, 30
                    // frames over 1000 ms shows "30.00 fps".
                    float fps = 1000.0f * framesReceived / stopWatch.ElapsedMilliseconds;

                    labelFPS.Text = (fps).ToString("F2") + " fps";
                    statusStrip1.Refresh();

                    stopWatch.Reset();
                    stopWatch.Start();
                }
            }
        }
    }
}
