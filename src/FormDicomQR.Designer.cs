namespace Media2DICOM
{
    partial class FormDicomQR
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
            this.serverLabel = new System.Windows.Forms.Label();
            this.serverDropdown = new System.Windows.Forms.ComboBox();
            this.patientNameLabel = new System.Windows.Forms.Label();
            this.patientNameField = new System.Windows.Forms.TextBox();
            this.patientIDLabel = new System.Windows.Forms.Label();
            this.patientIDField = new System.Windows.Forms.TextBox();
            this.searchButton = new System.Windows.Forms.Button();
            this.studiesLabel = new System.Windows.Forms.Label();
            this.studyList = new System.Windows.Forms.ListBox();
            this.seriesLabel = new System.Windows.Forms.Label();
            this.seriesList = new System.Windows.Forms.ListBox();
            this.statusLabel = new System.Windows.Forms.Label();
            this.loadButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // serverLabel
            // 
            this.serverLabel.AutoSize = true;
            this.serverLabel.Location = new System.Drawing.Point(12, 15);
            this.serverLabel.Name = "serverLabel";
            this.serverLabel.TabIndex = 0;
            this.serverLabel.Text = "Server";
            // 
            // serverDropdown
            // 
            this.serverDropdown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.serverDropdown.Location = new System.Drawing.Point(110, 12);
            this.serverDropdown.Name = "serverDropdown";
            this.serverDropdown.Size = new System.Drawing.Size(300, 21);
            this.serverDropdown.TabIndex = 1;
            // 
            // patientNameLabel
            // 
            this.patientNameLabel.AutoSize = true;
            this.patientNameLabel.Location = new System.Drawing.Point(12, 42);
            this.patientNameLabel.Name = "patientNameLabel";
            this.patientNameLabel.TabIndex = 2;
            this.patientNameLabel.Text = "Patient name";
            // 
            // patientNameField
            // 
            this.patientNameField.Location = new System.Drawing.Point(110, 39);
            this.patientNameField.Name = "patientNameField";
            this.patientNameField.Size = new System.Drawing.Size(300, 20);
            this.patientNameField.TabIndex = 3;
            // 
            // patientIDLabel
            // 
            this.patientIDLabel.AutoSize = true;
            this.patientIDLabel.Location = new System.Drawing.Point(12, 68);
            this.patientIDLabel.Name = "patientIDLabel";
            this.patientIDLabel.TabIndex = 4;
            this.patientIDLabel.Text = "Patient ID";
            // 
            // patientIDField
            // 
            this.patientIDField.Location = new System.Drawing.Point(110, 65);
            this.patientIDField.Name = "patientIDField";
            this.patientIDField.Size = new System.Drawing.Size(300, 20);
            this.patientIDField.TabIndex = 5;
            // 
            // searchButton
            // 
            this.searchButton.Location = new System.Drawing.Point(335, 91);
            this.searchButton.Name = "searchButton";
            this.searchButton.Size = new System.Drawing.Size(75, 23);
            this.searchButton.TabIndex = 6;
            this.searchButton.Text = "Search";
            this.searchButton.UseVisualStyleBackColor = true;
            this.searchButton.Click += new System.EventHandler(this.searchButton_Click);
            // 
            // studiesLabel
            // 
            this.studiesLabel.AutoSize = true;
            this.studiesLabel.Location = new System.Drawing.Point(12, 120);
            this.studiesLabel.Name = "studiesLabel";
            this.studiesLabel.TabIndex = 7;
            this.studiesLabel.Text = "Studies";
            // 
            // studyList
            // 
            this.studyList.Location = new System.Drawing.Point(12, 136);
            this.studyList.Name = "studyList";
            this.studyList.Size = new System.Drawing.Size(398, 108);
            this.studyList.TabIndex = 8;
            this.studyList.SelectedIndexChanged += new System.EventHandler(this.studyList_SelectedIndexChanged);
            // 
            // seriesLabel
            // 
            this.seriesLabel.AutoSize = true;
            this.seriesLabel.Location = new System.Drawing.Point(12, 250);
            this.seriesLabel.Name = "seriesLabel";
            this.seriesLabel.TabIndex = 9;
            this.seriesLabel.Text = "Series";
            // 
            // seriesList
            // 
            this.seriesList.Location = new System.Drawing.Point(12, 266);
            this.seriesList.Name = "seriesList";
            this.seriesList.Size = new System.Drawing.Size(398, 82);
            this.seriesList.TabIndex = 10;
            this.seriesList.DoubleClick += new System.EventHandler(this.loadButton_Click);
            // 
            // statusLabel
            // 
            this.statusLabel.AutoSize = true;
            this.statusLabel.Location = new System.Drawing.Point(12, 360);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.TabIndex = 11;
            // 
            // loadButton
            // 
            this.loadButton.Location = new System.Drawing.Point(335, 355);
            this.loadButton.Name = "loadButton";
            this.loadButton.Size = new System.Drawing.Size(75, 23);
            this.loadButton.TabIndex = 12;
            this.loadButton.Text = "Load";
            this.loadButton.UseVisualStyleBackColor = true;
            this.loadButton.Click += new System.EventHandler(this.loadButton_Click);
            // 
            // FormDicomQR
            // 
            this.AcceptButton = this.searchButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(422, 390);
            this.Controls.Add(this.serverLabel);
            this.Controls.Add(this.serverDropdown);
            this.Controls.Add(this.patientNameLabel);
            this.Controls.Add(this.patientNameField);
            this.Controls.Add(this.patientIDLabel);
            this.Controls.Add(this.patientIDField);
            this.Controls.Add(this.searchButton);
            this.Controls.Add(this.studiesLabel);
            this.Controls.Add(this.studyList);
            this.Controls.Add(this.seriesLabel);
            this.Controls.Add(this.seriesList);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.loadButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDicomQR";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Load a reference DICOM from a server";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label serverLabel;
        private System.Windows.Forms.ComboBox serverDropdown;
        private System.Windows.Forms.Label patientNameLabel;
        private System.Windows.Forms.TextBox patientNameField;
        private System.Windows.Forms.Label patientIDLabel;
        private System.Windows.Forms.TextBox patientIDField;
        private System.Windows.Forms.Button searchButton;
        private System.Windows.Forms.Label studiesLabel;
        private System.Windows.Forms.ListBox studyList;
        private System.Windows.Forms.Label seriesLabel;
        private System.Windows.Forms.ListBox seriesList;
        private System.Windows.Forms.Label statusLabel;
        private System.Windows.Forms.Button loadButton;
    }
}
