/*
 * UI tests of video mode, fed by a camera that plays images from a folder. The constructor writes
 * three 160 x 120 images to a new folder and points STUB_CAMERA at it, so the form finds one
 * device when it starts; Dispose clears the variable. StartWithCamera shows the form, accepts the
 * camera dialog and waits for a corrected frame. The tests then drive play, pause, stop and the
 * camera menu items through the Ui helpers, and check the labels, the button states, the player
 * and the capture device.
 */
namespace FishEyeProject.Tests
{
    using System;
    using System.Drawing;
    using System.Globalization;
    using System.Threading;
    using System.Windows.Forms;

    using AForge.Controls;
    using AForge.Video.DirectShow;

    using Xunit;

    public class CameraTests : IDisposable
    {
        public CameraTests()
        {
            string folder = Ui.NewFolder();
            for (int i = 0; i < 3; i++)
            {
                Ui.WriteImage(folder, "frame" + i + ".png", 160, 120, 10 + i);
            }

            // xUnit builds a new instance for each test, so every test gets its own folder. The
            // variable must be set before the form exists, because the device list is read when
            // the camera dialog is constructed.
            Environment.SetEnvironmentVariable("STUB_CAMERA", folder);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("STUB_CAMERA", null);
        }

        [Fact]
        public void FramesAreShownAndCorrectedUntilPausedOrStopped()
        {
            using (FishEyeCorrectionForm form = StartWithCamera())
            {
                PictureBox input = Ui.Get<PictureBox>(form, "pictureBox1");
                PictureBox output = Ui.Get<PictureBox>(form, "pictureBox2");
                VideoSourcePlayer player = Ui.Get<VideoSourcePlayer>(form, "videoSourcePlayer1");

                // Frames come on the capture thread, and must be shown from this one.
                int uiThread = Thread.CurrentThread.ManagedThreadId;
                int shownFrom = uiThread;
                // Invalidated is raised on the thread that changed the picture box, so any frame
                // set from the capture thread would leave that thread's id here.
                input.Invalidated += delegate { shownFrom = Thread.CurrentThread.ManagedThreadId; };

                Assert.Equal("ビデオモード", Ui.Label(form, "labelInputInfo"));
                Assert.Equal("入力: 160 x 120", Ui.Label(form, "labelInputSize"));
                // 240 x 144 is 160 × 1.5 by 120 × 1.2, the same ratios as 960 x 576 from a 640 x
                // 480 image.
                Assert.Equal("出力: 240 x 144", Ui.Label(form, "labelOutputSize"));
                AssertButtons(form, false, true, true);

                Image shown = output.Image;
                Ui.PumpUntil(() => output.Image != shown);
                // The camera sends about 15 frames a second, so a rate above 5 fps shows that
                // frames keep arriving.
                Ui.PumpUntil(() => Ui.Label(form, "labelFPS").EndsWith(" fps") && double.Parse(Ui.Label(form, "labelFPS").Split(' ')[0], CultureInfo.CurrentCulture) > 5);
                Assert.Equal(uiThread, shownFrom);

                Ui.Click(form, "ToolStripMenuItemPause");
                AssertButtons(form, true, false, true);
                Assert.False(player.IsRunning);
                shown = input.Image;
                // 300 ms leaves room for about four frames at 15 fps, so an unchanged image shows
                // that the pause held.
                Ui.Pump(300);
                Assert.Same(shown, input.Image);

                Ui.Get<Button>(form, "buttonPlay").PerformClick();
                AssertButtons(form, false, true, true);
                Ui.PumpUntil(() => input.Image != shown);

                Ui.Get<Button>(form, "buttonStop").PerformClick();
                AssertButtons(form, true, false, false);
                // Stop clears the input picture, whereas pause keeps the last frame.
                Assert.Null(input.Image);
                Assert.False(player.IsRunning);

                string caption = null;
                // Once the camera is stopped, the quality item answers with a message box
                // captioned Invalid Operation instead of the property page.
                Ui.Answer(() => Ui.Click(form, "ToolStripMenuItemCameraQuality"), dialog => { caption = dialog.Text; dialog.Close(); });
                Assert.Equal("Invalid Operation", caption);
            }
        }

        [Fact]
        public void ACameraChosenAgainStaysConnectedAndClosingStopsIt()
        {
            FishEyeCorrectionForm form = StartWithCamera();

            // Choosing the camera again through the open-video item must leave a device connected,
            // so the quality item then opens a page rather than the error.
            Ui.Answer(() => Ui.Click(form, "ToolStripMenuItemOpenVideo"), dialog => ((Button)dialog.AcceptButton).PerformClick());
            string caption = null;
            Ui.Answer(() => Ui.Click(form, "ToolStripMenuItemCameraQuality"), dialog => { caption = dialog.Text; dialog.Close(); });
            Assert.NotEqual("Invalid Operation", caption);

            // Reads the form's private videoSource field, so the test can check that closing the
            // form stops the capture thread.
            VideoCaptureDevice camera = Ui.Get<VideoCaptureDevice>(form, "videoSource");
            Assert.True(camera.IsRunning);
            // No using block here, because closing a form opened with Show disposes it. The assert
            // below needs the camera to be stopped by the time Close returns.
            form.Close();
            Assert.False(camera.IsRunning);
        }

        // At start the form finds the camera and asks which to use.
        private static FishEyeCorrectionForm StartWithCamera()
        {
            FishEyeCorrectionForm form = new FishEyeCorrectionForm();
            // Showing the form raises the camera dialog, and its accept button chooses the single
            // listed device.
            Ui.Answer(form.Show, dialog => ((Button)dialog.AcceptButton).PerformClick());
            Ui.PumpUntil(() => Ui.Get<PictureBox>(form, "pictureBox2").Image != null);
            return form;
        }

        private static void AssertButtons(FishEyeCorrectionForm form, bool play, bool pause, bool stop)
        {
            Assert.Equal(
                new[] { play, pause, stop },
                new[] { Ui.Get<Button>(form, "buttonPlay").Enabled, Ui.Get<Button>(form, "buttonPause").Enabled, Ui.Get<Button>(form, "buttonStop").Enabled });
        }
    }
}
