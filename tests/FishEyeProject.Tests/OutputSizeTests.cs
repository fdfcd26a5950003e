/*
 * Exercises the output-size dialog opened from the 補正設定 menu while a 640 x 480 noise image is
 * loaded. It checks three things: OK changes the status label and the redrawn output; a change
 * made during a map build leaves that build at its starting size; and the keep-aspect check and
 * Cancel behave as expected. A timer fills in each modal dialog while the menu click waits in it,
 * and pumping lets the background redraw finish before the asserts run.
 */
namespace FishEyeProject.Tests
{
    using System.Drawing;
    using System.Windows.Forms;

    using Xunit;

    public class OutputSizeTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test writes its own image into a
        /// fresh temporary folder.
        /// </summary>
        private readonly string imagePath = Ui.WriteImage(Ui.NewFolder(), "fisheye.png", 640, 480, 3);

        [Fact]
        public void OkSetsTheOutputSizeAndRedrawsIt()
        {
            using (FishEyeCorrectionForm form = Ui.NewForm())
            {
                Ui.OpenImage(form, imagePath);

                SetSize(form, 800, 600);

                Assert.Equal("出力: 800 x 600", Ui.Label(form, "labelOutputSize"));
                // The redraw is not finished when the dialog closes, so messages are pumped until
                // the output picture reaches 800 x 600, or a TimeoutException is thrown after 20
                // seconds.
                Ui.PumpUntil(() => Ui.Get<PictureBox>(form, "pictureBox2").Image.Size == new Size(800, 600));
            }
        }

        [Fact]
        public void ASizeSetWhileTheMapIsBuiltLeavesThatRunToFinishAtTheSizeItBegan()
        {
            using (FishEyeCorrectionForm form = Ui.NewForm())
            {
                Ui.OpenImage(form, imagePath);
                PictureBox outputBox = Ui.Get<PictureBox>(form, "pictureBox2");
                Image shown = outputBox.Image;
                // With process-once chosen, the button click below starts one build, and the test
                // then waits for that build to end.
                Ui.Get<RadioButton>(form, "radioButtonProcessOnce").Checked = true;
                // The run starts at 4000 x 2400, large enough that the build is still going when
                // the dialog answer lands.
                SetSize(form, 4000, 2400);

                // The wider size is set about a tenth of a second into the build, which takes more.
                Ui.Answer(
                    () =>
                    {
                        Ui.Get<Button>(form, "buttonProcess").PerformClick();
                        Ui.Click(form, "ToolStripMenuItemOutImageSizeChange");
                    },
                    dialog =>
                    {
                        Ui.Get<NumericUpDown>(dialog, "numericUpDownWidth").Value = 4200;
                        ((Button)dialog.AcceptButton).PerformClick();
                    });

                Ui.PumpUntil(() => !Ui.Get<System.ComponentModel.BackgroundWorker>(form, "backgroundWorker1").IsBusy);
                // The short pump lets any update queued when the worker finished reach the picture
                // box before it is checked.
                Ui.Pump(100);
                Assert.NotSame(shown, outputBox.Image);
                // The new image keeps 4000 x 2400 rather than the 4200 width set during the run.
                Assert.Equal(new Size(4000, 2400), outputBox.Image.Size);
            }
        }

        [Fact]
        public void KeptAspectRatioFollowsTheInputAndCancelChangesNothing()
        {
            using (FishEyeCorrectionForm form = Ui.NewForm())
            {
                // Before any image the sizes are 0; the dialog still opens.
                decimal[] empty = null;
                Ui.Answer(
                    () => Ui.Click(form, "ToolStripMenuItemOutImageSizeChange"),
                    dialog =>
                    {
                        empty = new[] { Ui.Get<NumericUpDown>(dialog, "numericUpDownWidth").Value, Ui.Get<NumericUpDown>(dialog, "numericUpDownHeight").Value };
                        ((Button)dialog.CancelButton).PerformClick();
                    });
                // With no image open, both fields read 1.
                Assert.Equal(new decimal[] { 1, 1 }, empty);

                Ui.OpenImage(form, imagePath);
                Image shown = Ui.Get<PictureBox>(form, "pictureBox2").Image;

                decimal heightFromWidth = 0;
                decimal widthFromHeight = 0;
                Ui.Answer(
                    () => Ui.Click(form, "ToolStripMenuItemOutImageSizeChange"),
                    dialog =>
                    {
                        NumericUpDown width = Ui.Get<NumericUpDown>(dialog, "numericUpDownWidth");
                        NumericUpDown height = Ui.Get<NumericUpDown>(dialog, "numericUpDownHeight");
                        Ui.Get<CheckBox>(dialog, "checkBoxPreserveAspectRatio").Checked = true;
                        width.Value = 800;
                        heightFromWidth = height.Value;
                        height.Value = 300;
                        widthFromHeight = width.Value;
                        ((Button)dialog.CancelButton).PerformClick();
                    });

                // The input is 640 x 480, a 4:3 ratio, so width 800 gives height 800 * 3 / 4 =
                // 600, and height 300 gives width 300 * 4 / 3 = 400.
                Assert.Equal(600, heightFromWidth);
                Assert.Equal(400, widthFromHeight);
                // Cancel leaves the size that opening the image set, and after 300 ms of pumping
                // the same image object is still shown, so no redraw started.
                Assert.Equal("出力: 960 x 576", Ui.Label(form, "labelOutputSize"));
                Ui.Pump(300);
                Assert.Same(shown, Ui.Get<PictureBox>(form, "pictureBox2").Image);
            }
        }

        // 補正設定 > 出力画像サイズ変更, OK with the given size.
        private static void SetSize(FishEyeCorrectionForm form, int width, int height)
        {
            Ui.Answer(
                () => Ui.Click(form, "ToolStripMenuItemOutImageSizeChange"),
                dialog =>
                {
                    Ui.Get<NumericUpDown>(dialog, "numericUpDownWidth").Value = width;
                    Ui.Get<NumericUpDown>(dialog, "numericUpDownHeight").Value = height;
                    ((Button)dialog.AcceptButton).PerformClick();
                });
        }
    }
}
