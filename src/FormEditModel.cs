/*
 * Dialog that shows one Model's unit, flags, opacity and color in its controls and writes them
 * back to the model only when OK is pressed. Cancel closes the dialog without changing the model.
 * On either path, closing asks the FormInitial that holds the grid to refresh it.
 */
using System;
using System.Windows.Forms;

namespace Media2DICOM
{
    /// <summary>
    /// Edits the settings of one model; the grid is refreshed when the dialog closes.
    /// </summary>
    public partial class FormEditModel : Form
    {
        private readonly DataGridView grid;
        private readonly Model model;

        public FormEditModel(DataGridView grid, Model model)
        {
            InitializeComponent();
            this.grid = grid;
            this.model = model;
            Text = $"Edit {model.file_name}";
            // The list holds every FileUnit value, so model.unit selects its matching item and OK
            // can cast SelectedItem back.
            unitComboBox.DataSource = Enum.GetValues(typeof(FileUnit));
            unitComboBox.SelectedItem = model.unit;
            mirroredCheckBox.Checked = model.mirrored;
            modifiedCheckBox.Checked = model.modified;
            annotationCheckBox.Checked = model.burned_annotation;
            rgbCheckBox.Checked = model.include_rgb;
            // The field's range is 0 to 1, so NumericUpDown throws here for an opacity outside it.
            opacityField.Value = (decimal)model.opacity;
            colorButton.BackColor = model.color;
        }

        private void colorButton_Click(object sender, EventArgs e)
        {
            // The picked color is kept on the button until OK copies it to the model.
            colorDialog.Color = colorButton.BackColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                colorButton.BackColor = colorDialog.Color;
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            model.unit = (FileUnit)unitComboBox.SelectedItem;
            model.mirrored = mirroredCheckBox.Checked;
            model.modified = modifiedCheckBox.Checked;
            model.burned_annotation = annotationCheckBox.Checked;
            model.include_rgb = rgbCheckBox.Checked;
            model.opacity = (float)opacityField.Value;
            model.color = colorButton.BackColor;
            Close();
        }

        /// <summary>
        /// Runs after both OK and Cancel; nothing happens if the grid is not on a FormInitial.
        /// </summary>
        private void FormEditModel_FormClosed(object sender, FormClosedEventArgs e)
        {
            (grid.FindForm() as FormInitial)?.UpdateGrid();
        }
    }
}
