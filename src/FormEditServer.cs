using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Media2DICOM
{
    /// <summary>
    /// Adds a DICOM server to the list, or edits one. The AE title and port are checked against the
    /// DICOM rules, and the connection with a C-ECHO, before the server is saved.
    /// </summary>
    public partial class FormEditServer : Form
    {
        private readonly DataGridView grid;
        private readonly List<Server> servers;
        private readonly Server server;

        public FormEditServer(DataGridView grid, List<Server> servers)
        {
            InitializeComponent();
            this.grid = grid;
            this.servers = servers;
            Text = "Add DICOM Server";
        }

        public FormEditServer(DataGridView grid, Server server)
        {
            InitializeComponent();
            this.grid = grid;
            this.server = server;
            Text = "Edit DICOM Server";
            aeTitleField.Text = server.aeTitle;
            ipField.Text = server.ip;
            portField.Text = server.port.ToString();
            descriptionField.Text = server.description;
        }

        /// <summary>
        /// Validation.AETitle is given the port text too, and int.Parse below relies on it having
        /// passed; text that is not an int would throw there.
        /// </summary>
        private async void saveButton_Click(object sender, EventArgs e)
        {
            if (!Validation.AETitle(aeTitleField.Text, portField.Text))
            {
                MessageBox.Show("Please check that the AE title and port number follow the DICOM spec.", "Server AE Formatting Error",
                    MessageBoxButtons.OK);
                return;
            }
            var checkedServer = new Server(ipField.Text, int.Parse(portField.Text), aeTitleField.Text, descriptionField.Text);
            // Save stays off while the connection check is awaited, so a second click can't run
            // another check and add the server twice.
            saveButton.Enabled = false;
            statusLabel.Text = "Checking the connection...";
            bool connected = await Validation.Server(checkedServer);
            saveButton.Enabled = true;
            statusLabel.Text = "";
            if (!connected)
            {
                MessageBox.Show($"Could not connect to {checkedServer.aeTitle} at {checkedServer.ip}:{checkedServer.port}. The server was not saved.", "Connection Failed",
                    MessageBoxButtons.OK);
                return;
            }

            // Only the add constructor sets servers, and only the edit constructor sets server, so
            // a null server means add mode.
            if (server == null)
            {
                servers.Add(checkedServer);
                // A List raises no change events, so the grid is given a new BindingSource to show
                // the added row.
                grid.DataSource = new BindingSource(servers, null);
            }
            else
            {
                // The existing object is changed in place, so the list keeps the same entry and
                // Refresh only repaints it.
                server.aeTitle = checkedServer.aeTitle;
                server.ip = checkedServer.ip;
                server.port = checkedServer.port;
                server.description = checkedServer.description;
                grid.Refresh();
            }
            Close();
        }
    }
}
