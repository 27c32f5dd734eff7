/*
 * Fills the about dialog's name and version labels from M2D after InitializeComponent.
 */
using System.Windows.Forms;

namespace Media2DICOM
{
    public partial class FormAbout : Form
    {
        public FormAbout()
        {
            InitializeComponent();
            nameLabel.Text = M2D.Name;
            versionLabel.Text = $"Version {M2D.Version}";
        }
    }
}
