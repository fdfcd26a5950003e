/*
 * UI tests of still-image correction. Each test opens generated images in a new form through the
 * Ui helpers, then checks output sizes, pixel values, labels and the runs of backgroundWorker1.
 * Correction runs on that worker, so after each focal-length change the tests wait until it is
 * idle before comparing images. The pixel test rebuilds sampled output pixels from the form's
 * private coordinate map and input offset by bilinear blending.
 */
namespace FishEyeProject.Tests
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    using Xunit;

    public class CorrectionTests
    {
        /// <summary>
        /// A field initializer, so xUnit's new instance for each test writes its own 640 x 480
        /// image.
        /// </summary>
        private readonly string imagePath = Ui.WriteImage(Ui.NewFolder(), "fisheye.png", 640, 480, 1);

        [Fact]
        public void AnOpenedImageIsCorrectedAroundTheSameCentre()
        {
            using (FishEyeCorrectionForm form = Ui.NewForm())
            {
                Ui.OpenImage(form, imagePath);

                Bitmap output = (Bitmap)Ui.Get<PictureBox>(form, "pictureBox2").Image;
                Assert.Equal(new Size(960, 576), output.Size);
                using (Bitmap input = new Bitmap(imagePath))
                {
                    // The output centre (480, 288) must take the input centre (320, 240), so both
                    // images share one centre point.
                    Assert.Equal(input.GetPixel(320, 240), output.GetPixel(480, 288));

                    // Beside the centre the correction is almost unscaled: 0.9999924 px from it.
                    Assert.Equal(input.GetPixel(321, 240), output.GetPixel(481, 288));
                }

                // 640 / (5 × sin 90°)
                Assert.Equal("128", Ui.Get<TextBox>(form, "textBoxFocLen").Text);
                Assert.Equal(imagePath, Ui.Label(form, "labelInputInfo"));
                Assert.Equal("入力: 640 x 480", Ui.Label(form, "labelInputSize"));
                Assert.Equal("出力: 960 x 576", Ui.Label(form, "labelOutputSize"));
                // The times vary from run to run, so only their whole-millisecond form is checked.
                Assert.Matches(@"^マップ作成: \d+ ms$", Ui.Label(form, "labelCoordMapBuild"));
                Assert.Matches(@"^補正処理: \d+ ms$", Ui.Label(form, "labelProcessing"));
            }
        }

        [Fact]
        public void ASmallImageIsCorrectedAndAFileThatCannotBeOpenedIsReportedAndChangesNothing()
        {
            string folder = Ui.NewFolder();
            string broken = Path.Combine(folder, "broken.png");
            // A file with a .png name whose contents the form cannot load as an image.
            File.WriteAllBytes(broken, new byte[] { 1, 2, 3, 4 });

            using (FishEyeCorrectionForm form = Ui.NewForm())
            {
                // 64 / (5 × sin 90°) is below the shortest focal length, 20.
                Ui.OpenImage(form, Ui.WriteImage(folder, "small.png", 64, 48, 5));
                Assert.Equal("20", Ui.Get<TextBox>(form, "textBoxFocLen").Text);
                Image input = Ui.Get<PictureBox>(form, "pictureBox1").Image;
                Image output = Ui.Get<PictureBox>(form, "pictureBox2").Image;

                string caption = null;
                // The open dialog is answered with the broken file; the next dialog, the error
                // box, has its caption read and is then closed.
                Ui.Answer(
                    () => Ui.Click(form, "fileMenuOpen"),
                    dialog => Ui.ChooseFile(dialog, broken, 1),
                    dialog => { caption = dialog.Text; dialog.Close(); });
                Assert.Equal("エラー", caption);

                // The same image objects stay in both boxes, so a failed open replaces nothing.
                Assert.Same(input, Ui.Get<PictureBox>(form, "pictureBox1").Image);
                Assert.Equal(64, input.Width);
                Assert.Same(output, Ui.Get<PictureBox>(form, "pictureBox2").Image);
                Assert.Equal("入力: 64 x 48", Ui.Label(form, "labelInputSize"));
            }
        }

        [Fact]
        public void AnImageOpenedDuringARunLetsThatRunFinish()
        {
            string folder = Ui.NewFolder();
            // Images of 2000 x 1500 make a run long enough that the second open arrives while it
            // is still busy.
            string second = Ui.WriteImage(folder, "second.png", 2000, 1500, 7);

            using (FishEyeCorrectionForm form = Ui.NewForm())
            {
                Ui.OpenImage(form, Ui.WriteImage(folder, "first.png", 2000, 1500, 6));
                PictureBox outputBox = Ui.Get<PictureBox>(form, "pictureBox2");
                Image shown = outputBox.Image;
                // Once mode, so only the Process button starts a run.
                Ui.Get<RadioButton>(form, "radioButtonProcessOnce").Checked = true;

                Ui.Answer(
                    () =>
                    {
                        // The run is started and the open menu is clicked at once, before the run
                        // can finish.
                        Ui.Get<Button>(form, "buttonProcess").PerformClick();
                        Ui.Click(form, "fileMenuOpen");
                    },
                    dialog => Ui.ChooseFile(dialog, second, 1));

                // After the worker goes idle, 100 more ms of pumping lets its completion reach the
                // output box before the check.
                Ui.PumpUntil(() => !Ui.Get<BackgroundWorker>(form, "backgroundWorker1").IsBusy);
                Ui.Pump(100);
                Assert.NotSame(shown, outputBox.Image);
            }
        }

        [Fact]
        public void EachOutputPixelBlendsItsFourInputNeighboursOrIsBlackOutsideTheInput()
        {
            using (FishEyeCorrectionForm form = Ui.NewForm())
            using (Bitmap input = new Bitmap(imagePath))
            {
                Ui.OpenImage(form, imagePath);
                PictureBox outputBox = Ui.Get<PictureBox>(form, "pictureBox2");
                Image first = outputBox.Image;

                // A long focal length maps the output's corners outside the input.
                Ui.Get<TextBox>(form, "textBoxFocLen").Text = "400";
                Ui.PumpUntil(() => outputBox.Image != first && !Ui.Get<BackgroundWorker>(form, "backgroundWorker1").IsBusy);

                Bitmap output = (Bitmap)outputBox.Image;
                // Read by reflection: the map is a two-dimensional array indexed [y, x] whose
                // elements have float X and Y fields, which become input positions once
                // inputOffset is added.
                Array map = Ui.Get<Array>(form, "fishEyeRealCoordMap");
                Point offset = Ui.Get<Point>(form, "inputOffset");
                int outside = 0;

                // Only every seventh pixel in each direction is checked, to keep the number of
                // GetPixel calls down.
                for (int y = 0; y < output.Height; y += 7)
                {
                    for (int x = 0; x < output.Width; x += 7)
                    {
                        object point = map.GetValue(y, x);
                        float inX = (float)point.GetType().GetField("X").GetValue(point) + offset.X;
                        float inY = (float)point.GetType().GetField("Y").GetValue(point) + offset.Y;
                        int x1 = (int)Math.Floor(inX);
                        int y1 = (int)Math.Floor(inY);
                        Color actual = output.GetPixel(x, y);

                        // The blend reads a 2 x 2 block, so x1 + 1 and y1 + 1 must also lie inside
                        // the input. Any sample without that block must be pure black.
                        if (x1 < 0 || y1 < 0 || x1 + 1 >= input.Width || y1 + 1 >= input.Height)
                        {
                            outside++;
                            Assert.Equal(Color.FromArgb(0, 0, 0).ToArgb(), actual.ToArgb());
                            continue;
                        }

                        // For example, inX 10.25 and inY 4.5 give weights 0.25 and 0.5, so pixels
                        // (10,4), (11,4), (10,5) and (11,5) count 0.375, 0.125, 0.375 and 0.125.
                        double wx = inX - x1;
                        double wy = inY - y1;
                        Func<Func<Color, int>, double> blend = channel =>
                            ((1 - wx) * (1 - wy) * channel(input.GetPixel(x1, y1)))
                            + (wx * (1 - wy) * channel(input.GetPixel(x1 + 1, y1)))
                            + ((1 - wx) * wy * channel(input.GetPixel(x1, y1 + 1)))
                            + (wx * wy * channel(input.GetPixel(x1 + 1, y1 + 1)));

                        // Each channel may differ by one level either way, to allow for rounding
                        // in the form's own blend.
                        Assert.InRange(actual.R, blend(c => c.R) - 1, blend(c => c.R) + 1);
                        Assert.InRange(actual.G, blend(c => c.G) - 1, blend(c => c.G) + 1);
                        Assert.InRange(actual.B, blend(c => c.B) - 1, blend(c => c.B) + 1);
                    }
                }

                // At least one sample must lie outside, which shows that focal length 400 pushed
                // the corners out. The upper bound, width / 7 times height / 7, is a little below
                // the number of samples taken.
                Assert.InRange(outside, 1, (output.Width / 7) * (output.Height / 7));
            }
        }

        [Fact]
        public void FocalLengthRedrawsAtOnceInContinuousModeAndOnlyOnRequestInOnceMode()
        {
            using (FishEyeCorrectionForm form = Ui.NewForm())
            {
                Ui.OpenImage(form, imagePath);
                PictureBox outputBox = Ui.Get<PictureBox>(form, "pictureBox2");
                TextBox focalLength = Ui.Get<TextBox>(form, "textBoxFocLen");
                BackgroundWorker worker = Ui.Get<BackgroundWorker>(form, "backgroundWorker1");
                Image shown = outputBox.Image;

                // In continuous mode, moving the track bar starts a new run and copies the value
                // into the text box.
                Ui.Get<TrackBar>(form, "trackBarFocLen").Value = 300;
                Ui.PumpUntil(() => outputBox.Image != shown && !worker.IsBusy);
                Assert.Equal("300", focalLength.Text);

                shown = outputBox.Image;
                // Text that is not a number leaves focusLen at 300 and starts no run.
                focalLength.Text = "abc";
                Ui.Pump(500);
                Assert.Equal(300, Ui.Get<int>(form, "focusLen"));
                Assert.Same(shown, outputBox.Image);

                // In once mode even a valid new value changes nothing shown until Process is
                // clicked.
                Ui.Get<RadioButton>(form, "radioButtonProcessOnce").Checked = true;
                focalLength.Text = "500";
                Ui.Pump(500);
                Assert.Same(shown, outputBox.Image);

                Ui.Get<Button>(form, "buttonProcess").PerformClick();
                Ui.PumpUntil(() => outputBox.Image != shown);
            }
        }

        [Fact]
        public void AFocalLengthSetWhileTheMapIsBuiltEndsWithTheOutputOfTheLastValue()
        {
            using (FishEyeCorrectionForm form = Ui.NewForm())
            {
                Ui.OpenImage(form, Ui.WriteImage(Ui.NewFolder(), "large.png", 1280, 960, 2));
                PictureBox outputBox = Ui.Get<PictureBox>(form, "pictureBox2");
                TextBox focalLength = Ui.Get<TextBox>(form, "textBoxFocLen");
                BackgroundWorker worker = Ui.Get<BackgroundWorker>(form, "backgroundWorker1");

                focalLength.Text = "600";
                Ui.PumpUntil(() => !worker.IsBusy);
                // A clone, so the reference image survives later runs that replace the box's
                // image.
                Bitmap expected = (Bitmap)outputBox.Image.Clone();

                // The second value comes while the map for the first one is being built.
                focalLength.Text = "60";
                // Blocks the UI thread without pumping, so the second change comes 50 ms later
                // whatever the worker has done meanwhile.
                System.Threading.Thread.Sleep(50);
                focalLength.Text = "600";
                Ui.PumpUntil(() => !worker.IsBusy);

                Bitmap output = (Bitmap)outputBox.Image;
                // Every fifth pixel must match the output of a single run at 600 exactly, so no
                // result built for 60 may show.
                for (int y = 0; y < output.Height; y += 5)
                {
                    for (int x = 0; x < output.Width; x += 5)
                    {
                        Assert.Equal(expected.GetPixel(x, y), output.GetPixel(x, y));
                    }
                }

                expected.Dispose();
            }
        }
    }
}
