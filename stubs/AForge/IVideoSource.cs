// Stand-in for AForge.Video: the video source interface that the form and the player use.
namespace AForge.Video
{
    using System;
    using System.Drawing;

    public delegate void NewFrameEventHandler(object sender, NewFrameEventArgs eventArgs);

    public class NewFrameEventArgs : EventArgs
    {
        public NewFrameEventArgs(Bitmap frame)
        {
            Frame = frame;
        }

        /// <summary>
        /// The frame; it belongs to the source and is valid only during the event.
        /// </summary>
        public Bitmap Frame { get; private set; }
    }

    public interface IVideoSource
    {
        event NewFrameEventHandler NewFrame;

        /// <summary>
        /// Frames delivered since this property was last read.
        /// </summary>
        int FramesReceived { get; }

        bool IsRunning { get; }

        void Start();

        void SignalToStop();

        void Stop();
    }
}
