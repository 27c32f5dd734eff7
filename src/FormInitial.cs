/*
 * Turns imported media (one video, images, or STL/OBJ models) into DICOM objects tied to a
 * reference study, then saves them locally or sends them to a DICOM server. Import fills
 * Project.assets. SetState then sets which navigation buttons are enabled and which status squares
 * are coloured, and ChangeTab shows the matching tab, whose headers are hidden. For video, the
 * user trims a range with two markers. A BackgroundWorker saves sampled frames as JPEG files, and
 * OnChange collects their paths on the UI thread. The reference study comes from a local file or
 * through the query form, and both routes end in LoadDicom. The export button hands off to
 * SaveLocal or SaveRemote, which run Converter.CreateDicom on a thread-pool task. State is shared
 * through the static Project, Active, M2D.Settings and UI.current_state, and slider positions use
 * a fixed scale of maxRange units.
 */
using Dicom.Network;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using Dicom.Media;
using Accord.Video.FFMPEG;
using System.Linq;
using AxWMPLib;
using Dicom;
using Dicom.Network.Client;
using Newtonsoft.Json;
using System.Net;
using System.Reflection;
using System.Threading.Tasks;


namespace Media2DICOM
{
    public partial class FormInitial : Form
    {
        /// <summary>
        /// Maps the transfer-syntax names offered for image and video exports to fo-dicom syntaxes.
        /// CreateCompressionDropdownList binds these keys to exportSyntaxDropdown, and
        /// CompressionDropdown_SelectedIndexChanged looks the selected key up here again. A key
        /// that is renamed therefore only needs changing in this table.
        /// </summary>
        Dictionary<String, DicomTransferSyntax> image_syntaxes = new Dictionary<String, DicomTransferSyntax>()
        {
            { "JPEG Baseline (Process 1)", DicomTransferSyntax.JPEGProcess1 },
            { "JPEG Lossless, Non-Hierarchical, First-Order Prediction", DicomTransferSyntax.JPEGProcess14SV1 },
            { "JPEG Lossless, Non-Hierarchical (Process 14)", DicomTransferSyntax.JPEGProcess14 },
            { "JPEG Extended (Process 2 & 4)", DicomTransferSyntax.JPEGProcess2_4 },
        };
        /// <summary>
        /// Model exports offer a single syntax. This table is used in place of image_syntaxes
        /// whenever Project.asset is a model.
        /// </summary>
        Dictionary<String, DicomTransferSyntax> model_syntaxes = new Dictionary<String, DicomTransferSyntax>()
        {
            { "Implicit VR Little Endian", DicomTransferSyntax.ImplicitVRLittleEndian },

        };
        /// <summary>
        /// Path of the local reference DICOM most recently opened through openReferenceDicom; it is
        /// also shown in dicomImportLabel.
        /// </summary>
        private string dicomPath;
        /// <summary>
        /// Series description checked against 64 characters by exportOutputButton_Click. LoadDicom
        /// writes it, and so does SeriesDescriptionField_TextChanged on every edit of the export
        /// field. It is static, so every instance of this form shares it.
        /// </summary>
        private static string seriesDescription;
        private List<Bitmap> GeneratedFrames = new List<Bitmap>();
        /// <summary>
        /// Reader opened by videoProcessButton_Click and passed to the worker inside its argument
        /// bundle. GetVideoFrames disposes it through its using block, or closes it when cancelled.
        /// </summary>
        private VideoFileReader videoReader;
        /// <summary>
        /// Zero-based index into Project.image_previews for the export preview. The label shows
        /// this value plus one.
        /// </summary>
        private int currentFrame;
        private bool isPlaying = false;
        /// <summary>
        /// Set by marker_MouseDown and cleared by marker_MouseUp. marker_MouseMove moves a marker
        /// only while this is set.
        /// </summary>
        private bool isDraggingMarker = false;
        /// <summary>
        /// Scale of selectionRangeSlider1, matching the designer's Max of 1000000. A slider value
        /// divided by this is a fraction of the video. For example, SelectedMax 500000 on a
        /// 300-frame video means frame 150.
        /// </summary>
        private int maxRange = 1000000;
        /// <summary>
        /// Frame number at the end of the selection. It is a float, recomputed by UpdateEstimate
        /// and by videoProcessButton_Click from SelectedMax.
        /// </summary>
        private float maxFrame;
        /// <summary>
        /// Frame number at the start of the selection, worked out from SelectedMin in the same way
        /// as maxFrame.
        /// </summary>
        private float minFrame;

        /// <summary>
        /// True from a mouse press on the range slider until the mouse is released or leaves it.
        /// Only while it is set does mouse movement seek the player.
        /// </summary>
        public bool isScrubbing { get; private set; } = false;
        /// <summary>
        /// Designer location of startBoundPanel, captured in FormInitial_Load. Its X is the left
        /// end of the marker track.
        /// </summary>
        private Point startPoint;
        /// <summary>
        /// Designer location of endBoundPanel. Its X is the right end of the marker track.
        /// </summary>
        private Point endPoint;
        /// <summary>
        /// Width of the marker track in pixels. With the designer locations this is 351 − 63 = 288.
        /// </summary>
        private int deltaPoint;
        /// <summary>
        /// Toggled by videoProcessButton_Click. When true, the next click cancels the run instead
        /// of starting one. OnChange and the error path reset it.
        /// </summary>
        private bool creatingFrames = false;
        /// <summary>
        /// Set by GetVideoFrames on the worker thread and cleared only in
        /// frameGeneratorBGWorker_RunWorkerCompleted.
        /// </summary>
        private bool instanceRunning = false; // A background worker flags that an instance is running to prevent reentrant behaviors.

        /// <summary>
        /// Set by the EditedMedia state and by OnChange, and cleared by ResetApplicationState.
        /// navButtonClick reads it so the Edit Media button returns to the finished edit instead of
        /// starting over.
        /// </summary>
        private bool media_edited = false; // Set this hit if the media has already been edited and we have a server/output/action waiting.

        /// <summary>
        /// Only builds the controls. All setup that needs settings or the project runs later, in
        /// FormInitial_Load.
        /// </summary>
        public FormInitial()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Checks for a newer release, prepares the hidden-tab layout and the media player, loads
        /// settings, creates the cache folders and binds the unit list. Settings must be loaded
        /// before the folder creation, because the folder paths come from them.
        /// </summary>
        private void FormInitial_Load(object sender, EventArgs e)
        {
            // Any failure in the update check is swallowed, whether a network error, bad JSON or a
            // version string Version cannot parse. The Update button then stays hidden and loading
            // carries on.
            try
            {
                using (WebClient client = new WebClient())
                {
                    String baseUrl = "https://updates.example/m2d-version.json";
                    // A random query value makes each request URL different, so a cached copy of
                    // an earlier response is not reused.
                    Random random = new Random();
                    String url = $"{baseUrl}?random={random.Next()}";
                    String content = client.DownloadString(url);
                    // Reads full.version from the JSON reply and parses it as a Version, for
                    // example "1.3".
                    Version latest_Version = new Version(JsonConvert.DeserializeObject<LatestInformation>(content).full.version);
                    Boolean up_to_date = Assembly.GetExecutingAssembly().GetName().Version >= latest_Version;
                    UpdateButton.Visible = !up_to_date;
                }
            }
            catch (Exception)
            {
                /*
                 * For if a client is offline long enough for this check to fail, force a catch and skip it on fail.
                 */
            }

            M2D.InstanceID = Process.GetCurrentProcess().Id;
            // FlatButtons, an item height of 1 and Fixed sizing together hide the tab headers.
            // Tabs therefore change only through ChangeTab, driven by the navigation and Next
            // buttons.
            tabControl.Appearance = TabAppearance.FlatButtons;
            tabControl.ItemSize = new Size(0, 1);
            tabControl.SizeMode = TabSizeMode.Fixed;
            // Hides the player's own controls and keeps it from starting or making sound by
            // itself. The Play button, playbackTimer and volumeSlider drive it instead.
            videoPlayer.uiMode = "none";
            videoPlayer.settings.autoStart = false;
            videoPlayer.settings.volume = 0;
            // videoProcessButton_Click calls CancelAsync, which throws InvalidOperationException
            // on a worker that does not support cancellation.
            frameGeneratorBGWorker.WorkerSupportsCancellation = true;
            // Runs before the dialog closes, and setting Cancel keeps it open. Only the file in
            // FileName is classified. If that file is a video and more files are selected, for
            // example a video plus an image, the choice is refused. The same dialog serves
            // addModelButton_Click, so the rule applies there too.
            openVideoFileDialog.FileOk += (s, m) => { 
                if(s is OpenFileDialog)
                {
                    if(Files.GetFileType(openVideoFileDialog.FileName) == FileType.video && openVideoFileDialog.FileNames.Length > 1)
                    {
                        MessageBox.Show("Please select only one video file.");
                        m.Cancel = true;
                    }

                }
            };
            // Under Mono a preview loaded in the background has the '\' of the cache paths turned
            // into '/'; loading it at once keeps the path as it is.
            previewFrameBox.WaitOnLoad = true;

            // Blanks the placeholder "Text" and "output" captions the designer gives the status
            // labels and the first summary fields.
            ClearAllFields();
            // Starts on the first syntax and sets the converter to JPEG baseline to match, so
            // exports use baseline until the user changes the dropdown.
            exportSyntaxDropdown.SelectedIndex = 0;
            Converter.currentSyntax = DicomTransferSyntax.JPEGProcess1;
            // The marker track ends are taken before any code moves the panels. marker_MouseMove
            // measures every drag against these points.
            startPoint = startBoundPanel.Location;
            endPoint = endBoundPanel.Location;
            deltaPoint = Math.Abs(endPoint.X - startPoint.X);
            // Must come before the two CreateDirectory calls below, which read their paths from
            // M2D.Settings.
            LoadSettings();
            // CreateDirectory does nothing if the folder already exists, so running this on every
            // start is harmless.
            Directory.CreateDirectory(M2D.Settings.dicomCache);
            Directory.CreateDirectory(M2D.Settings.assetCache);


            // Lists every FileUnit value. Selecting index (int)FileUnit.mm picks mm when the enum
            // values run from zero without gaps.
            MeasurementComboBox.DataSource = Enum.GetValues(typeof(FileUnit));
            MeasurementComboBox.SelectedIndex = (int)FileUnit.mm;
        }

