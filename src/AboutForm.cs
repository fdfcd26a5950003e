/*
 * After the designer layout is built, the version label is overwritten with the executing
 * assembly's version.
 */
namespace FishEyeProject
{
    using System.Reflection;
    using System.Windows.Forms;

    /// <summary>
    /// プログラム名とバージョンを表示するダイアログ．
    /// </summary>
    public partial class AboutForm : Form
    {
        public AboutForm()
        {
            InitializeComponent();

            labelVersion.Text = "バージョン " + Assembly.GetExecutingAssembly().GetName().Version;
        }
    }
}
