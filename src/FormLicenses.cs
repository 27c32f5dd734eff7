using System.Windows.Forms;

namespace Media2DICOM
{
    public partial class FormLicenses : Form
    {
        /// <summary>
        /// OK sets DialogResult, which closes this form shown with ShowDialog.
        /// </summary>
        public FormLicenses()
        {
            InitializeComponent();
        }
    }
}