        /// <summary>
        /// Utility function for clearing all fields in DICOM sections.
        /// </summary>
        private void ClearAllFields()
        {
            // Clears only the two status labels and three summary fields. ClearDicomFields empties
            // the full set of summary fields.
            dicomImportLabel.Text = "";
            exportStatusLabel.Text = "";

            importedPatientNameField.Text = "";
            importedMRNField.Text = "";
            importedInstitutionNameField.Text = "";
        }

        /*
         *  Event methods start here 
         */

        private void importVideo(object sender, EventArgs e)
        {
            // A cancelled dialog leaves the project untouched.
            if (openVideoFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // More than 999 files are ignored silently, and nothing is added.
            if(openVideoFileDialog.FileNames.Length > 999)
            {
                return;
            }

            // Each chosen file is classified by Files.GetFileType and GetFileFormat, wrapped in
            // the matching asset class and appended to Project.assets. This method does not clear
            // earlier assets; the AssetSelection state does that.
            for(int file_index = 0; file_index < openVideoFileDialog.FileNames.Length; file_index++)
            {
                String file_path = openVideoFileDialog.FileNames[file_index];
                FileType type = Files.GetFileType(file_path);
                FileFormat format = Files.GetFileFormat(file_path);
                switch (type)
                {
                    case FileType.video:
                        /*
                         * We don't currently support multi-video selection. If this exists once we're done loading, we're done selecting.
                         */
                        Project.assets.Add(new Video(file_path));
                        break;
                    // For models, an .obj file becomes an OBJ and any other model format becomes
                    // an STL.
                    case FileType.model:
                        if (format == FileFormat.obj)
                        {
                            Project.assets.Add(new OBJ(file_path));
                        } else
                        {
                            Project.assets.Add(new STL(file_path));
                        }
                       
                        break;
                    case FileType.image:
                        Project.assets.Add(new Image(file_path));
                        break;
                    default:
                        // Files of no known type are still added, as a plain Asset.
                        Project.assets.Add(new Asset(file_path));
                        break;
                }
            }

            // The first asset decides the path. Models go straight to the grid in the EditedMedia
            // state, with no trimming. Images skip editing and open the DICOM tab. Anything else
            // is set up as a video below.
            if (Project.assets[0].file_type == FileType.model)
            {
                // Models produce no preview frames, so the frame navigation on the export tab is
                // hidden.
                nextFrameButton.Visible = false;
                previousFrameButton.Visible = false;
                BuildGrid();
                SetState(UI.States.EditedMedia);
                return;
            } else if (Project.asset.file_type == FileType.image)
            {
                SetState(UI.States.SkipEditing);
                return;
            }
            // From here on, the trimming tab is prepared for a video: player source, sample rate,
            // source fields, full-range selection and markers.
            videoPlayer.URL = Project.asset.source_path;
            // Setting Value fires SampleRateField_ValueChanged. That clamps the value to the frame
            // rate, stores it and fills the output frame rate. For example, a 30 fps video at rate
            // 3 gives 10.
            sampleRateField.Value = 3;
            frameRateField.Text = Project.video.frameRate.ToString();
            // FrameToTimeStamp reads its second argument as seconds. Here, 0 gives "00:00:00:000"
            // and duration gives the clip length.
            FrameToTimeStamp(StartTimeField, 0);
            FrameToTimeStamp(endTimeLabel, Project.video.duration);
            FrameToTimeStamp(totalTimeLabel, Project.video.duration);
            totalFramesInVideoField.Text = Project.video.frame_count.ToString();
            // Resets the selection to the whole video, 0 to maxRange, and puts both markers back
            // at the track ends.
            selectionRangeSlider1.Value = 0;
            selectionRangeSlider1.SelectedMin = 0;
            selectionRangeSlider1.SelectedMax = maxRange;
            startTimeSlider.Left = startPoint.X;
            endTimeSlider.Left = endPoint.X;
            // Frame under the slider's current value. Since Value was just set to 0, this is 0.
            int vidFrame = (int)((float)selectionRangeSlider1.Value * Project.video.frame_count / maxRange);
            FrameToTimeStamp(currentTimeLabel, vidFrame);
            // UpdateEstimate runs after SetState and uses the full range. For example, 300 frames
            // at rate 3 gives 100.
            SetState(UI.States.EditMedia);
            UpdateEstimate();
        }

        private void openReferenceDicom(object sender, EventArgs e)
        {
            if (openDicomDialog.ShowDialog() != DialogResult.OK)
            {
                // Do nothing
                return;
            }
            // Checked before any state change, so a rejected file leaves the screen exactly as it
            // was.
            if (!Files.ValidateDICOM(openDicomDialog.FileName))
            {
                MessageBox.Show("Not a valid DICOM file.", "Invalid DICOM",
                            MessageBoxButtons.OK);
                return;
            }
            
            // Disables the navigation and load buttons while the file is parsed. LoadDicom turns
            // them back on through LoadedDICOM.
            SetState(UI.States.Loading);
            dicomPath = openDicomDialog.FileName;
            dicomImportLabel.Text = dicomPath;

            // Study and Series are both built from the same dataset, and the Series also receives
            // the Study.
            var dicom_reference_dataset = DicomFile.Open(dicomPath).Dataset;
            var refStudy = new Study(dicom_reference_dataset);
            var refSeries = new Series(refStudy, dicom_reference_dataset);
            // No server is passed, so the export tab shows the source as "Local".
            LoadDicom(refStudy, refSeries);
            SetState(UI.States.LoadedDICOM);
        }

        /// <summary>
        /// Reads the JSON settings file if it exists, otherwise builds defaults, then copies the
        /// values into the settings controls. Those assignments fire the controls' handlers, which
        /// write the same values back into M2D.Settings.
        /// </summary>
        private void LoadSettings()
        {
            if (File.Exists(M2D.ConfigPath))
            {
                // FileShare.ReadWrite lets the file open even while another handle has it open for
                // reading or writing.
                StreamReader reader = new StreamReader(File.Open(M2D.ConfigPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
                var obj = JsonConvert.DeserializeObject<Settings>(reader.ReadToEnd());
                reader.Close();
                M2D.Settings = obj;
            }
            else
            {
                Directory.CreateDirectory(M2D.AppDataPath);
                // 256, 4000 and 899 are the same numbers the designer puts in the warning, limit
                // and series number fields.
                M2D.Settings = new Settings(new Client(), M2D.AppDataPath, 256, 4000, 899); // Default values
            }
            // At the first load the port field is still empty. The clientTextChanged call this
            // fires therefore returns, and the port assignment on the next line validates the pair
            // and stores it.
            clientAEField.Text = M2D.Settings.client.aeTitle;
            clientPortField.Text = M2D.Settings.client.port.ToString();
            outputField.Text = M2D.Settings.exportPath;
            // NumericUpDown throws ArgumentOutOfRangeException outside its range. That range is 0
            // to 4000 for the warning field and 0 to 5000 for the limit field.
            warningSizeField.Value = M2D.Settings.uploadWarning;
            limitSizeField.Value = M2D.Settings.uploadLimit;
            exportSeriesNumberField.Text = M2D.Settings.seriesNumber.ToString();
        }
        /// <summary>
        /// Turns a navigation button into a state. Two cases override the lookup: once media has
        /// been edited, Edit Media goes back to EditedMedia, and once a DICOM is paired, Add DICOM
        /// goes to LoadedDICOM. Only these five buttons are wired to this handler, and any other
        /// sender would miss the dictionary.
        /// </summary>
        private void navButtonClick(object sender, EventArgs e)
        {
            Dictionary<Button, UI.States> state_lookup = new Dictionary<Button, UI.States>()
            {
                { importVideoButton, UI.States.AssetSelection },
                { editVideoButton, UI.States.EditMedia },
                { addDicomButton, UI.States.LoadDICOM },
                { exportButton, UI.States.ExportDICOM },
                { settingsButton, UI.States.Settings },
            };
            Button button = sender as Button;
            // Without this, the EditMedia state would turn Next and the DICOM and export buttons
            // off again after frames were already made.
            if (media_edited && button == editVideoButton)
            {
                SetState(UI.States.EditedMedia);
            } else if(Project.dicom_paired && button == addDicomButton)
            {
                SetState(UI.States.LoadedDICOM);
            } else
            {
                SetState(state_lookup[button]);
            }
        }

        /// <summary>
        /// Hover highlight for the flat navigation buttons. The leave handler restores the
        /// designer's ScrollBar colour.
        /// </summary>
        private void navButtonMouseEnter(object sender, EventArgs e)
        {
            ((Button)sender).ForeColor = System.Drawing.SystemColors.InfoText;
        }
        private void navButtonMouseLeave(object sender, EventArgs e)
        {
            ((Button)sender).ForeColor = System.Drawing.SystemColors.ScrollBar;
        }

        /// <summary>
        /// On closing, save the settings and remove the instance cache.
        /// </summary>
        private void FormInitial_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Settings are saved first, so they persist even if deleting the cache below throws.
            M2D.Settings.Save();
            // Creating the folder first means Delete never meets a missing directory, which would
            // throw DirectoryNotFoundException.
            Directory.CreateDirectory(M2D.Settings.instanceCacheDirectory);
            DirectoryInfo dir = new DirectoryInfo(M2D.Settings.instanceCacheDirectory);
            // A recursive delete removes every file and subfolder of the instance cache.
            dir.Delete(true);
        }

        private void FormInitial_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Ends the message loop, which closes any other forms still open.
            Application.Exit();
        }

        private void modelColorButton_Click(object sender, EventArgs e)
        {
            // Applies the chosen colour to every asset, so it expects all of them to be Model
            // instances; any other asset makes the cast throw InvalidCastException. UpdateGrid
            // then repaints the colour swatches.
            if (modelColor.ShowDialog() == DialogResult.OK)
            {
                Color color = modelColor.Color;
                modelColorButton.BackColor = color;
                foreach(Asset asset in Project.assets)
                {
                    ((Model)asset).color = color;
                }
                UpdateGrid();
            }
        }

        private void licensesButton_Click(object sender, EventArgs e)
        {
            FormLicenses licenses = new FormLicenses();
            licenses.ShowDialog();
        }

        private void editModelButton_Click(object sender, EventArgs e)
        {
            // CurrentRow is null when the grid has no rows, so this needs a selected row.
            Model asset = ((Model)modelAssetGrid.CurrentRow.DataBoundItem);
            FormEditModel form = new FormEditModel(modelAssetGrid, asset);
            form.ShowDialog();
        }

        private void addModelButton_Click(object sender, EventArgs e)
        {
            // Reuses the import dialog, but every file chosen here is wrapped as a model: OBJ for
            // .obj, STL for anything else.
            if (openVideoFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            for (int file_index = 0; file_index < openVideoFileDialog.FileNames.Length; file_index++)
            {
                String file_path = openVideoFileDialog.FileNames[file_index];
                if (Files.GetFileFormat(file_path) == FileFormat.obj)
                {
                    Project.assets.Add(new OBJ(file_path));
                }
                else
                {
                    Project.assets.Add(new STL(file_path));
                }
            }
            // Remove is enabled only with two or more assets, so removing can never empty the
            // list. removeModelButton_Click keeps the same rule.
            if(Project.assets.Count > 1)
            {
                removeModelButton.Enabled = true;
            }
            BuildGrid();
        }

        private void removeModelButton_Click(object sender, EventArgs e)
        {
            // Removes the asset bound to the selected row and rebuilds the grid, so rows stay in
            // the same order as Project.assets.
            Asset asset = ((Asset)modelAssetGrid.CurrentRow.DataBoundItem);
            Project.assets.Remove(asset);
            BuildGrid();
            if (Project.assets.Count < 2)
            {
                removeModelButton.Enabled = false;
            }
        }

        /// <summary>
        /// Method for resetting the state of the video loading and conversion process.
        /// </summary>
        private void ResetApplicationState()
        {
            //Reset frame counter
            sampleRateField.Value = 1;

            // Reset button states.
            importVideoButton.Enabled = true;
            // Puts navigation back to its first-run look: only Import Media is enabled, and only
            // its status square is white.
            editVideoButton.Enabled = false;
            addDicomButton.Enabled = false;
            exportButton.Enabled = false;
            removeModelButton.Enabled = false;
            importVideoStatus.BackColor = Color.White;
            editVideoStatus.BackColor = Color.DimGray;
            addDicomStatus.BackColor = Color.DimGray;
            exportStatus.BackColor = Color.DimGray;

            // Reset UI
            dicomImportLabel.Text = "";
            exportStatusLabel.Text = "";
            importedDicomSummaryBox.Visible = false;
            // Cleared so that Edit Media goes to EditMedia again for the next import.
            media_edited = false;


            generateFramesProgressPanel.Visible = false;
            generateFramesProgress.Value = 0;
            generateFramesLabel.Text = "";
            // Sample rate, buttons and labels are reset first, then the instance cache and the
            // project are emptied. Setting the sample rate to 1 above still reaches the old video
            // through its handler.
            M2D.ClearInstanceCache();
            Project.Clear();
        }

        /// <summary>
        /// The state machine for the workflow. Status squares are SeaGreen for steps that are done,
        /// White for the current step and DimGray for steps not yet reached. The lines before the
        /// switch turn some controls back on for every state; only Loading turns them off again.
        /// </summary>
        private void SetState(UI.States state)
        {
            loadLocalDicomButton.Enabled = true;
            loadRemoteDicomButton.Enabled = true;
            settingsButton.Enabled = true;
            sampleRateField.Enabled = true;
            // previous_state is taken before the switch and current_state is written after it.
            // When LoadDICOM calls SetState(LoadedDICOM), the inner call writes LoadedDICOM, and
            // then the outer call overwrites it with LoadDICOM.
            UI.previous_state = UI.current_state;

            switch (state)
            {
                // Changes only the tab; the navigation buttons keep whatever the previous state
                // set.
                case UI.States.Settings:
                    ChangeTab(UI.Tabs.Settings);
                    break;
                case UI.States.AssetSelection:
                    // Choosing Import Media throws away the whole project and cache before the
                    // import tab is shown.
                    ResetApplicationState();
                    ChangeTab(UI.Tabs.ImportMedia);
                    break;
                // Trimming is under way. DICOM and export stay disabled, and Next waits until
                // OnChange finishes generating frames.
                case UI.States.EditMedia:
                    importVideoStatus.BackColor = Color.SeaGreen;
                    editVideoStatus.BackColor = Color.White;
                    importVideoButton.Enabled = true;
                    editVideoButton.Enabled = true;
                    addDicomButton.Enabled = false;
                    exportButton.Enabled = false;
                    nextButtonVideoTab.Enabled = false;
                    ChangeTab(UI.Tabs.EditMedia);
                    break;
                // Media is ready. Export opens only if a reference DICOM is already paired;
                // otherwise Add DICOM becomes the current step.
                case UI.States.EditedMedia:
                    importVideoStatus.BackColor = System.Drawing.Color.SeaGreen;
                    editVideoStatus.BackColor = System.Drawing.Color.SeaGreen;
                    importVideoButton.Enabled = true;
                    editVideoButton.Enabled = true;
                    addDicomButton.Enabled = true;
                    if (!Project.dicom_paired)
                    {
                        addDicomStatus.BackColor = System.Drawing.Color.White;
                        exportButton.Enabled = false;
                    } else
                    {
                        addDicomStatus.BackColor = System.Drawing.Color.SeaGreen;
                        exportButton.Enabled = true;
                    }
                    nextButtonVideoTab.Enabled = true;
                    media_edited = true;
                    ChangeTab(UI.Tabs.EditMedia);
                    break;
                // If a DICOM is already paired this becomes LoadedDICOM. Otherwise the DICOM tab
                // is shown with Next disabled.
                case UI.States.LoadDICOM:
                    if (Project.dicom_paired)
                    {
                        SetState(UI.States.LoadedDICOM);
                    } else
                    {
                        importVideoButton.Enabled = true;
                        // Image projects never had an edit step, so Edit Media stays disabled for
                        // them.
                        if(Project.asset.file_type != FileType.image)
                        {
                            editVideoButton.Enabled = true;
                        }
                        // Loading from a database needs at least one configured server, so the
                        // remote button is disabled when there are none.
                        if (M2D.Settings.servers.Count == 0)
                        {
                            loadRemoteDicomButton.Enabled = false;
                        } else
                        {
                            loadLocalDicomButton.Enabled = true;
                        }
                        
                        addDicomButton.Enabled = true;
                        exportButton.Enabled = false;
                        nextButtonDicomTab.Enabled = false;
                        ChangeTab(UI.Tabs.LoadDICOM);
                    }
                    break;
                // Shows the summary box and enables all four steps; Export is marked as the
                // current step.
                case UI.States.LoadedDICOM:
                    addDicomStatus.BackColor = System.Drawing.Color.SeaGreen;
                    exportStatus.BackColor = System.Drawing.Color.White;
                    importVideoButton.Enabled = true;
                    editVideoButton.Enabled = true;
                    addDicomButton.Enabled = true;
                    exportButton.Enabled = true;
                    importedDicomSummaryBox.Visible = true;
                    nextButtonDicomTab.Enabled = true;
                    ChangeTab(UI.Tabs.LoadDICOM);
                    break;
                // ChangeTab builds the preview, the output list and the syntax list first. The
                // export controls are then re-enabled, since Loading may have turned them off.
                case UI.States.ExportDICOM:
                    ChangeTab(UI.Tabs.ExportDICOM);
                    exportSyntaxDropdown.Enabled = true;
                    previousFrameButton.Enabled = true;
                    nextFrameButton.Enabled = true;
                    exportSeriesDescriptionField.Enabled = true;
                    exportAccessionNumberField.Enabled = true;
                    exportSeriesNumberField.Enabled = true;
                    exportOutputDropdown.Enabled = true;
                    exportOutputButton.Enabled = true;
                    break;
                // End state after an export attempt, whether it finished or was cancelled.
                // SaveRemote sets the export square back to white after a cancellation.
                case UI.States.ExportedDICOM:
                    exportStatus.BackColor = System.Drawing.Color.SeaGreen;
                    importVideoButton.Enabled = true;
                    editVideoButton.Enabled = true;
                    addDicomButton.Enabled = true;
                    exportButton.Enabled = true;
                    exportSyntaxDropdown.Enabled = true;
                    previousFrameButton.Enabled = true;
                    nextFrameButton.Enabled = true;
                    exportSeriesDescriptionField.Enabled = true;
                    exportAccessionNumberField.Enabled = true;
                    exportSeriesNumberField.Enabled = true;
                    exportOutputDropdown.Enabled = true;
                    exportOutputButton.Enabled = true;
                    break;
                case UI.States.Loading:
                    /*
                        Disable pretty much every button so that our reentrant statements cannot be invoked.
                     */
                    importVideoButton.Enabled = false;
                    editVideoButton.Enabled = false;
                    addDicomButton.Enabled = false;
                    exportButton.Enabled = false;
                    loadLocalDicomButton.Enabled = false;
                    loadRemoteDicomButton.Enabled = false;
                    settingsButton.Enabled = false;
                    sampleRateField.Enabled = false;
                    exportSyntaxDropdown.Enabled = false;
                    previousFrameButton.Enabled = false;
                    nextFrameButton.Enabled = false;
                    exportSeriesDescriptionField.Enabled = false;
                    exportAccessionNumberField.Enabled = false;
                    exportSeriesNumberField.Enabled = false;
                    exportOutputDropdown.Enabled = false;
                    exportOutputButton.Enabled = false;
                    break;
                // Images skip editing and go straight to the DICOM tab.
                case UI.States.SkipEditing:
                    addDicomStatus.BackColor = System.Drawing.Color.White;
                    importVideoStatus.BackColor = System.Drawing.Color.SeaGreen;
                    importVideoButton.Enabled = true;
                    editVideoButton.Enabled = false;
                    addDicomButton.Enabled = true;
                    exportButton.Enabled = false;
                    ChangeTab(UI.Tabs.LoadDICOM);
                    break;
            }
            UI.current_state = state;
        }

        /// <summary>
        /// Empties every summary field that LoadDicom fills.
        /// </summary>
        public void ClearDicomFields()
        {
            importedPatientNameField.Text = "";
            importedMRNField.Text = "";
            importedInstitutionNameField.Text = "";
            importedSeriesDescriptionField.Text = "";
            importedAgeField.Text = "";
            importedSexField.Text = "";
            importedDOBField.Text = "";
            importedWeightField.Text = "";
            importedPhysicianOfRecordField.Text = "";
            importedPhysicianReferringField.Text = "";
            importedStudyIDField.Text = "";
            importedModalityField.Text = "";
            importedStudyDateField.Text = "";
            importedStudyTimeField.Text = "";
            importedAccessionNumberValue.Text = "";
        }

        /// <summary>
        /// Fills the summary from the study and series and pre-fills the export fields. It records
        /// the pair in Active and the source in the output box, marks the project as paired and
        /// moves to LoadedDICOM.
        /// </summary>
        public void LoadDicom(Study study, Series series, Server server = null)
        {
            importedPatientNameField.Text = study.patientName;
            importedMRNField.Text = study.patientID;
            importedInstitutionNameField.Text = study.institution;
            seriesDescription = series.description;
            importedSeriesDescriptionField.Text = seriesDescription;
            // Setting this text fires SeriesDescriptionField_TextChanged, which replaces
            // seriesDescription with the prefixed text. For example, "CT HEAD" becomes "RM2D: CT
            // HEAD", 13 characters, and that is the length the export checks.
            exportSeriesDescriptionField.Text = $"RM2D: {seriesDescription}";
            exportAccessionNumberField.Text = study.accession;
            importedAccessionNumberValue.Text = study.accession;
            importedAgeField.Text = study.patientAge;
            importedSexField.Text = study.patientSex;
            importedDOBField.Text = study.patientDOB;
            importedWeightField.Text = study.patientWeight;
            importedPhysicianOfRecordField.Text = study.physicianOfRecord;
            importedPhysicianReferringField.Text = study.physicianReferring;
            importedStudyIDField.Text = study.instanceUID;
            importedModalityField.Text = series.modality;
            importedStudyDateField.Text = study.date;
            importedStudyTimeField.Text = study.time;

            // The server is null for local files, and DisplayServerInfo then shows "Local".
            study.server = server; // This can be null.
            Active.study = study;
            Active.series = series;
            DisplayServerInfo(server);
            Project.dicom_paired = true;
            SetState(UI.States.LoadedDICOM);
        }

        private void ShowMultiImageInterface(bool state)
        {
            // The counter and both buttons are shown or hidden together, so they never show a
            // partial navigator.
            currentFrameLabel.Visible = state;
            maxFrameLabel.Visible = state;
            frameDivideLabel.Visible = state;
            nextFrameButton.Visible = state;
            previousFrameButton.Visible = state;
        }

        /// <summary>
        /// Picks the TabPage for a tab value and prepares its contents. If no branch sets a tab,
        /// the import tab is kept, for example EditMedia with an image asset.
        /// </summary>
        private void ChangeTab(UI.Tabs tab)
        {
            TabPage resultTab = videoImportTab;
            switch (tab){
                case UI.Tabs.ImportMedia:
                    resultTab = videoImportTab;
                    break;
                case UI.Tabs.EditMedia:
                    if(Project.asset.file_type == FileType.video)
                    {
                        resultTab = videoEditTab;
                    } else if(Project.asset.file_type == FileType.model)
                    {
                        resultTab = modelEditTab;
                        // Remove is enabled when the project holds two or more models.
                        if (Project.assets.Count > 1)
                        {
                            removeModelButton.Enabled = true;
                        }
                    }
                    break;
                case UI.Tabs.LoadDICOM:
                    resultTab = dicomTab;
                    // Next on the DICOM tab follows whether a reference is paired.
                    nextButtonDicomTab.Enabled = Project.dicom_paired;
                    break;
                case UI.Tabs.ExportDICOM:
                    if (Project.asset.file_type == FileType.image || Project.asset.file_type == FileType.video)
                    {
                        // Requires at least one preview; an empty list makes index 0 throw
                        // ArgumentOutOfRangeException. WaitOnLoad, set at load, makes this load
                        // the image at once.
                        previewFrameBox.ImageLocation = Project.image_previews[0];
                        currentFrame = 0;
                        currentFrameLabel.Text = "1";
                        // With a single preview the counter and buttons are hidden. With several,
                        // maxFrameLabel shows the count.
                        if (Project.image_previews.Count > 1)
                        {
                            maxFrameLabel.Text = Project.image_previews.Count.ToString();
                            ShowMultiImageInterface(true);
                        }
                        else
                        {
                            ShowMultiImageInterface(false);
                        }
                    } else
                    {
                        ShowMultiImageInterface(false);
                    }
                    // The output and syntax lists are rebuilt on every visit, so servers added in
                    // Settings appear here.
                    CreateExportList();
                    CreateCompressionDropdownList();
                    resultTab = exportTab;
                    break;
                case UI.Tabs.Settings:
                    outputField.Text = M2D.Settings.exportPath;
                    PopulateServerList();
                    resultTab = settingsTab;
                    break;
                default:
                    resultTab = videoImportTab;
                    break;
            }
            // Selecting the page directly works even though the tab headers are hidden.
            tabControl.SelectedTab = resultTab;
        }

        /// <summary>
        /// Shared by the Next buttons on the video, model and DICOM tabs; it moves forward from
        /// UI.current_state. In any other state, for example Loading during frame generation, a
        /// click does nothing.
        /// </summary>
        private void nextButton_Click(object sender, EventArgs e)
        {
            switch (UI.current_state)
            {
                case UI.States.EditedMedia:
                    SetState(UI.States.LoadDICOM);
                    return;
                case UI.States.LoadDICOM:
                    // From LoadDICOM, Next advances only once a reference is paired.
                    if (Project.dicom_paired)
                    {
                        SetState(UI.States.ExportDICOM);
                    }
                    break;
                case UI.States.LoadedDICOM:
                    SetState(UI.States.ExportDICOM);
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// Steps forward and wraps to the first preview. For example, with 5 previews, index 4 goes
        /// to 0 and the label reads "1".
        /// </summary>
        private void NextFrameButton_Click(object sender, EventArgs e)
        {
            currentFrame++;
            if (currentFrame > Project.image_previews.Count - 1)
            {
                currentFrameLabel.Text = Project.image_previews.Count.ToString();
                currentFrame = 0;
            }
            previewFrameBox.ImageLocation = Project.image_previews[currentFrame];
            currentFrameLabel.Text = (currentFrame + 1).ToString();
        }

        private void SelectedServer(object sender, EventArgs e)
        {
            // SelectionChangeCommitted fires only on a user choice, not when code sets the
            // selection. CreateExportList can therefore select an item without overwriting the
            // stored choice, which is kept in the settings.
            Server selectedServer = (exportOutputDropdown.SelectedValue as Server);
            M2D.Settings.selectedServer = selectedServer;
        }

        /// <summary>
        /// Retrieves the currently cached server setup. By default, this shows the Local option. If there
        /// was a server used on the previous tab,  it gets set as the selected option on this tab.
        /// </summary>
        private void CreateExportList()
        {
            // Rebuilds the output list with the Local entry first, then every configured server,
            // and selects the stored choice when there is one.
            var source = new BindingSource();
            // Sentinel entry for saving locally. exportOutputButton_Click recognises exactly these values,
            // ip "0", port 0 and AE title "Local", so they must stay in step.
            Server local = new Server("0", 0, "Local", "Save locally on this computer.");
            // Local comes first, so index 0 is the fallback whenever the stored choice is missing
            // or cannot be selected.
            source.Add(local);
            foreach (Server server in M2D.Settings.servers)
            {
                source.Add(server);
            }
            exportOutputDropdown.DataSource = source;
            // A null choice, or one that Equals the Local entry, selects index 0. Any other stored
            // server is selected by reference, and if that assignment throws, index 0 is used.
            if (M2D.Settings.selectedServer == null || !M2D.Settings.selectedServer.Equals(local))
            {
                try
                {
                    if (M2D.Settings.selectedServer != null)
                    {
                        exportOutputDropdown.SelectedItem = M2D.Settings.selectedServer;
                    }
                    else
                    {
                        exportOutputDropdown.SelectedIndex = 0;
                    }
                }
                catch (Exception)
                {
                    exportOutputDropdown.SelectedIndex = 0;
                }
            }
            else
            {
                exportOutputDropdown.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Models get the model syntax table and everything else the image table. The keys are
        /// copied to a list because a data source needs a list.
        /// </summary>
        private void CreateCompressionDropdownList()
        {
            if(Project.asset.file_type == FileType.model)
            {
                exportSyntaxDropdown.DataSource = model_syntaxes.Keys.ToList();
            } else
            {
                exportSyntaxDropdown.DataSource = image_syntaxes.Keys.ToList();
            }
        }

        /// <summary>
        /// Steps back and wraps to the last preview. For example, with 5 previews, index 0 goes to
        /// 4 and the label reads "5".
        /// </summary>
        private void PreviousFrameButton_Click(object sender, EventArgs e)
        {
            currentFrame--;
            if (currentFrame < 0)
            {
                currentFrame = Project.image_previews.Count - 1;
            }
            previewFrameBox.ImageLocation = Project.image_previews[currentFrame];
            currentFrameLabel.Text = (currentFrame + 1).ToString();
        }

        private void CompressionDropdown_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Before anything is imported there is no asset, so the syntax set in FormInitial_Load
            // stays in force.
            if(Project.asset == null)
            {
                return;
            }
            if (Project.asset.file_type == FileType.model)
            {
                // The selected key is looked up in the same table CreateCompressionDropdownList
                // bound, so every shown name has an entry.
                Converter.currentSyntax = model_syntaxes[exportSyntaxDropdown.SelectedValue.ToString()];
            } else
            {
                Converter.currentSyntax = image_syntaxes[exportSyntaxDropdown.SelectedValue.ToString()];
            }
        }

        /// <summary>
        /// Strips backslashes, which DICOM uses to separate multiple values. It updates the counter
        /// and keeps seriesDescription in step with the field. For example, "A\B" becomes "AB" with
        /// a count of 2. The field's MaxLength of 256 allows long text, and the 64 shown beside it
        /// is enforced at export.
        /// </summary>
        private void SeriesDescriptionField_TextChanged(object sender, EventArgs e)
        {
            String text = exportSeriesDescriptionField.Text;
            // Writing the cleaned text fires this handler again with text that has no backslash.
            // The outer call then finishes with the same value.
            if (text.Contains("\\")) {
                text = text.Replace("\\", "");
                (sender as TextBox).Text = text;
            }
            series_description_count.Text = text.Length.ToString();
            seriesDescription = text;
        }

        /// <summary>
        /// Workflow to saving and uploading the remote DICOM object. This includes writing the file locally
        /// and uploading it.
        /// </summary>
        /// <param name="server"></param>
        private async void SaveRemote(Server server)
        {
            // Converts and sends each asset in turn. Each one gets its own cache file and its own
            // size check, and the loop stops at the first cancellation or failed send. The method
            // is async void, so exportOutputButton_Click returns at the first await.
            for(int asset_reference = 0; asset_reference < Project.assets.Count; asset_reference++)
            {
                // Cache file named by the asset's index, for example dicomCache followed by
                // "0cache.dcm".
                string savePath = M2D.Settings.dicomCache + asset_reference.ToString() + "cache.dcm";
                SetState(UI.States.Loading);
                exportStatusLabel.Text = "Exporting media...";
                // Read on the UI thread before Task.Run, because the controls must not be touched
                // from the pool thread.
                string description = exportSeriesDescriptionField.Text, accession = exportAccessionNumberField.Text;
                // Conversion runs on a pool thread so the window stays responsive. The await
                // resumes on the UI thread, where the labels and dialogs below are allowed.
                await Task.Run(() => Converter.CreateDicom(Project.assets[asset_reference], savePath, Active.study, Active.series, description, accession));
                // Integer division by 1,000,000 truncates. For example, 1,999,999 bytes counts as
                // 1 MB.
                long fileSizeMB = new System.IO.FileInfo(savePath).Length / 1000000; // In MB
                // The limit is only checked once the file is above the warning level. Above the
                // limit the upload stops. Between warning and limit the user decides. A stop
                // deletes the cached file and leaves the export page usable.
                if (fileSizeMB > M2D.Settings.uploadWarning)
                {
                    // With a warning level of 256 and a limit of 4000, a 300 MB file asks the
                    // user, while a 4500 MB file is cancelled after a notice.
                    if (fileSizeMB > M2D.Settings.uploadLimit)
                    {
                        if (MessageBox.Show($"This DICOM's file size is {fileSizeMB} MB. This exceeds your limit of {M2D.Settings.uploadLimit} MB. The upload will be cancelled.", "Warning: File size exceeded",
                                MessageBoxButtons.OK) == DialogResult.OK)
                        {
                            exportStatusLabel.Text = "Conversion cancelled.";
                            File.Delete(savePath);
                            SetState(UI.States.ExportedDICOM);
                            exportStatus.BackColor = System.Drawing.Color.White;
                            return;
                        }
                    }

                    if (MessageBox.Show($"This DICOM's file size is {fileSizeMB} MB. This exceeds your warning level of {M2D.Settings.uploadWarning} MB. Do you wish to continue?", "Warning: File size exceeded",
                                MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        exportStatusLabel.Text = "Conversion cancelled.";
                        File.Delete(savePath);
                        SetState(UI.States.ExportedDICOM);
                        exportStatus.BackColor = System.Drawing.Color.White;
                        return;
                    }
                }

                /*
                * Now create the stream. Time to actually store the output data.
                */
                try
                {
                    // Any exception from the connection or the send lands in the catch below.
                    await CStore(server, savePath);
                }
                catch (Exception exception)
                {
                    // A refused or failed upload is shown, and the export page stays usable.
                    MessageBox.Show(exception.Message, "Error", MessageBoxButtons.OK);
                    exportStatusLabel.Text = "Upload failed.";
                    File.Delete(savePath);
                    SetState(UI.States.ExportedDICOM);
                    exportStatus.BackColor = System.Drawing.Color.White;
                    return;
                }
            }

            // Reached only after every asset has been sent.
            exportStatusLabel.Text = "Done!";
            exportStatus.BackColor = System.Drawing.Color.SeaGreen;
            SetState(UI.States.ExportedDICOM);

            // Delete the extra files now that we're done.
            for(int asset_reference = 0; asset_reference < Project.assets.Count; asset_reference++)
            {
                // File.Delete does not throw for a file that is already gone, such as one removed
                // after a cancellation.
                File.Delete(M2D.Settings.dicomCache + asset_reference.ToString() + "cache.dcm");
            }
        }


        /// <summary>
        /// Opens a fo-dicom client without TLS. The calling AE title is the one in the client
        /// settings and the called AE title is the server's. It queues one C-STORE request for the
        /// file, and SendAsync carries it out.
        /// </summary>
        private async Task CStore(Server targetServer, string file)
        {
            DicomClient client = new DicomClient(targetServer.ip, targetServer.port, false, M2D.Settings.client.aeTitle, targetServer.aeTitle);
            await client.AddRequestAsync(new DicomCStoreRequest(file));
            await client.SendAsync();
        }

        private void exportOutputButton_Click(object sender, EventArgs e)
        {
            // Checked before anything is written, so a 70-character description leaves every file
            // untouched.
            if(seriesDescription.Length > 64)
            {
                MessageBox.Show("Series description exceeds the 64 character limit. Please shorten the description before trying again.", "Warning: Series description is too long" , MessageBoxButtons.OK);
                return;
            }
            var exportTo = (exportOutputDropdown.SelectedValue as Server);

            /* If this is a 0.0.0.0:0 server, then save the output locally
                and move the progress bar */
            if (exportTo.ip == "0" && exportTo.port == 0 && exportTo.aeTitle == "Local")
            {
                SaveLocal();
                return;
            }
            SaveRemote(exportTo);
        }

        /// <summary>
        /// Warns about patient data first, then asks for one save path per asset. All paths are
        /// collected before any conversion starts, everything is converted in one background task,
        /// and each result is checked against the upload limit; the warning level is not used here.
        /// </summary>
        private async void SaveLocal()
        {
            var asset_num = 1;
            bool cancel = false;

            if (MessageBox.Show("You are about to save the file locally, making the patient information visible to anyone who has access to the exported DICOM on this computer.\n\nDo you wish to continue?", "Warning: Saving file locally",
                                MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }

            foreach(var asset in Project.assets)
            {
                // For example, "Export heart.stl as a DICOM (2/3)" for the second of three assets.
                exportFileDialog.Title = $"Export {asset.file_name} as a DICOM ({asset_num}/{Project.assets.Count})";
                exportFileDialog.FileName = asset.file_name + ".dcm";
                bool chosen = exportFileDialog.ShowDialog() == DialogResult.OK;
                asset.output_path = exportFileDialog.FileName;
                if (!chosen)
                {
                    // User cancelled, break out without converting anything.
                    cancel = true;
                    break;
                }
                asset_num++;
            }
            // Cancelling any one dialog aborts before anything is converted.
            if (cancel)
            {
                return;
            }

            /*
                * Now create the stream. Time to actually store the output data.
                */
            exportStatusLabel.Text = "Converting media...";
            // Read on the UI thread before the background task starts.
            string description = exportSeriesDescriptionField.Text, accession = exportAccessionNumberField.Text;
            // One task converts every asset, in list order.
            await Task.Run(() =>
            {
                foreach (var asset in Project.assets)
                {
                    Converter.CreateDicom(asset, asset.output_path, Active.study, Active.series, description, accession);
                }
            });
            foreach(var asset in Project.assets)
            {
                long fileSizeMB = new System.IO.FileInfo(asset.output_path).Length / 1000000; // In MB
                // For example, with a limit of 4000, a 4100 MB file is deleted and the status
                // reads "Conversion cancelled". Files for the other assets stay where they were
                // saved.
                if (fileSizeMB > M2D.Settings.uploadLimit)
                {
                    if (MessageBox.Show($"This DICOM's file size is {fileSizeMB} MB. This exceeds your limit of {M2D.Settings.uploadLimit} MB. The conversion will be cancelled.", "Warning: File size exceeded",
                                MessageBoxButtons.OK) == DialogResult.OK)
                    {
                        exportStatusLabel.Text = "Conversion cancelled.";
                        File.Delete(asset.output_path);
                        return;
                    }
                }
            }

            exportStatus.BackColor = System.Drawing.Color.SeaGreen;
            exportStatusLabel.Text = "Done!";
        }

        /// <summary>
        /// Only a valid integer updates the stored series number; for example, "12a" clears the
        /// field and the last valid number is kept.
        /// </summary>
        private void seriesNumberField_TextChanged(object sender, EventArgs e)
        {
            int seriesNum;
            if (!int.TryParse(exportSeriesNumberField.Text, out seriesNum))
            {
                // Clearing the field re-enters this handler with empty text. TryParse fails, and
                // assigning the same empty text raises no further TextChanged.
                exportSeriesNumberField.Text = "";
                return;
            }
            M2D.Settings.seriesNumber = seriesNum;
        }

        private void loadRemoteDicomButton_Click(object sender, EventArgs e)
        {
            // This form is passed in. LoadDicom is public and accepts the source server, which
            // DisplayServerInfo then shows.
            var form = new FormDicomQR(this, M2D.Settings.servers);
            form.ShowDialog();
        }

        /// <summary>
        /// Applies the checkbox to every asset. The typed foreach casts each asset to Model and
        /// throws InvalidCastException for any other kind. UpdateGrid refreshes the shown values.
        /// </summary>
        private void modelMirrorCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            foreach(Model asset in Project.assets)
            {
                asset.mirrored = modelMirrorCheckbox.Checked;
            }
            UpdateGrid();
        }

        /// <summary>
        /// Same pattern as the mirror checkbox, for the modified flag.
        /// </summary>
        private void modelModifiedCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            foreach(Model asset in Project.assets)
            {
                asset.modified = modelModifiedCheckbox.Checked;
            }
            UpdateGrid();
        }

        /// <summary>
        /// Sets include_rgb on every model. That column is hidden in the grid, so the checkbox is
        /// the only place this flag shows.
        /// </summary>
        private void exportRGBCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            foreach(Model asset in Project.assets)
            {
                asset.include_rgb = exportRGBCheckbox.Checked;
            }
            UpdateGrid();
        }

        /// <summary>
        /// Same pattern again, for the burned-in annotation flag.
        /// </summary>
        private void modelAnnotationCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            foreach (Model asset in Project.assets)
            {
                asset.burned_annotation = modelAnnotationCheckbox.Checked;
            }
            UpdateGrid();
        }

        private void MeasurementComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            FileUnit unit;
            // Parses the bound enum value back from its name. If parsing fails, unit keeps
            // default(FileUnit).
            Enum.TryParse<FileUnit>(MeasurementComboBox.SelectedValue.ToString(), out unit);
            foreach (Model asset in Project.assets)
            {
                asset.unit = unit;
            }
            UpdateGrid();
        }

        /// <summary>
        /// Tidies the text first and returns early on unfinished decimals. It then parses, clamps
        /// to 0 to 1, writes the result back and applies it to every model. For example, "1.5"
        /// becomes 1, "0.25" is applied as is, and "05" becomes 1.
        /// </summary>
        private void opacityTextBox_TextChanged(object sender, EventArgs e)
        {
            // More than one dot resets the text to "0." with the caret at the end. That assignment
            // re-enters this handler.
            if(opacityTextBox.Text.Where(x => x == '.').Count() > 1)
            {
                opacityTextBox.Text = "0.";
                opacityTextBox.SelectionStart = opacityTextBox.Text.Length;
            }

            // An empty field becomes "0", which re-enters this handler and applies 0.
            if(opacityTextBox.Text.Length < 1)
            {
                opacityTextBox.Text = "0";
            }
            if(opacityTextBox.Text.Length == 1 && opacityTextBox.Text[0] == '.')
            {
                opacityTextBox.Text = "0.";
                opacityTextBox.SelectionStart = opacityTextBox.Text.Length;
            }
            // "0." or "1.", or decimals ending in 0 such as "0.0", are left as they are so the user
            // can keep typing decimals.
            if((opacityTextBox.Text.Length == 2 && opacityTextBox.Text[1] == '.') || (opacityTextBox.Text.Contains(".") && opacityTextBox.Text.EndsWith("0")))
            {
                return;
            }
            // Reaches here only with digits and at most one dot, for example "0.5".
            float opacity = float.Parse(opacityTextBox.Text);
            if (opacity > 1)
            {
                opacity = 1;
            } else if(opacity < 0)
            {
                opacity = 0;
            }
            // Writing back the normalised value, for example "2" shown as "1", re-enters this
            // handler once with that text.
            opacityTextBox.Text = opacity.ToString();
            opacityTextBox.SelectionStart = opacityTextBox.Text.Length;
            opacityTextBox.SelectionLength = 0;
            foreach (Model asset in Project.assets)
            {
                asset.opacity = opacity;
            }
            UpdateGrid();
        }

        // Updates the colors that highlight the association color in the grid view.
        public void UpdateGrid()
        {
            // Paints each colour cell in its model's colour for both text and background, so the
            // cell shows a swatch. Row i matches Project.assets[i] because BuildGrid binds the
            // assets in list order.
            modelAssetGrid.Refresh();
            for (var i = 0; i < modelAssetGrid.Rows.Count; i++)
            {
                Model asset = Project.assets[i] as Model;
                modelAssetGrid.Rows[i].Cells["color"].Style.ForeColor = asset.color;
                modelAssetGrid.Rows[i].Cells["color"].Style.BackColor = asset.color;
            }
        }

        public void BuildGrid()
        {
            // A source typed to Model makes the grid build its columns from Model's properties;
            // the assets are then added in list order.
            BindingSource binding = new BindingSource(typeof(Model), null);
            foreach (Asset asset in Project.assets)
            {
                binding.Add(asset);
            }
            // Under Mono a grid without a window regenerates its columns when it is first shown,
            // losing the settings below, and names them after their DisplayName. Making the window
            // first, and naming the columns after their properties as .NET does, keeps them.
            IntPtr gridWindow = modelAssetGrid.Handle;
            modelAssetGrid.DataSource = binding;
            // Keeps the generated name as the header, then names each column after its property so
            // the lookups below find it; for example, Columns["burned_annotation"].
            foreach (DataGridViewColumn column in modelAssetGrid.Columns)
            {
                column.HeaderText = column.Name;
                column.Name = column.DataPropertyName;
            }
            // Shows the file name first and the annotation flag fifth. The columns hidden below
            // hold paths, types and internal values that are not edited here.
            modelAssetGrid.Columns["file_name"].DisplayIndex = 0;
            modelAssetGrid.Columns["burned_annotation"].DisplayIndex = 4;
            modelAssetGrid.Columns["file_name"].Width = 100;
            modelAssetGrid.Columns["mirrored"].Width = 55;
            modelAssetGrid.Columns["modified"].Width = 55;
            modelAssetGrid.Columns["burned_annotation"].Width = 60;
            modelAssetGrid.Columns["include_rgb"].Visible = false;
            modelAssetGrid.Columns["opacity"].Width = 50;
            modelAssetGrid.Columns["color"].Width = 60;
            modelAssetGrid.Columns["directory"].Visible = false;
            modelAssetGrid.Columns["file_type"].Visible = false;
            modelAssetGrid.Columns["source_path"].Visible = false;
            modelAssetGrid.Columns["unit"].Width = 30;
            modelAssetGrid.Columns["file_format"].Visible = false;
            modelAssetGrid.Columns["output_path"].Visible = false;
            modelAssetGrid.Columns["color_cie_lab"].Visible = false;
            modelAssetGrid.Columns["mime_type"].Visible = false;
            // Runs after the columns exist, because UpdateGrid looks up the "color" column by
            // name.
            UpdateGrid();
        }

        private void opacityTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only '.', the digits 0 to 9 and backspace get through.
            // The field's MaxLength of 4 caps the length.
            if(e.KeyChar != '.')
            {
                if (e.KeyChar < '0' || e.KeyChar > '9')
                {
                    if (e.KeyChar != '\b')
                    {
                        // Marking the key handled keeps the character out of the field.
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Shared by the AE title and port fields; it stores a new Client only when both values
        /// pass Validation.AETitle.
        /// </summary>
        private void clientTextChanged(object sender, EventArgs e)
        {
            // An empty port, as while the user retypes it or at the first settings load, is left
            // alone until it has text.
            if(clientPortField.Text == "")
            {
                return;
            }
            if (!Validation.AETitle(clientAEField.Text, clientPortField.Text))
            {
                // Restores the stored values, which re-fires this handler with them, and then
                // explains the error.
                clientAEField.Text = M2D.Settings.client.aeTitle;
                clientPortField.Text = M2D.Settings.client.port.ToString();
                MessageBox.Show($"Please check that your AE title and port number follow the DICOM spec.", "Client AE Formatting Error",
                    MessageBoxButtons.OK);
                return;
            }
            // int.Parse relies on Validation.AETitle having accepted the port text as a number.
            Client send_client = new Client(clientAEField.Text, int.Parse(clientPortField.Text));
            M2D.Settings.client = send_client;
        }

        /// <summary>
        /// Summary method for the current server status. This is used to state whether we're saving locally or with
        /// an attached server.
        /// </summary>
        private void DisplayServerInfo( Server server = null)
        {
            // For example, a server with AE title "ARCHIVE" gives "Ref. DICOM Source: ARCHIVE".
            String serverTitle = "Local";
            if(server != null)
            {
                serverTitle = server.aeTitle;
            }
            SourceServerLabel.Text = String.Format("Ref. DICOM Source: {0}", serverTitle);
        }

        private void PopulateServerList()
        {
            // Builds a fresh binding from the settings list each time, so the grid shows additions
            // and removals made since the last call.
            BindingSource binding = new BindingSource();
            foreach (Server server in M2D.Settings.servers)
            {
                binding.Add(server);
            }
            dicomServerGrid.DataSource = binding;
        }

        private void warningSizeField_ValueChanged(object sender, EventArgs e)
        {
            // The limit field is disabled in the designer, so only the warning level can be
            // changed here.
            M2D.Settings.uploadWarning = (int)warningSizeField.Value;
        }

        private void addNewServerButton_Click(object sender, EventArgs e)
        {
            var form = new FormEditServer(dicomServerGrid, M2D.Settings.servers);
            form.ShowDialog();
        }
        private void EditSelectedServer(object sender, EventArgs e)
        {
            // Serves both the Edit button and a cell double-click. SelectedRows[0] throws when no
            // row is selected.
            Server server = ((dicomServerGrid.SelectedRows[0].DataBoundItem) as Server);
            FormEditServer form = new FormEditServer(dicomServerGrid, server);
            form.ShowDialog();
        }

        private void removeServerButton_Click(object sender, EventArgs e)
        {
            Server server = ((dicomServerGrid.SelectedRows[0].DataBoundItem) as Server);
            // The grid is rebuilt from the settings list after the removal.
            M2D.Settings.RemoveServer(server);
            PopulateServerList();
        }

        private void aboutButton_Click(object sender, EventArgs e)
        {
            FormAbout about = new FormAbout();
            about.ShowDialog();
        }

        /// <summary>
        /// Runs on Enter. The path itself is applied on Leave by outputField_Leave.
        /// </summary>
        private void outputField_Enter(object sender, EventArgs e)
        {
            // Only warns when a session has assets; nothing changes until outputField_Leave runs.
            if (Project.assets.Count > 0)
            {
                MessageBox.Show("Changing the cache directory will require clearing the existing cache and restarting your current progress.", "Warning: Changing Cache Directory Resets Session",
                        MessageBoxButtons.OK);
            }
        }

        private void outputField_Leave(object sender, EventArgs e)
        {
            // Runs on every Leave, even when the text is unchanged. It normalises the path,
            // creates the folder if it is missing, stores it, clears the instance cache, and
            // resets any session in progress.
            String path = outputField.Text;
            if(String.IsNullOrEmpty(path))
            {
                /*
                 * Just quick fail because it "could" be perfectly valid if
                 * we can't get to it in time.
                 */
                InvalidPath();
                return;
            }
            // Appends a trailing backslash, so "C:\cache" becomes "C:\cache\". Setting the text
            // here does not fire Leave again.
            if(path.Last<char>() != '\\')
            {
                path = path + '\\';
                outputField.Text = path;
            }
            
            // A folder that cannot be created shows an error and returns, leaving the settings
            // unchanged.
            if (!Directory.Exists(path))
            {
                /*
                    * Directory not found, so we need to create it.
                    */
                try
                {

                    path = Directory.CreateDirectory(path).FullName;
                }
                catch
                {
                    MessageBox.Show($"Unable to find or create directory: {path}", "Error: Directory Missing",
                        MessageBoxButtons.OK);
                    return;
                }
            }

            // The instance cache is cleared before the new path is stored.
            M2D.ClearInstanceCache();
            M2D.Settings.exportPath = path;
            if(Project.assets.Count > 0)
            {
                // Assets loaded under the old directory are dropped, and the screen goes back to
                // the first step with the Settings tab shown.
                Project.Clear();
                ResetApplicationState();
                ChangeTab(UI.Tabs.Settings);
                MessageBox.Show($"New cache directory has been set.", "New Cache Directory",
                        MessageBoxButtons.OK);
            }
        }

        private void InvalidPath()
        {
            // Shows the message, then switches to the Settings tab so the path can be fixed.
            MessageBox.Show($"Cache folder cannot be found. Please update your cache settings.", "Warning: Missing Cache Folder",
                        MessageBoxButtons.OK);
            ChangeTab(UI.Tabs.Settings);
        }

        private void changeDirectoryButton_Click(object sender, EventArgs e)
        {
            // The dialog result is not checked; an empty SelectedPath is treated as no choice.
            cacheFolderBrowserDialog.ShowDialog();
            if(cacheFolderBrowserDialog.SelectedPath == "")
            {
                return;
            }
            // Only fills the field; the path is stored when outputField_Leave runs after the field
            // loses focus.
            outputField.Text = cacheFolderBrowserDialog.SelectedPath;
        }

        private void reportButton_Click(object sender, EventArgs e)
        {
            var to = "support@lab.example";
            var subject = "Comment / Bug";
            var body = $"This is [Insert Name] from [Organization]; I am running version { M2D.Version } of the Media2DICOM Converter. I am experiencing the following issue(s) or have the following feature idea(s):";
            // Hands a mail URI to the shell, which opens the default mail program with the subject
            // and body filled in.
            Process.Start($"mailto:{to}?subject={subject}&body={body}");
        }


        /// <summary>
        /// Handles both ValueChanged and TextChanged. A rate from 1 to the frame rate is stored and
        /// shown as an output rate. Anything else is clamped and written back, which fires this
        /// handler again with the clamped value. For example, 999 on a 30 fps video becomes 30 with
        /// an output of 1, and 0 becomes 1.
        /// </summary>
        private void SampleRateField_ValueChanged(object sender, EventArgs e)
        {

            if(Project.video == null)
            {
                return;
            }
            int sampleRate = (int)sampleRateField.Value;
            if (sampleRate > 0 && sampleRate <= Project.video.frameRate)
            {
                Project.video.sampleRate = sampleRate;
                // Output frame rate is source rate divided by sample rate; for example, 30 / 3
                // gives 10.
                outputFrameRateBox.Text = (Project.video.frameRate / Project.video.sampleRate).ToString();
                UpdateEstimate();
                return;
            } else
            {
                sampleRate = sampleRate > Project.video.frameRate ? Project.video.frameRate : sampleRate;
                sampleRate = sampleRate < 1 ? 1 : sampleRate;
                sampleRateField.Value = sampleRate;
            }

        }

        /// <summary>
        /// Shows seconds as hours:minutes:seconds:milliseconds; for example, 75.5 gives
        /// "00:01:15:500".
        /// </summary>
        private void FrameToTimeStamp(Control text, float seconds)
        {

            TimeSpan time = TimeSpan.FromSeconds(seconds);
            // here backslash is must to tell that colon is
            // not the part of format, it just a character that we want in output
            string str = time.ToString(@"hh\:mm\:ss\:fff");
            text.Text = str;
        }

        private void videoPlayButton_Click(object sender, EventArgs e)
        {
            // Plays or pauses depending on isPlaying.
            if (!isPlaying)
            {
                videoPlay();
            }
            else
            {
                videoPause();
            }
        }

        private void videoPlay()
        {
            videoPlayer.Ctlcontrols.play();
            videoPlayButton.Text = "Pause";
            // Once playback starts, the timer keeps the slider and time label in step and loops
            // the selection.
            playbackTimer.Start();
            isPlaying = true;
        }

        private void videoPause()
        {
            // The timer is stopped before the pause, so no tick reads the position while the
            // player is pausing.
            playbackTimer.Stop();
            videoPlayer.Ctlcontrols.pause();
            videoPlayButton.Text = "Play";
            isPlaying = false;
        }


        public void UpdateProgress(int value)
        {
            // Writes the value into the progress label, the "/" between the two frame counts.
            progress.Text = value.ToString();
        }

        /// <summary>
        /// Start dragging when the mouse is pressed on a marker.
        /// </summary>
        private void marker_MouseDown(object sender, MouseEventArgs e)
        {
            // The designer wires the markers, bound panels, progress label and progress bar to
            // this handler. marker_MouseMove acts only on the PictureBox markers.
            isDraggingMarker = true;
        }

        private void startBoundPanel_MouseMove(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Drags a marker along the track, turns its X into slider units, and updates the time
        /// field and frame estimate. The start marker uses a track width of 278, the end marker the
        /// full 288.
        /// </summary>
        private void marker_MouseMove(object sender, MouseEventArgs e)
        {
            if(this.isDraggingMarker)
            {
                PictureBox sourceImage = sender as PictureBox;
                // e.X is relative to the marker, so adding its Location.X gives the X within the
                // tab; Y is kept.
                Point markerPoint = new Point(sourceImage.Location.X + e.X, sourceImage.Location.Y);
                // Positions outside the track, between startPoint.X and endPoint.X, are ignored.
                if (markerPoint.X >= startPoint.X && markerPoint.X <= endPoint.X)
                {

                    if (sourceImage.Name == "startTimeSlider")
                    {
                        // Keeps the start marker more than 10 pixels left of endBoundPanel, which
                        // with the designer location means below 341.
                        if (markerPoint.X < endBoundPanel.Location.X - 10)
                        {
                            // With the designer values, X 202 gives a distance of 139. That is 139
                            // / 278 = 0.5, so SelectedMin becomes 500000.
                            float trackWidth = this.deltaPoint - 10;
                            float distance = markerPoint.X - startPoint.X;
                            float position = (distance / trackWidth) * maxRange;
                            selectionRangeSlider1.SelectedMin = (int)position;
                            sourceImage.Location = markerPoint;

                            // Slider units become a frame, and the frame rate turns it into
                            // seconds. For example, 500000 of 300 frames at 30 fps is frame 150,
                            // or "00:00:05:000".
                            TimeSpan t = TimeSpan.FromSeconds((((float)selectionRangeSlider1.SelectedMin * Project.video.frame_count) / maxRange) / (double)Project.video.frameRate);
                            string answer = string.Format("{0:D2}:{1:D2}:{2:D2}:{3:D3}",
                                            t.Hours,
                                            t.Minutes,
                                            t.Seconds,
                                            t.Milliseconds);
                            StartTimeField.Text = answer;
                            UpdateEstimate();
                        }
                    }

                    if (sourceImage.Name == "endTimeSlider")
                    {
                        // Keeps the end marker more than 10 pixels right of startBoundPanel.
                        if (markerPoint.X > startBoundPanel.Location.X + 10)
                        {
                            // With the designer values, X 207 gives a distance of 144. That is 144
                            // / 288 = 0.5, so SelectedMax becomes 500000 and the marker snaps back
                            // to X 207.
                            var trackWidth = (float)this.deltaPoint;
                            var distance = (float)markerPoint.X - startPoint.X;
                            var fraction = distance / trackWidth;
                            var position = fraction * maxRange;
                            selectionRangeSlider1.SelectedMax = (int)position;
                            // Move marker so they are congruent with each other and set threshold while in motion
                            int snappedX = (int)(fraction * this.deltaPoint + startPoint.X);
                            var newPoint = new Point(snappedX, markerPoint.Y);
                            sourceImage.Location = newPoint;

                            TimeSpan t = TimeSpan.FromSeconds((((float)selectionRangeSlider1.SelectedMax * Project.video.frame_count) / maxRange) / (double)Project.video.frameRate);
                            string answer = string.Format("{0:D2}:{1:D2}:{2:D2}:{3:D3}",
                                            t.Hours,
                                            t.Minutes,
                                            t.Seconds,
                                            t.Milliseconds);
                            endTimeLabel.Text = answer;
                            UpdateEstimate();
                        }
                    }
                }
            }
        }

        private void marker_MouseUp(object sender, MouseEventArgs e)
        {
            isDraggingMarker = false;
        }
        private void selectionRangeSlider1_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.isScrubbing)
            {
                // The slider fraction times the media duration gives the seek time. For example,
                // 250000 on a 20-second clip seeks to 5 seconds.
                float seconds = (float)this.selectionRangeSlider1.Value / this.maxRange;
                seconds = seconds * (float)videoPlayer.currentMedia.duration;
                videoPlayer.Ctlcontrols.currentPosition = seconds;
                // Frame number from the slider; dividing it by the frame rate gives the seconds
                // shown.
                float vidFrame = ((float)this.selectionRangeSlider1.Value * Project.video.frame_count) / maxRange;
                FrameToTimeStamp(currentTimeLabel, vidFrame / Project.video.frameRate);
            }
        }

        private void playbackTimer_Tick(object sender, EventArgs e)
        {
            // Jump back to the start of the selection once playback passes its end.
            double playerPosition = (videoPlayer.Ctlcontrols.currentPosition / videoPlayer.currentMedia.duration) * maxRange;

            if (playerPosition > selectionRangeSlider1.SelectedMax)
            {
                // Seeks back to the selection's start as a fraction of the duration. For example,
                // a SelectedMin of 100000 on 20 seconds means 2 seconds.
                float resetPlayer = ((float)selectionRangeSlider1.SelectedMin / maxRange);
                resetPlayer = (resetPlayer * (float)videoPlayer.currentMedia.duration);
                videoPlayer.Ctlcontrols.currentPosition = resetPlayer;
            }

            // Uses the position read before any jump, so the slider shows the jump on the next
            // tick.
            selectionRangeSlider1.Value = (int)playerPosition;


            if (Project.video == null)
            {
                // Without a video loaded we should not be attempting to play it.
                // This is likely a race condition where timer executes off of an instance where video is null.
                // Opting to just pause the video altogether in this instance.
                videoPause();
                return;
            }
            float vidFrame = ((float)selectionRangeSlider1.Value * Project.video.frame_count) / maxRange;
            FrameToTimeStamp(currentTimeLabel, (vidFrame / Project.video.frameRate));
        }

        private void stopPlayScrub(object sender, EventArgs e)
        {
            // Leaving the slider ends scrubbing without resuming playback, unlike releasing the
            // mouse.
            isScrubbing = false;
        }

        private void selectionRangeSlider1_MouseUp(object sender, MouseEventArgs e)
        {
            // Seeks once more to where the mouse was released, then resumes playback.
            float seconds = (float)this.selectionRangeSlider1.Value / this.maxRange;
            seconds = seconds * (float)videoPlayer.currentMedia.duration;
            videoPlayer.Ctlcontrols.currentPosition = seconds;
            isScrubbing = false;
            videoPlay();
        }

        private void selectionRangeSlider1_MouseDown(object sender, MouseEventArgs e)
        {
            // Playback pauses so the timer does not fight the user's seeks.
            isScrubbing = true;
            videoPause();
        }

        private void volumeSlider_ValueChanged(object sender, EventArgs e)
        {
            // The trackbar runs from 0 to 5, and its value goes straight to the player's volume.
            videoPlayer.settings.volume = volumeSlider.Value;
        }

        private void UpdateEstimate()
        {
            // Each selection end is turned into a frame and truncated before subtracting, then
            // divided by the sample rate. For example, 300 frames at 10% and 90% gives 30 and 270,
            // and (270 − 30) / 3 = 80.
            this.maxFrame = ((float)selectionRangeSlider1.SelectedMax / maxRange) * Project.video.frame_count;
            this.minFrame = ((float)selectionRangeSlider1.SelectedMin / maxRange) * Project.video.frame_count;
            int estimatedFrames = ((int)this.maxFrame - (int)this.minFrame) / Project.video.sampleRate;
            estimatedFramesField.Text = estimatedFrames.ToString();
        }

        /// <summary>
        /// The first click starts a frame run and the next click cancels it; creatingFrames tracks
        /// which one comes next.
        /// </summary>
        private void videoProcessButton_Click(object sender, EventArgs e)
        {
            creatingFrames = !creatingFrames;
            // Next stays off during a run and after a cancellation; OnChange enables it when a run
            // completes.
            nextButtonVideoTab.Enabled = false;
            if (creatingFrames)
            {
                generateFramesLabel.Visible = true;
                generateFramesLabel.Text = "Converting frames...";
                videoProcessButton.Text = "Cancel Conversion";
                Converter.uiForm = this;
                // The frame range is fixed at click time, so moving the markers during a run does
                // not change it.
                maxFrame = ((float)selectionRangeSlider1.SelectedMax / maxRange) * Project.video.frame_count;
                minFrame = ((float)selectionRangeSlider1.SelectedMin / maxRange) * Project.video.frame_count;
                // The Loading state leaves this button enabled, so it can still be clicked to
                // cancel.
                SetState(UI.States.Loading);
                // A new run replaces the frames of any earlier run.
                M2D.ClearInstanceCache();
                // Removes the previous run's frame paths so OnChange starts the list empty.
                Project.asset.converted_paths.Clear();
                this.videoReader = Converter.LoadVideo(Project.asset.source_path);
                // Each start subscribes GetVideoFrames again. Within one run, every subscription
                // after the first finds instanceRunning set and returns.
                frameGeneratorBGWorker.DoWork += GetVideoFrames;

                // The order must match how GetVideoFrames unpacks it: reader, start frame, end
                // frame, sample rate.
                List<Object> bundle = new List<object>();
                bundle.Add(this.videoReader);
                bundle.Add((int)minFrame);
                bundle.Add((int)maxFrame);
                bundle.Add(Project.video.sampleRate);
                // RunWorkerAsync throws InvalidOperationException while the worker is busy. The
                // button stays disabled after a cancel until RunWorkerCompleted turns it back on.
                frameGeneratorBGWorker.RunWorkerAsync(bundle);
            }
            else
            {
                videoProcessButton.Text = "Create Frames";
                generateFramesProgressPanel.Visible = false;
                generateFramesProgress.Value = 0;
                // Only raises CancellationPending; GetVideoFrames checks it after each frame it
                // reads.
                frameGeneratorBGWorker.CancelAsync();
                // A new run can start once the worker has ended; RunWorkerCompleted turns the
                // button on again.
                videoProcessButton.Enabled = !frameGeneratorBGWorker.IsBusy;
                SetState(UI.States.EditMedia);
            }
        }


        /// <summary>
        /// Matches OnChange so the worker thread can pass it to Invoke.
        /// </summary>
        private delegate void Change(float complete, int total);

        /// <summary>
        /// Runs on the worker thread. It positions the reader at the start frame, reads range
        /// frames in sequence, and saves every frameSampleRate-th one as a JPEG named by its
        /// offset. After each saved frame it reports progress through Invoke.
        /// </summary>
        public void GetVideoFrames(object sender, DoWorkEventArgs e)
        {
            if (instanceRunning)
            {
                return;
            }
            instanceRunning = true;
            BackgroundWorker worker = sender as BackgroundWorker;
            List<Object> bundle = e.Argument as List<Object>;

            VideoFileReader reader = (VideoFileReader)bundle[0];
            int minFrame = (int)bundle[1];
            int maxFrame = (int)bundle[2];
            int frameSampleRate = (int)bundle[3];
            System.IO.Directory.CreateDirectory(M2D.Settings.assetCache);
            // Math.Abs keeps the count positive even if the bounds arrive reversed; reading still
            // starts at minFrame.
            int range = Math.Abs(maxFrame - minFrame);
            // total counts every saved frame. A range of 10 with a sample rate of 3 gives total 4,
            // the frames at offsets 0, 3, 6 and 9.
            int total = (int)Math.Ceiling(range / (float)frameSampleRate);
            // Set frame to our current start for processing
            if (!worker.CancellationPending)
            {
                // Reading frame minFrame positions the reader there. That frame is disposed, and
                // the loop reads onward from that point.
                reader.ReadVideoFrame(minFrame)?.Dispose();
            }
            else
            {
                e.Cancel = true;
                reader.Close();
                return;
            }
            using (reader)
            {
                for (int i = 0; i < range; i++)
                {
                    // ReadVideoFrame returns null past the end of the stream. The using block
                    // disposes each frame after use.
                    using (Bitmap frame = reader.ReadVideoFrame())
                    {
                        // Cancellation is checked once per frame, after it is read.
                        if (worker.CancellationPending)
                        {
                            e.Cancel = true;
                            reader.Close();
                            return;
                        }
                        if (i % frameSampleRate == 0)
                        {
                            // Files are named by offset, for example offset 6 gives "6.jpg" in the
                            // asset cache.
                            var savePath = $"{ M2D.Settings.assetCache }{ i.ToString() }.jpg";
                            if (frame != null)
                            {
                                System.Console.WriteLine(savePath);
                                frame.Save(savePath, System.Drawing.Imaging.ImageFormat.Jpeg);
                                frame.Dispose();

                            }
                            if (this.InvokeRequired)
                            {
                                // Invoke runs OnChange on the UI thread and waits for it. For
                                // example, offset 9 at rate 3 reports 3 of 4, the last call.
                                this.Invoke(new Change(OnChange), new object[] { i / frameSampleRate, total });
                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread for each saved frame and updates the progress display. When
        /// complete reaches total − 1, the last sample, it counts that frame as done and collects
        /// every cached file into converted_paths, then moves to EditedMedia. For example, a range
        /// of 10 at rate 3 reports 0, 1, 2 and 3; the call with 3 finishes the run and shows 4 of 4
        /// at 100%.
        /// </summary>
        private void OnChange(float complete, int total)
        {
            if (complete.Equals(total - 1))
            {
                complete++;
                // Make sure to include EVERY frame, even if we haven't hit a sample rate.
                // I don't pretend to know why we need to do this, but it's necessary.
                var cachedFrames = Directory.GetFiles(M2D.Settings.assetCache)
                .Select(f => new FileInfo(f))
                .OrderBy(f => f.CreationTime);
                foreach(var frame in cachedFrames)
                {
                    Project.asset.converted_paths.Add(frame.FullName);
                }
                // The export preview counter takes its maximum from Project.image_previews.
                maxFrameLabel.Text = Project.image_previews.Count().ToString();
                addDicomStatus.BackColor = System.Drawing.Color.White;
                // Re-enables navigation and the Next button and marks the media as edited.
                SetState(UI.States.EditedMedia);
                creatingFrames = false;
                videoProcessButton.Text = "Create Frames";
                generateFramesLabel.Text = "Complete!";
                nextButtonVideoTab.Enabled = true;
            }
            generateFramesProgressPanel.Visible = true;
            // complete is a float, so the division keeps its fraction, and the percentage is
            // capped at 100. For example, 2 of 4 gives 50.
            generateFramesProgress.Value = Math.Min(((int)(complete / total * 100)), 100);
            generatedFramesLabel.Text = complete.ToString();
            totalFramesLabel.Text = total.ToString();
            media_edited = true;
        }

        /// <summary>
        /// Runs on the UI thread after every run. Errors are shown and then handled like a
        /// cancellation: the frame cache is cleared and the progress display reset. Finally the
        /// flag is cleared and the button re-enabled, so a new run can start. A successful run was
        /// already finished by OnChange.
        /// </summary>
        private void frameGeneratorBGWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A failed run shows its error and then ends as a cancelled one.
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, "Error", MessageBoxButtons.OK);
                creatingFrames = false;
                SetState(UI.States.EditMedia);
            }
            if (e.Cancelled || e.Error != null)
            {
                // The asset cache folder is created first so it exists when the instance cache is
                // cleared.
                System.IO.Directory.CreateDirectory(M2D.Settings.assetCache);
                M2D.ClearInstanceCache();
                videoProcessButton.Text = "Create Frames";
                generateFramesProgressPanel.Visible = false;
                generateFramesProgress.Value = 0;
                generateFramesLabel.Text = "Operation cancelled";
            }
            // Clearing the flag lets the next run's GetVideoFrames do its work instead of
            // returning.
            instanceRunning = false;
            videoProcessButton.Enabled = true;
        }

        private void UpdateButton_Click(object sender, EventArgs e)
        {
            // Opens the download page in the default browser through the shell.
            Process.Start("https://downloads.example/media2dicom/");
        }
    }
}
