using Dicom;
using Dicom.Network;
using Dicom.Network.Client;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Media2DICOM
{
    /// <summary>
    /// Finds a reference study and series on a DICOM server (C-FIND) and loads the chosen one into
    /// the main form.
    /// </summary>
    public partial class FormDicomQR : Form
    {
        private readonly FormInitial form;

        public FormDicomQR(FormInitial form, List<Server> servers)
        {
            InitializeComponent();
            this.form = form;
            serverDropdown.DataSource = servers;
        }

        private Server server => serverDropdown.SelectedItem as Server;

        /// <summary>
        /// Sends one C-FIND with the given keys; keys without a value are returned by the server.
        /// </summary>
        private static async Task<List<DicomDataset>> Find(Server server, DicomQueryRetrieveLevel level, DicomDataset keys)
        {
            var results = new List<DicomDataset>();
            var request = new DicomCFindRequest(level);
            request.Dataset.Add(keys.ToArray());
            request.OnResponseReceived = (req, response) => results.Add(response.Dataset);
            var client = new DicomClient(server.ip, server.port, false, M2D.Settings.client.aeTitle, server.aeTitle);
            await client.AddRequestAsync(request);
            await client.SendAsync();
            return results;
        }

        private async void searchButton_Click(object sender, EventArgs e)
        {
            studyList.DataSource = null;
            seriesList.DataSource = null;
            // A name matches every patient whose name starts with it.
            string name = patientNameField.Text.Trim();
            var keys = new DicomDataset
            {
                { DicomTag.PatientName, name == "" ? "" : name + "*" },
                { DicomTag.PatientID, patientIDField.Text.Trim() },
                { DicomTag.PatientBirthDate, "" },
                { DicomTag.PatientSex, "" },
                { DicomTag.StudyInstanceUID, "" },
                { DicomTag.StudyID, "" },
                { DicomTag.StudyDate, "" },
                { DicomTag.StudyTime, "" },
                { DicomTag.StudyDescription, "" },
                { DicomTag.AccessionNumber, "" },
                { DicomTag.ReferringPhysicianName, "" },
            };
            await Query(async () =>
            {
                var studies = (await Find(server, DicomQueryRetrieveLevel.Study, keys)).Select(d => new Study(d, server)).ToList();
                studyList.DataSource = studies;
                return $"{studies.Count} studies found.";
            });
        }

        private async void studyList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!(studyList.SelectedItem is Study study))
            {
                return;
            }
            seriesList.DataSource = null;
            var keys = new DicomDataset
            {
                { DicomTag.StudyInstanceUID, study.instanceUID },
                { DicomTag.SeriesInstanceUID, "" },
                { DicomTag.SeriesNumber, "" },
                { DicomTag.SeriesDescription, "" },
                { DicomTag.Modality, "" },
                { DicomTag.SeriesDate, "" },
                { DicomTag.SeriesTime, "" },
            };
            await Query(async () =>
            {
                var datasets = await Find(server, DicomQueryRetrieveLevel.Series, keys);
                study.series.Clear();
                seriesList.DataSource = datasets.Select(d => new Series(study, d)).ToList();
                return $"{datasets.Count} series found.";
            });
        }

        private async Task Query(Func<Task<string>> query)
        {
            statusLabel.Text = "Searching...";
            try
            {
                statusLabel.Text = await query();
            }
            catch (Exception ex)
            {
                statusLabel.Text = "The search failed.";
                MessageBox.Show(ex.Message, "Search failed", MessageBoxButtons.OK);
            }
        }

        private void loadButton_Click(object sender, EventArgs e)
        {
            if (!(seriesList.SelectedItem is Series series))
            {
                return;
            }
            // A study query does not return series attributes, so the export's modality and
            // series reference come from the chosen series.
            series.study.dataset.AddOrUpdate(DicomTag.Modality, series.modality);
            series.study.dataset.AddOrUpdate(DicomTag.SeriesInstanceUID, series.id);
            form.LoadDicom(series.study, series, server);
            Close();
        }
    }
}
