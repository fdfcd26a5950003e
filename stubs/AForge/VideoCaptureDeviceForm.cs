// Stand-in for AForge.Video.DirectShow.VideoCaptureDeviceForm: a modal dialog that lists the video
// input devices (here at most the stand-in camera) and hands on the chosen one.
namespace AForge.Video.DirectShow
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class VideoCaptureDeviceForm : Form
    {
        private readonly FilterInfoCollection videoDevices = new FilterInfoCollection(FilterCategory.VideoInputDevice);

        private readonly ListBox listBoxDevices = new ListBox();

        public VideoCaptureDeviceForm()
        {
            foreach (FilterInfo device in videoDevices)
            {
                listBoxDevices.Items.Add(device.Name);
            }

            listBoxDevices.Location = new Point(12, 12);
            listBoxDevices.Size = new Size(360, 100);
            if (videoDevices.Count != 0)
            {
                listBoxDevices.SelectedIndex = 0;
            }

            Button okButton = new Button();
            okButton.Text = "OK";
            okButton.Location = new Point(216, 124);
            okButton.Enabled = videoDevices.Count != 0;
            okButton.DialogResult = DialogResult.OK;
            okButton.Click += new EventHandler(okButton_Click);

            Button cancelButton = new Button();
            cancelButton.Text = "キャンセル";
            cancelButton.Location = new Point(297, 124);
            cancelButton.DialogResult = DialogResult.Cancel;

            Text = "カメラ選択";
            ClientSize = new Size(384, 160);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            AcceptButton = okButton;
            CancelButton = cancelButton;
            Controls.Add(listBoxDevices);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
        }

        /// <summary>
        /// The chosen camera, with its resolution set, once OK is pressed.
        /// </summary>
        public VideoCaptureDevice VideoDevice { get; private set; }

        private void okButton_Click(object sender, EventArgs e)
        {
            VideoDevice = new VideoCaptureDevice(videoDevices[listBoxDevices.SelectedIndex].MonikerString);
            // Always takes the first resolution in this stub, unlike AForge's form, which lets the
            // user pick one from a list.
            VideoDevice.VideoResolution = VideoDevice.VideoCapabilities[0];
        }
    }
}
