// Stand-in for AForge.Video.DirectShow.VideoCaptureDevice. No camera is attached here, so this one
// plays the images of a folder (its moniker), in name order and repeating, as frames on its own
// thread at about 15 frames a second, until it is stopped.
namespace AForge.Video.DirectShow
{
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// Carries only FrameSize in this stub, unlike AForge's class, which also reports frame rates
    /// and bit count.
    /// </summary>
    public class VideoCapabilities
    {
        internal VideoCapabilities(Size frameSize)
        {
            FrameSize = frameSize;
        }

        public Size FrameSize { get; private set; }
    }

    public class VideoCaptureDevice : IVideoSource
    {
        private const int FrameInterval = 1000 / 15;

        private static readonly string[] ImageExtensions = { ".bmp", ".jpg", ".jpeg", ".png" };

        private readonly string folder;

        private Thread thread;

        private ManualResetEvent stopEvent;

        private int framesReceived;

        public VideoCaptureDevice(string deviceMoniker)
        {
            folder = deviceMoniker;
        }

        public event NewFrameEventHandler NewFrame;

        /// <summary>
        /// The resolutions the camera gives: the size of the folder's first image.
        /// </summary>
        public VideoCapabilities[] VideoCapabilities
        {
            get
            {
                using (Image first = Image.FromFile(ListImages(folder)[0]))
                {
                    return new[] { new VideoCapabilities(first.Size) };
                }
            }
        }

        public VideoCapabilities VideoResolution { get; set; }

        public int FramesReceived
        {
            get { return Interlocked.Exchange(ref framesReceived, 0); }
        }

        public bool IsRunning
        {
            get { return thread != null && thread.IsAlive; }
        }

        public void Start()
        {
            if (!IsRunning)
            {
                stopEvent = new ManualResetEvent(false);
                thread = new Thread(WorkerThread);
                thread.IsBackground = true;
                thread.Start();
            }
        }

        public void SignalToStop()
        {
            if (IsRunning)
            {
                stopEvent.Set();
            }
        }

        public void Stop()
        {
            if (IsRunning)
            {
                stopEvent.Set();
                thread.Join();
            }
        }

        /// <summary>
        /// A plain modal window with the camera's folder and frame size.
        /// </summary>
        public void DisplayPropertyPage(IntPtr parentWindow)
        {
            // parentWindow is ignored in this stub, and the window opens without that owner.
            // AForge instead shows the device's DirectShow property page with that handle as its
            // parent.
            using (Form page = new Form())
            {
                Label label = new Label();
                label.AutoSize = true;
                label.Location = new Point(12, 12);
                label.Text = "フォルダ: " + folder + Environment.NewLine
                    + "フレームサイズ: " + VideoResolution.FrameSize.Width + " x " + VideoResolution.FrameSize.Height;

                Button okButton = new Button();
                okButton.Text = "OK";
                okButton.DialogResult = DialogResult.OK;
                okButton.Location = new Point(12, 60);

                page.Text = "カメラのプロパティ";
                page.FormBorderStyle = FormBorderStyle.FixedDialog;
                page.StartPosition = FormStartPosition.CenterParent;
                page.MaximizeBox = false;
                page.MinimizeBox = false;
                page.ShowInTaskbar = false;
                page.AutoSize = true;
                page.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                page.Padding = new Padding(12);
                page.AcceptButton = okButton;
                page.Controls.Add(label);
                page.Controls.Add(okButton);
                page.ShowDialog();
            }
        }

        internal static string[] ListImages(string folder)
        {
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
            {
                return new string[0];
            }

            return Directory.GetFiles(folder)
                .Where(file => ImageExtensions.Contains(Path.GetExtension(file).ToLowerInvariant()))
                .OrderBy(file => file, StringComparer.Ordinal)
                .ToArray();
        }

        private void WorkerThread()
        {
            string[] files = ListImages(folder);
            Stopwatch clock = Stopwatch.StartNew();

            // Frame n is due at n × FrameInterval, so the rate stays steady whatever a frame costs.
            for (long n = 0; !stopEvent.WaitOne((int)Math.Max(0, n * FrameInterval - clock.ElapsedMilliseconds)); n++)
            {
                using (Image image = Image.FromFile(files[n % files.Length]))
                using (Bitmap frame = new Bitmap(image))
                {
                    Interlocked.Increment(ref framesReceived);

                    NewFrameEventHandler handler = NewFrame;
                    if (handler != null)
                    {
                        handler(this, new NewFrameEventArgs(frame));
                    }
                }
            }
        }
    }
}
