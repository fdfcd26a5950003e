/*
 * Dialog for choosing an output width and height, optionally keeping the input image's aspect
 * ratio. The caller passes the input size, the current output size and the checkbox state, then
 * reads OutImageSize and IsPreserveAspectRatio once the dialog closes. When the ratio is followed,
 * each box's ValueChanged handler sets the other box through SetSize. SetSize raises updatingSize
 * while it writes, so the second box's handler does not write back into the first.
 */
namespace FishEyeProject
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 出力画像サイズの変更ダイアログ．
    /// </summary>
    public partial class SetOutImageSizeForm : Form
    {
        private Size inputImageSize;

        private bool updatingSize;

        public SetOutImageSizeForm(Size inputImageSize, Size outImageSize, bool isPreserveAspectRatio)
        {
            InitializeComponent();

            this.inputImageSize = inputImageSize;
            labelInputSizeValue.Text = inputImageSize.Width + " x " + inputImageSize.Height;

            // 画像を開く前のサイズは 0 なので，入力欄の範囲に収める
            SetSize(numericUpDownWidth, outImageSize.Width);
            SetSize(numericUpDownHeight, outImageSize.Height);
            checkBoxPreserveAspectRatio.Checked = isPreserveAspectRatio;
        }

        public Size OutImageSize
        {
            get { return new Size((int)numericUpDownWidth.Value, (int)numericUpDownHeight.Value); }
        }

        public bool IsPreserveAspectRatio
        {
            get { return checkBoxPreserveAspectRatio.Checked; }
        }

        /// <summary>
        /// 縦横比を保持する場合で，入力画像があり，もう一方の欄から設定中でないとき．
        /// </summary>
        private bool IsFollowingAspectRatio
        {
            get { return checkBoxPreserveAspectRatio.Checked && !updatingSize && inputImageSize.Width != 0 && inputImageSize.Height != 0; }
        }

        private void SetSize(NumericUpDown target, decimal value)
        {
            updatingSize = true;
            // Math.Round on a decimal rounds halves to even, so 600.5 becomes 600. The result is
            // then clamped to the box's range of 1 to 10000.
            target.Value = Math.Max(target.Minimum, Math.Min(target.Maximum, Math.Round(value)));
            updatingSize = false;
        }

        private void numericUpDownWidth_ValueChanged(object sender, EventArgs e)
        {
            if (IsFollowingAspectRatio)
            {
                // For example, an input of 640 x 480 and a new width of 800 give a height of 800 ×
                // 480 / 640 = 600.
                SetSize(numericUpDownHeight, numericUpDownWidth.Value * inputImageSize.Height / inputImageSize.Width);
            }
        }

        private void numericUpDownHeight_ValueChanged(object sender, EventArgs e)
        {
            if (IsFollowingAspectRatio)
            {
                SetSize(numericUpDownWidth, numericUpDownHeight.Value * inputImageSize.Width / inputImageSize.Height);
            }
        }
    }
}
