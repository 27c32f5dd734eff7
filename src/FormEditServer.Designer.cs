namespace Media2DICOM
{
    partial class FormEditServer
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
            this.aeTitleLabel = new System.Windows.Forms.Label();
            this.aeTitleField = new System.Windows.Forms.TextBox();
            this.ipLabel = new System.Windows.Forms.Label();
            this.ipField = new System.Windows.Forms.TextBox();
            this.portLabel = new System.Windows.Forms.Label();
            this.portField = new System.Windows.Forms.TextBox();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.descriptionField = new System.Windows.Forms.TextBox();
            this.statusLabel = new System.Windows.Forms.Label();
            this.saveButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // aeTitleLabel
            // 
            this.aeTitleLabel.AutoSize = true;
            this.aeTitleLabel.Location = new System.Drawing.Point(12, 15);
            this.aeTitleLabel.Name = "aeTitleLabel";
            this.aeTitleLabel.TabIndex = 0;
            this.aeTitleLabel.Text = "AE Title";
            // 
            // aeTitleField
            // 
            this.aeTitleField.Location = new System.Drawing.Point(100, 12);
            this.aeTitleField.Name = "aeTitleField";
            this.aeTitleField.Size = new System.Drawing.Size(200, 20);
            this.aeTitleField.TabIndex = 1;
            // 
            // ipLabel
            // 
            this.ipLabel.AutoSize = true;
            this.ipLabel.Location = new System.Drawing.Point(12, 43);
            this.ipLabel.Name = "ipLabel";
            this.ipLabel.TabIndex = 2;
            this.ipLabel.Text = "Address";
            // 
            // ipField
            // 
            this.ipField.Location = new System.Drawing.Point(100, 40);
            this.ipField.Name = "ipField";
            this.ipField.Size = new System.Drawing.Size(200, 20);
            this.ipField.TabIndex = 3;
            // 
            // portLabel
            // 
            this.portLabel.AutoSize = true;
            this.portLabel.Location = new System.Drawing.Point(12, 71);
            this.portLabel.Name = "portLabel";
            this.portLabel.TabIndex = 4;
            this.portLabel.Text = "Port";
            // 
            // portField
            // 
            this.portField.Location = new System.Drawing.Point(100, 68);
            this.portField.Name = "portField";
            this.portField.Size = new System.Drawing.Size(200, 20);
            this.portField.TabIndex = 5;
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.AutoSize = true;
            this.descriptionLabel.Location = new System.Drawing.Point(12, 99);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.TabIndex = 6;
            this.descriptionLabel.Text = "Description";
            // 
            // descriptionField
            // 
            this.descriptionField.Location = new System.Drawing.Point(100, 96);
            this.descriptionField.Name = "descriptionField";
            this.descriptionField.Size = new System.Drawing.Size(200, 20);
            this.descriptionField.TabIndex = 7;
            // 
            // statusLabel
            // 
            this.statusLabel.AutoSize = true;
            this.statusLabel.Location = new System.Drawing.Point(12, 137);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.TabIndex = 8;
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(144, 132);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 9;
            this.saveButton.Text = "Save";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(225, 132);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 10;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // FormEditServer
            // 
            this.AcceptButton = this.saveButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(312, 167);
            this.Controls.Add(this.aeTitleLabel);
            this.Controls.Add(this.aeTitleField);
            this.Controls.Add(this.ipLabel);
            this.Controls.Add(this.ipField);
            this.Controls.Add(this.portLabel);
            this.Controls.Add(this.portField);
            this.Controls.Add(this.descriptionLabel);
            this.Controls.Add(this.descriptionField);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormEditServer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label aeTitleLabel;
        private System.Windows.Forms.TextBox aeTitleField;
        private System.Windows.Forms.Label ipLabel;
        private System.Windows.Forms.TextBox ipField;
        private System.Windows.Forms.Label portLabel;
        private System.Windows.Forms.TextBox portField;
        private System.Windows.Forms.Label descriptionLabel;
        private System.Windows.Forms.TextBox descriptionField;
        private System.Windows.Forms.Label statusLabel;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
