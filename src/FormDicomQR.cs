/*
 * Queries a DICOM server chosen in a dropdown with C-FIND and passes the chosen series to the main
 * form as the reference. Search fills the study list, and selecting a study refills the series
 * list for it. Load, or a double-click on a series, writes that series' modality and UID into its
 * study's dataset, calls LoadDicom and closes. Both searches run through Query, which reports
 * progress and catches every error.
 */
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
        /// <summary>
        /// The main form that receives the study, series and server once a series is loaded.
        /// </summary>
        private readonly FormInitial form;

        public FormDicomQR(FormInitial form, List<Server> servers)
        {
            InitializeComponent();
            this.form = form;
            // The dropdown binds to this list, so each of its items is a Server.
            serverDropdown.DataSource = servers;
        }

        /// <summary>
        /// This is read at each query, so the series lookup uses whichever server is selected at
        /// that moment.
        /// </summary>
        private Server server => serverDropdown.SelectedItem as Server;

        /// <summary>
        /// Sends one C-FIND with the given keys; keys without a value are returned by the server.
        /// </summary>
        private static async Task<List<DicomDataset>> Find(Server server, DicomQueryRetrieveLevel level, DicomDataset keys)
        {
            var results = new List<DicomDataset>();
            var request = new DicomCFindRequest(level);
            request.Dataset.Add(keys.ToArray());
            // This runs for each response the server sends and adds that response's dataset to
            // results.
            request.OnResponseReceived = (req, response) => results.Add(response.Dataset);
            // Calls from this program's configured AE title to the server's AE title, without TLS.
            var client = new DicomClient(server.ip, server.port, false, M2D.Settings.client.aeTitle, server.aeTitle);
            await client.AddRequestAsync(request);
            // SendAsync opens the association and completes after the queued request, so results
            // is filled by the time it is returned.
            await client.SendAsync();
            return results;
        }

        /// <summary>
        /// The studies of the patients whose name starts with patientName (all, when it is empty)
        /// and whose ID is patientID (any, when it is empty).
        /// </summary>
        internal static async Task<List<Study>> FindStudies(Server server, string patientName, string patientID)
        {
            // Keys with an empty value are return keys. A name such as "Smi" becomes "Smi*" to
            // match by prefix, an empty name stays empty to match all patients, and the patient ID
            // is matched as given.
            var keys = new DicomDataset
            {
                { DicomTag.PatientName, patientName == "" ? "" : patientName + "*" },
                { DicomTag.PatientID, patientID },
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
            // Each matching dataset becomes a Study that remembers this server.
            return (await Find(server, DicomQueryRetrieveLevel.Study, keys)).Select(d => new Study(d, server)).ToList();
        }

        internal static async Task<List<Series>> FindSeries(Server server, Study study)
        {
            // Only the study UID is a match key; the empty series keys ask the server to return
            // those values for each series.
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
            var datasets = await Find(server, DicomQueryRetrieveLevel.Series, keys);
            // The study's series collection is cleared before Series objects are built from the
            // new results.
            study.series.Clear();
            return datasets.Select(d => new Series(study, d)).ToList();
        }

        /// <summary>
        /// A study query does not return series attributes, so the export's modality and series
        /// reference are taken from the chosen series.
        /// </summary>
        internal static void AddSeriesToReference(Series series)
        {
            // AddOrUpdate overwrites values left by an earlier choice, so the series loaded last
            // decides these tags.
            series.study.dataset.AddOrUpdate(DicomTag.Modality, series.modality);
            series.study.dataset.AddOrUpdate(DicomTag.SeriesInstanceUID, series.id);
        }

        private async void searchButton_Click(object sender, EventArgs e)
        {
            // Both lists are emptied first, so old results are not left on screen while the search
            // runs or if it fails.
            studyList.DataSource = null;
            seriesList.DataSource = null;
            await Query(async () =>
            {
                // The inputs are trimmed, so a name of only spaces matches all patients.
                var studies = await FindStudies(server, patientNameField.Text.Trim(), patientIDField.Text.Trim());
                studyList.DataSource = studies;
                return $"{studies.Count} studies found.";
            });
        }

        private async void studyList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns when no study is selected.
            if (!(studyList.SelectedItem is Study study))
            {
                return;
            }
            seriesList.DataSource = null;
            await Query(async () =>
            {
                var series = await FindSeries(server, study);
                seriesList.DataSource = series;
                return $"{series.Count} series found.";
            });
        }

        /// <summary>
        /// Shows "Searching..." and then the summary the query returns. On any exception it shows a
        /// failure status and a message box, so errors do not leave the async void handlers.
        /// </summary>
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

        /// <summary>
        /// Used by both the Load button and a double-click on the series list. It does nothing
        /// unless a series is selected.
        /// </summary>
        private void loadButton_Click(object sender, EventArgs e)
        {
            if (!(seriesList.SelectedItem is Series series))
            {
                return;
            }
            // The study dataset must hold the series data before LoadDicom gets the study.
            AddSeriesToReference(series);
            form.LoadDicom(series.study, series, server);
            Close();
        }
    }
}
