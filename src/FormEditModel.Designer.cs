namespace Media2DICOM
{
    partial class FormEditModel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.unitLabel = new System.Windows.Forms.Label();
            this.unitComboBox = new System.Windows.Forms.ComboBox();
            this.mirroredLabel = new System.Windows.Forms.Label();
            this.mirroredCheckBox = new System.Windows.Forms.CheckBox();
            this.modifiedLabel = new System.Windows.Forms.Label();
            this.modifiedCheckBox = new System.Windows.Forms.CheckBox();
            this.annotationLabel = new System.Windows.Forms.Label();
            this.annotationCheckBox = new System.Windows.Forms.CheckBox();
            this.opacityLabel = new System.Windows.Forms.Label();
            this.opacityField = new System.Windows.Forms.NumericUpDown();
            this.colorLabel = new System.Windows.Forms.Label();
            this.colorButton = new System.Windows.Forms.Button();
            this.rgbLabel = new System.Windows.Forms.Label();
            this.rgbCheckBox = new System.Windows.Forms.CheckBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            ((System.ComponentModel.ISupportInitialize)(this.opacityField)).BeginInit();
            this.SuspendLayout();
            // 
            // unitLabel
            // 
            this.unitLabel.AutoSize = true;
            this.unitLabel.Location = new System.Drawing.Point(12, 15);
            this.unitLabel.Name = "unitLabel";
            this.unitLabel.TabIndex = 0;
            this.unitLabel.Text = "Unit";
            // 
            // unitComboBox
            // 
            this.unitComboBox.Location = new System.Drawing.Point(140, 12);
            this.unitComboBox.Name = "unitComboBox";
            this.unitComboBox.Size = new System.Drawing.Size(120, 21);
            this.unitComboBox.TabIndex = 1;
            this.unitComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // mirroredLabel
            // 
            this.mirroredLabel.AutoSize = true;
            this.mirroredLabel.Location = new System.Drawing.Point(12, 43);
            this.mirroredLabel.Name = "mirroredLabel";
            this.mirroredLabel.TabIndex = 2;
            this.mirroredLabel.Text = "Mirrored";
            // 
            // mirroredCheckBox
            // 
            this.mirroredCheckBox.Location = new System.Drawing.Point(140, 40);
            this.mirroredCheckBox.Name = "mirroredCheckBox";
            this.mirroredCheckBox.Size = new System.Drawing.Size(120, 21);
            this.mirroredCheckBox.TabIndex = 3;
            // 
            // modifiedLabel
            // 
            this.modifiedLabel.AutoSize = true;
            this.modifiedLabel.Location = new System.Drawing.Point(12, 71);
            this.modifiedLabel.Name = "modifiedLabel";
            this.modifiedLabel.TabIndex = 4;
            this.modifiedLabel.Text = "Modified";
            // 
            // modifiedCheckBox
            // 
            this.modifiedCheckBox.Location = new System.Drawing.Point(140, 68);
            this.modifiedCheckBox.Name = "modifiedCheckBox";
            this.modifiedCheckBox.Size = new System.Drawing.Size(120, 21);
            this.modifiedCheckBox.TabIndex = 5;
            // 
            // annotationLabel
            // 
            this.annotationLabel.AutoSize = true;
            this.annotationLabel.Location = new System.Drawing.Point(12, 99);
            this.annotationLabel.Name = "annotationLabel";
            this.annotationLabel.TabIndex = 6;
            this.annotationLabel.Text = "Burned In Annotation";
            // 
            // annotationCheckBox
            // 
            this.annotationCheckBox.Location = new System.Drawing.Point(140, 96);
            this.annotationCheckBox.Name = "annotationCheckBox";
            this.annotationCheckBox.Size = new System.Drawing.Size(120, 21);
            this.annotationCheckBox.TabIndex = 7;
            // 
            // opacityLabel
            // 
            this.opacityLabel.AutoSize = true;
            this.opacityLabel.Location = new System.Drawing.Point(12, 127);
            this.opacityLabel.Name = "opacityLabel";
            this.opacityLabel.TabIndex = 8;
            this.opacityLabel.Text = "Opacity (0-1)";
            // 
            // opacityField
            // 
            this.opacityField.Location = new System.Drawing.Point(140, 124);
            this.opacityField.Name = "opacityField";
            this.opacityField.Size = new System.Drawing.Size(120, 21);
            this.opacityField.TabIndex = 9;
            this.opacityField.DecimalPlaces = 2;
            this.opacityField.Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            this.opacityField.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // colorLabel
            // 
            this.colorLabel.AutoSize = true;
            this.colorLabel.Location = new System.Drawing.Point(12, 155);
            this.colorLabel.Name = "colorLabel";
            this.colorLabel.TabIndex = 10;
            this.colorLabel.Text = "Color";
            // 
            // colorButton
            // 
            this.colorButton.Location = new System.Drawing.Point(140, 152);
            this.colorButton.Name = "colorButton";
            this.colorButton.Size = new System.Drawing.Size(120, 21);
            this.colorButton.TabIndex = 11;
            this.colorButton.UseVisualStyleBackColor = false;
            this.colorButton.Click += new System.EventHandler(this.colorButton_Click);
            // 
            // rgbLabel
            // 
            this.rgbLabel.AutoSize = true;
            this.rgbLabel.Location = new System.Drawing.Point(12, 183);
            this.rgbLabel.Name = "rgbLabel";
            this.rgbLabel.TabIndex = 12;
            this.rgbLabel.Text = "RGB";
            // 
            // rgbCheckBox
            // 
            this.rgbCheckBox.Location = new System.Drawing.Point(140, 180);
            this.rgbCheckBox.Name = "rgbCheckBox";
            this.rgbCheckBox.Size = new System.Drawing.Size(120, 21);
            this.rgbCheckBox.TabIndex = 13;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(104, 216);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 14;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(185, 216);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 15;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // colorDialog
            // 
            this.colorDialog.AnyColor = true;
            this.colorDialog.FullOpen = true;
            // 
            // FormEditModel
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(272, 251);
            this.Controls.Add(this.unitLabel);
            this.Controls.Add(this.unitComboBox);
            this.Controls.Add(this.mirroredLabel);
            this.Controls.Add(this.mirroredCheckBox);
            this.Controls.Add(this.modifiedLabel);
            this.Controls.Add(this.modifiedCheckBox);
            this.Controls.Add(this.annotationLabel);
            this.Controls.Add(this.annotationCheckBox);
            this.Controls.Add(this.opacityLabel);
            this.Controls.Add(this.opacityField);
            this.Controls.Add(this.colorLabel);
            this.Controls.Add(this.colorButton);
            this.Controls.Add(this.rgbLabel);
            this.Controls.Add(this.rgbCheckBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormEditModel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormEditModel_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.opacityField)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label unitLabel;
        private System.Windows.Forms.ComboBox unitComboBox;
        private System.Windows.Forms.Label mirroredLabel;
        private System.Windows.Forms.CheckBox mirroredCheckBox;
        private System.Windows.Forms.Label modifiedLabel;
        private System.Windows.Forms.CheckBox modifiedCheckBox;
        private System.Windows.Forms.Label annotationLabel;
        private System.Windows.Forms.CheckBox annotationCheckBox;
        private System.Windows.Forms.Label opacityLabel;
        private System.Windows.Forms.NumericUpDown opacityField;
        private System.Windows.Forms.Label colorLabel;
        private System.Windows.Forms.Button colorButton;
        private System.Windows.Forms.Label rgbLabel;
        private System.Windows.Forms.CheckBox rgbCheckBox;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.ColorDialog colorDialog;
    }
}
