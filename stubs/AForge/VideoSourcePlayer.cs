// Stand-in for AForge.Controls.VideoSourcePlayer: a control that runs a video source and hands each
// frame on through NewFrame as its own copy. The form hides it and shows the frames itself, so it
// does not paint.
namespace AForge.Controls
{
    using System.Drawing;
    using System.Windows.Forms;

    using AForge.Video;

    public class VideoSourcePlayer : Control
    {
        private IVideoSource videoSource;

        private Bitmap currentFrame;

        public delegate void NewFrameHandler(object sender, ref Bitmap image);

        public event NewFrameHandler NewFrame;

        public IVideoSource VideoSource
        {
            get
            {
                return videoSource;
            }
            set
            {
                if (videoSource != null)
                {
                    videoSource.NewFrame -= new NewFrameEventHandler(videoSource_NewFrame);
                }

                videoSource = value;

                if (videoSource != null)
                {
                    videoSource.NewFrame += new NewFrameEventHandler(videoSource_NewFrame);
                }
            }
        }

        public bool IsRunning
        {
            get { return videoSource != null && videoSource.IsRunning; }
        }

        public void Start()
        {
            if (videoSource != null)
            {
                videoSource.Start();
            }
        }

        public void SignalToStop()
        {
            if (videoSource != null)
            {
                videoSource.SignalToStop();
            }
        }

        public void Stop()
        {
            if (videoSource != null)
            {
                videoSource.Stop();
            }
        }

        // Runs on the source's thread. The copy stays the current frame, and so stays valid for
        // whoever shows it, until the next frame has been handed on.
        private void videoSource_NewFrame(object sender, NewFrameEventArgs eventArgs)
        {
            Bitmap frame = (Bitmap)eventArgs.Frame.Clone();

            NewFrameHandler handler = NewFrame;
            if (handler != null)
            {
                handler(this, ref frame);
            }

            Bitmap previousFrame = currentFrame;
            currentFrame = frame;
            if (previousFrame != null)
            {
                previousFrame.Dispose();
            }
        }
    }
}
