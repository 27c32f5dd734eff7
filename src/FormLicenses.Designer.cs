namespace Media2DICOM
{
    partial class FormLicenses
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
            this.licensesTextBox = new System.Windows.Forms.TextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // licensesTextBox
            // 
            this.licensesTextBox.Location = new System.Drawing.Point(12, 12);
            this.licensesTextBox.Multiline = true;
            this.licensesTextBox.Name = "licensesTextBox";
            this.licensesTextBox.ReadOnly = true;
            this.licensesTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.licensesTextBox.Size = new System.Drawing.Size(420, 250);
            this.licensesTextBox.TabIndex = 1;
            this.licensesTextBox.Text = "Media2DICOM Converter uses these third-party libraries and programs:\r\n\r\n"
                + "fo-dicom: Microsoft Public License (MS-PL)\r\n"
                + "Accord.NET Framework (Accord.Video.FFMPEG): GNU General Public License 3.0\r\n"
                + "FFmpeg: GNU Lesser General Public License 2.1 or later\r\n"
                + "MediaInfo.DotNetWrapper: BSD 2-Clause License\r\n"
                + "MimeMapping: MIT License\r\n"
                + "Newtonsoft.Json: MIT License\r\n"
                + "System.Resources.Extensions: MIT License\r\n"
                + "System.Threading.Tasks.Extensions: MIT License\r\n"
                + "Windows Media Player: Microsoft Software License Terms\r\n"
                + "DCMTK (DICOM network tools): BSD-style licence of OFFIS e.V.\r\n";
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(357, 270);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // FormLicenses
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 305);
            this.Controls.Add(this.licensesTextBox);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLicenses";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Licenses";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox licensesTextBox;
        private System.Windows.Forms.Button okButton;
    }
}
