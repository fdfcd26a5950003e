// The forms are driven on the test's own thread, one test at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace FishEyeProject.Tests
{
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Windows.Forms;

    using Xunit;

    /// <summary>
    /// Drives the forms as a user would: their private members by reflection, and modal dialogs
    /// answered from a timer while the form's own code waits in ShowDialog.
    /// </summary>
    internal static class Ui
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, Members).GetValue(target);
        }

        public static void Click(object target, string name)
        {
            Get<ToolStripItem>(target, name).PerformClick();
        }

        /// <summary>
        /// Runs open, which shows modal dialogs, and hands each dialog in turn to its answer once it
        /// is shown. A dialog still open five seconds after its answer is closed, and the test fails.
        /// </summary>
        public static void Answer(Action open, params Action<Form>[] answers)
        {
            Stopwatch sinceAnswer = null;
            Form answered = null;
            int shown = 0;
            bool stuck = false;

            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
            {
                timer.Interval = 100;
                timer.Tick += delegate
                {
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Modal && form.Visible);
                    if (dialog == null)
                    {
                        return;
                    }

                    if (dialog != answered && shown < answers.Length)
                    {
                        sinceAnswer = Stopwatch.StartNew();
                        answered = dialog;
                        answers[shown++](dialog);
                    }
                    else if (sinceAnswer.Elapsed > TimeSpan.FromSeconds(5))
                    {
                        stuck = true;
                        dialog.Close();
                    }
                };
                timer.Start();
                open();
            }

            Assert.True(shown == answers.Length, "a dialog was not shown");
            Assert.False(stuck, "a dialog stayed open after its answer");
        }

        /// <summary>
        /// Shows a new main window, as the program starts it.
        /// </summary>
        public static FishEyeCorrectionForm NewForm()
        {
            FishEyeCorrectionForm form = new FishEyeCorrectionForm();
            form.Show();
            return form;
        }

        /// <summary>
        /// ファイル > 開く with the given file, until its correction is shown.
        /// </summary>
        public static void OpenImage(FishEyeCorrectionForm form, string path)
        {
            Answer(() => Click(form, "fileMenuOpen"), dialog => ChooseFile(dialog, path, 1));
            PumpUntil(() => Get<PictureBox>(form, "pictureBox2").Image != null && !Get<System.ComponentModel.BackgroundWorker>(form, "backgroundWorker1").IsBusy);
        }

        public static string Label(FishEyeCorrectionForm form, string name)
        {
            return Get<ToolStripStatusLabel>(form, name).Text;
        }

        /// <summary>
        /// Fills in a file dialog: the file name, the filter (1-based, as FilterIndex) and OK.
        /// </summary>
        public static void ChooseFile(Form dialog, string path, int filterIndex)
        {
            ComboBox[] boxes = Controls(dialog).OfType<ComboBox>().Where(box => box.GetType() == typeof(ComboBox)).ToArray();
            boxes.Single(box => box.DropDownStyle == ComboBoxStyle.DropDownList).SelectedIndex = filterIndex - 1;
            boxes.Single(box => box.DropDownStyle != ComboBoxStyle.DropDownList).Text = path;
            ((Button)dialog.AcceptButton).PerformClick();
        }

        public static Control[] Controls(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(Controls(child))).ToArray();
        }

        public static void PumpUntil(Func<bool> condition)
        {
            Stopwatch clock = Stopwatch.StartNew();
            while (!condition())
            {
                if (clock.Elapsed > TimeSpan.FromSeconds(20))
                {
                    throw new TimeoutException();
                }

                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static void Pump(int milliseconds)
        {
            Stopwatch clock = Stopwatch.StartNew();
            PumpUntil(() => clock.ElapsedMilliseconds >= milliseconds);
        }

        /// <summary>
        /// Writes a PNG of seeded noise, so that every pixel differs from its neighbours.
        /// </summary>
        public static string WriteImage(string folder, string name, int width, int height, int seed)
        {
            byte[] pixels = new byte[width * height * 3];
            new Random(seed).NextBytes(pixels);

            using (Bitmap image = new Bitmap(width, height, PixelFormat.Format24bppRgb))
            {
                BitmapData data = image.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
                for (int y = 0; y < height; y++)
                {
                    Marshal.Copy(pixels, y * width * 3, data.Scan0 + (y * data.Stride), width * 3);
                }

                image.UnlockBits(data);

                string path = Path.Combine(folder, name);
                image.Save(path, ImageFormat.Png);
                return path;
            }
        }

        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "FishEyeTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
