/*
 * Opens a generated image, saves it through the two ファイル save commands, then reads the written
 * files back to check their format and size. It also checks that a failed write and a save with
 * nothing open each end in a dialog captioned エラー. Ui.ChooseFile fills in each file dialog, and
 * its filter index picks the format.
 */
namespace FishEyeProject.Tests
{
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;

    using Xunit;

    public class SaveTests
    {
        [Fact]
        public void SavesTheCorrectedAndTheInputImageInTheChosenFormat()
        {
            string folder = Ui.NewFolder();
            string corrected = Path.Combine(folder, "corrected.png");
            string input = Path.Combine(folder, "input.jpg");

            using (FishEyeCorrectionForm form = Ui.NewForm())
            {
                Ui.OpenImage(form, Ui.WriteImage(folder, "fisheye.png", 640, 480, 2));

                // Filter 3 writes PNG and filter 2 writes JPEG, as the RawFormat checks below
                // confirm.
                Ui.Answer(() => Ui.Click(form, "ToolStripMenuItemSaveImage"), dialog => Ui.ChooseFile(dialog, corrected, 3));
                Ui.Answer(() => Ui.Click(form, "ToolStripMenuItemSaveInputImage"), dialog => Ui.ChooseFile(dialog, input, 2));
            }

            using (Image image = Image.FromFile(corrected))
            {
                Assert.Equal(ImageFormat.Png, image.RawFormat);
                // The corrected image is saved at the output size, 960 x 576 for this 640 x 480
                // input, while the input image keeps 640 x 480.
                Assert.Equal(new Size(960, 576), image.Size);
            }

            using (Image image = Image.FromFile(input))
            {
                Assert.Equal(ImageFormat.Jpeg, image.RawFormat);
                Assert.Equal(new Size(640, 480), image.Size);
            }
        }

        [Fact]
        public void ASaveThatFailsIsReported()
        {
            string folder = Ui.NewFolder();

            // A name longer than the file system allows cannot be written.
            string target = Path.Combine(folder, new string('a', 300) + ".png");

            using (FishEyeCorrectionForm form = Ui.NewForm())
            {
                Ui.OpenImage(form, Ui.WriteImage(folder, "fisheye.png", 160, 120, 4));

                string caption = null;
                // There are two answers: the save dialog first, then the error box that the failed
                // write brings up, whose caption is read before the box is closed.
                Ui.Answer(
                    () => Ui.Click(form, "ToolStripMenuItemSaveImage"),
                    dialog => Ui.ChooseFile(dialog, target, 3),
                    dialog => { caption = dialog.Text; dialog.Close(); });
                Assert.Equal("エラー", caption);
            }
        }

        [Fact]
        public void SavingWithNoImageOpenWarns()
        {
            using (FishEyeCorrectionForm form = Ui.NewForm())
            {
                // With no image loaded, each save command opens an error box where a file dialog
                // would otherwise be answered.
                foreach (string menuItem in new[] { "ToolStripMenuItemSaveImage", "ToolStripMenuItemSaveInputImage" })
                {
                    string caption = null;
                    Ui.Answer(() => Ui.Click(form, menuItem), dialog => { caption = dialog.Text; dialog.Close(); });
                    Assert.Equal("エラー", caption);
                }
            }
        }
    }
}
