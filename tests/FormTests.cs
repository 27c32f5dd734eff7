/*
 * Drives the main form, FormInitial, and its editing dialogs as a user would. Private designer
 * fields and handlers are reached by reflection through Control and Call. Open points M2D's
 * settings paths at a fresh folder and clears Project before it builds the form, because the form,
 * Project, Active and M2D.Settings are static state that carries over between tests. A dialog that
 * would block the test is answered by AnswerNextDialog, which must be armed before the click that
 * opens it. Work that ends on another thread is awaited with WaitFor, which keeps the form's
 * message loop running while it waits.
 */
using Dicom;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace Media2DICOM.Tests
{
    /// <summary>
    /// The main form as a user drives it: its controls, reached by their designer names, raise the
    /// form's own handlers. These tests need a display (xvfb-run).
    /// </summary>
    public class FormTests
    {
        /// <summary>
        /// The field need not hold a control; the tests also read the bool instanceRunning this
        /// way. A misspelled name makes GetField return null, and GetValue then throws a
        /// NullReferenceException.
        /// </summary>
        private static T Control<T>(Form form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        /// <summary>
        /// The method is looked up by name alone, so an overloaded name throws
        /// AmbiguousMatchException. An exception from the handler itself arrives wrapped in a
        /// TargetInvocationException.
        /// </summary>
        private static void Call(object target, string method, params object[] arguments) =>
            target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, arguments);

        /// <summary>
        /// Each pass runs Application.DoEvents, so handlers that other threads post back to the
        /// form can run. After 30 seconds the condition is checked once more, and a condition that
        /// is still false fails the test.
        /// </summary>
        private static void WaitFor(Func<bool> condition)
        {
            var end = DateTime.Now.AddSeconds(30);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
            }
            Assert.True(condition());
        }

        /// <summary>
        /// The order is depth-first, and each control comes before its own descendants.
        /// </summary>
        private static IEnumerable<Control> Inside(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(child => Inside(child).Prepend(child));

        /// <summary>
        /// Answers the next modal dialog (a file dialog or a message box) as the user would: types the
        /// file name, if one is given, then presses the named button.
        /// </summary>
        private static void AnswerNextDialog(string button, string fileName = null)
        {
            // A Windows Forms timer ticks on the UI thread, and that thread keeps pumping inside a
            // modal dialog's loop. The tick can therefore act while ShowDialog still blocks the
            // code that clicked.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The first modal form found is taken as the dialog to answer.
                var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (dialog != null)
                {
                    // Disposing the timer stops further ticks, so each call answers exactly one
                    // dialog.
                    timer.Dispose();
                    if (fileName != null)
                    {
                        // The file name box is taken to be the dialog's only editable combo box,
                        // the one in DropDown style.
                        Inside(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = fileName;
                    }
                    // Ampersands are dropped, so a button shown as &Open matches Open. If no
                    // button matches, First throws inside the tick.
                    Inside(dialog).OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick();
                }
            };
            timer.Start();
        }

        /// <summary>Presses the import button and picks a file, or cancels with no file.</summary>
        private static void ImportMedia(Form form, string file)
        {
            AnswerNextDialog(file == null ? "Cancel" : "Open", file);
            // PerformClick returns only after the dialog armed above has been answered.
            Control<Button>(form, "selectVideoButton").PerformClick();
        }

        /// <summary>Adds a blank picture to the project, as an image import does.</summary>
        private static void AddImage(string name)
        {
            var picture = Path.Combine(TestSetup.NewFolder(), name);
            new Bitmap(16, 8).Save(picture, System.Drawing.Imaging.ImageFormat.Bmp);
            Project.assets.Add(new Image(picture));
        }

        /// <summary>Adds an empty binary STL to the project, as a model import does, and returns its path.</summary>
        private static string AddModel(string name)
        {
            var stl = Path.Combine(TestSetup.NewFolder(), name);
            // Eighty-four zero bytes form a binary STL header of 80 bytes followed by a triangle
            // count of zero.
            File.WriteAllBytes(stl, new byte[84]);
            Project.assets.Add(new STL(stl));
            return stl;
        }

        /// <summary>Opens the main form with its settings in a fresh folder, as on a first start.</summary>
        private static FormInitial Open(string appData)
        {
            // The paths are set before Project.Clear and before the form is built, so the form
            // loads its settings from this folder and saves them back there.
            M2D.AppDataPath = appData;
            M2D.ConfigPath = Path.Combine(appData, "config.evtatro");
            Project.Clear();
            var form = new FormInitial();
            form.Show();
            // DoEvents lets messages posted while the form was shown run before the test touches
            // any control.
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void StartOpensOnImportAndCloseSavesSettingsAndRemovesTheCache()
        {
            var appData = TestSetup.NewFolder();
            var form = Open(appData);
            Assert.Same(Control<TabPage>(form, "videoImportTab"), Control<TabControl>(form, "tabControl").SelectedTab);
            // MEDIA2DICOM is the AE title expected on a first start, before any settings file
            // exists.
            Assert.Equal("MEDIA2DICOM", Control<TextBox>(form, "clientAEField").Text);
            Control<TextBox>(form, "clientAEField").Text = "M2DTEST";
            Control<NumericUpDown>(form, "warningSizeField").Value = 300;
            // The cache path is read before Close, which the test expects to remove that folder.
            var cache = M2D.Settings.instanceCacheDirectory;

            form.Close();

            Assert.True(File.Exists(M2D.ConfigPath));
            Assert.False(Directory.Exists(cache));
            // Reopening on the same folder must restore both edited values from the saved file.
            form = Open(appData);
            Assert.Equal("M2DTEST", Control<TextBox>(form, "clientAEField").Text);
            Assert.Equal(300, Control<NumericUpDown>(form, "warningSizeField").Value);
            form.Close();
        }

        private static void AssertShowsSeconds(Form form, double seconds)
        {
            // The label's format uses a colon before the milliseconds. A tolerance of 0.11 seconds
            // allows for rounding of the shown time.
            var shown = TimeSpan.ParseExact(Control<Label>(form, "currentTimeLabel").Text, @"hh\:mm\:ss\:fff", null);
            Assert.InRange(shown.TotalSeconds, seconds - 0.11, seconds + 0.11);
        }

        [Fact]
        public void SampleRateAndScrubbingFollowTheVideo()
        {
            var form = Open(TestSetup.NewFolder());
            var video = new Video(TestSetup.Clip());
            Project.assets.Add(video);
            // The video is handed to the player directly instead of through the import dialog.
            Control<AxWMPLib.AxWindowsMediaPlayer>(form, "videoPlayer").URL = video.source_path;

            Control<NumericUpDown>(form, "sampleRateField").Value = 2;
            // The clip has 40 frames over 4 seconds, that is 10 per second. A sample rate of 2
            // gives 10 / 2 = 5 output frames per second and 40 / 2 = 20 frames.
            Assert.Equal("5", Control<TextBox>(form, "outputFrameRateBox").Text);
            Assert.Equal("20", Control<TextBox>(form, "estimatedFramesField").Text);

            // A press in the middle of the slider, then a drag to three quarters.
            var slider = Control<SelectionRangeSlider>(form, "selectionRangeSlider1");
            // The slider value runs from 0 to 1000000 across its width, so the middle pixel should
            // give about 500000.
            int x = (slider.Width - 1) / 2;
            Call(slider, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, x, 5, 0));
            Call(slider, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, x, 5, 0));
            Assert.InRange(slider.Value, 495000, 505000);
            // The value scales the clip's 4 seconds; for example, 500000 / 1000000 × 4 = 2.0
            // seconds on the label.
            AssertShowsSeconds(form, slider.Value / 1000000.0 * 4);
            Call(slider, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, (slider.Width - 1) * 3 / 4, 5, 0));
            Assert.InRange(slider.Value, 745000, 755000);
            AssertShowsSeconds(form, slider.Value / 1000000.0 * 4);
            form.Close();
        }

        [Fact]
        public void CancelImportsNothingAndASecondVideoStartsWithItsWholeRange()
        {
            var form = Open(TestSetup.NewFolder());
            var clip = TestSetup.Clip();
            ImportMedia(form, clip);
            var slider = Control<SelectionRangeSlider>(form, "selectionRangeSlider1");
            // The same estimate is expected after the second import below, which shows that a new
            // import restores the whole range.
            Assert.Equal("13", Control<TextBox>(form, "estimatedFramesField").Text);
            // The range and the start marker as a drag leaves them.
            slider.SelectedMin = 275000;
            slider.SelectedMax = 750000;
            Control<PictureBox>(form, "startTimeSlider").Left = 140;

            Control<Button>(form, "importVideoButton").PerformClick();
            ImportMedia(form, null);
            // Going back to import and cancelling must leave the project empty.
            Assert.Empty(Project.assets);
            Assert.Same(Control<TabPage>(form, "videoImportTab"), Control<TabControl>(form, "tabControl").SelectedTab);

            ImportMedia(form, clip);
            Assert.Equal(0, slider.SelectedMin);
            Assert.Equal(1000000, slider.SelectedMax);
            // The start marker must be back at the left edge of its bound panel.
            Assert.Equal(Control<Panel>(form, "startBoundPanel").Left, Control<PictureBox>(form, "startTimeSlider").Left);
            Assert.Equal("13", Control<TextBox>(form, "estimatedFramesField").Text);
            form.Close();
        }

        [Fact]
        public void CreateFramesReplacesAnEarlierRunKeepsTheLastFrameAndWaitsForACancel()
        {
            var form = Open(TestSetup.NewFolder());
            ImportMedia(form, TestSetup.Clip());
            var button = Control<Button>(form, "videoProcessButton");
            void CreateFrames(int sampleRate)
            {
                Control<NumericUpDown>(form, "sampleRateField").Value = sampleRate;
                button.PerformClick();
                // Both conditions are required: the label can read Complete! before
                // instanceRunning is cleared.
                WaitFor(() => Control<Label>(form, "generateFramesLabel").Text == "Complete!" && !Control<bool>(form, "instanceRunning"));
            }
            CreateFrames(5);
            CreateFrames(7);
            // Every seventh frame of 40, saved under its offset, up to the last one.
            Assert.Equal(Enumerable.Range(0, 6).Select(i => $"{i * 7}.jpg"), Project.asset.converted_paths.Select(Path.GetFileName));

            // Cancel, then press at once again: the button waits for the cancelled run to end.
            button.PerformClick();
            // The first click starts a run, the second cancels it, and the third comes before the
            // cancelled run has ended.
            button.PerformClick();
            button.PerformClick();
            WaitFor(() => button.Enabled);
            Assert.Equal("Operation cancelled", Control<Label>(form, "generateFramesLabel").Text);

            // A range of 2 frames, narrower than the sample rate of 5, gives its first frame.
            Control<SelectionRangeSlider>(form, "selectionRangeSlider1").SelectedMax = 50000;
            CreateFrames(5);
            Assert.Equal(new[] { "0.jpg" }, Project.asset.converted_paths.Select(Path.GetFileName));
            form.Close();
        }

        [Fact]
        public void ModelSettingsApplyToEveryModelAndToOne()
        {
            var form = Open(TestSetup.NewFolder());
            foreach (var name in new[] { "a.stl", "b.stl" })
            {
                AddModel(name);
            }
            // The grid is built by hand because these models are added directly to Project.assets,
            // not through an import.
            form.BuildGrid();
            var grid = Control<DataGridView>(form, "modelAssetGrid");
            Assert.Equal(2, grid.Rows.Count);

            Control<TextBox>(form, "opacityTextBox").Text = "1.5";
            Control<CheckBox>(form, "modelMirrorCheckbox").Checked = true;

            // The value 1.5 is out of range and must be shown as 1, and that 1 is what is applied
            // to every model.
            Assert.Equal("1", Control<TextBox>(form, "opacityTextBox").Text);
            Assert.All(Project.assets.Cast<Model>(), m => Assert.Equal(1f, m.opacity));
            Assert.All(Project.assets.Cast<Model>(), m => Assert.True(m.mirrored));
            // The color column must show each model's own color as its cell background.
            Assert.Equal(((Model)Project.assets[1]).color, grid.Rows[1].Cells["color"].Style.BackColor);

            var edited = (Model)Project.assets[0];
            // This dialog edits only the model it is given; the last assertion checks that the
            // other model keeps its opacity.
            var dialog = new FormEditModel(grid, edited);
            dialog.Show();
            Control<NumericUpDown>(dialog, "opacityField").Value = 0.25m;
            Control<Button>(dialog, "okButton").PerformClick();
            Assert.Equal(0.25f, edited.opacity);
            Assert.Equal(1f, ((Model)Project.assets[1]).opacity);
            form.Close();
        }

        [Fact]
        public void ServerIsAddedAfterItsConnectionCheckAndReceivesTheExport()
        {
            var form = Open(TestSetup.NewFolder());
            var grid = Control<DataGridView>(form, "dicomServerGrid");
            var dialog = new FormEditServer(grid, M2D.Settings.servers);
            dialog.Show();
            Control<TextBox>(dialog, "aeTitleField").Text = NetworkTests.Pacs.aeTitle;
            Control<TextBox>(dialog, "ipField").Text = NetworkTests.Pacs.ip;
            Control<TextBox>(dialog, "portField").Text = NetworkTests.Pacs.port.ToString();
            Control<Button>(dialog, "saveButton").PerformClick();
            // The dialog closes only after its connection check succeeds, and that check finishes
            // off the test's thread, so the test waits for the dialog to be disposed.
            WaitFor(() => dialog.IsDisposed);
            var server = Assert.Single(M2D.Settings.servers);
            Assert.Equal(1, grid.Rows.Count);

            var series = TestSetup.ReferenceSeries();
            Active.study = series.study;
            Active.series = series;
            AddImage("picture.bmp");
            Converter.currentSyntax = DicomTransferSyntax.JPEGProcess1;
            // SaveRemote is private, so it is invoked by reflection with the newly added server.
            Call(form, "SaveRemote", server);
            WaitFor(() => Control<Label>(form, "exportStatusLabel").Text == "Done!");

            // The cached file is gone, and the server holds the instance.
            Assert.Empty(Directory.GetFiles(M2D.Settings.dicomCache));
            // Off the form's thread, which the queries would otherwise wait for.
            var study = Task.Run(() => FormDicomQR.FindStudies(server, "DOE", "")).Result.Single(s => s.instanceUID == series.study.instanceUID);
            // The uploaded instance must sit in a series of the reference study whose id differs
            // from the reference series, so the export starts a new series.
            Assert.Contains(Task.Run(() => FormDicomQR.FindSeries(server, study)).Result, s => s.id != series.id);
            form.Close();
        }

        [Fact]
        public void ExportPageCountsTheImagesAndADeclinedOrRefusedUploadLeavesItUsable()
        {
            var form = Open(TestSetup.NewFolder());
            var series = TestSetup.ReferenceSeries();
            Active.study = series.study;
            Active.series = series;
            foreach (var name in new[] { "a.bmp", "b.bmp", "c.bmp" })
            {
                AddImage(name);
            }
            // The states are set in the order the user reaches them: loaded DICOM first, then
            // export.
            Call(form, "SetState", UI.States.LoadedDICOM);
            Call(form, "SetState", UI.States.ExportDICOM);
            // Three pictures give three frames on the export page.
            Assert.Equal("3", Control<Label>(form, "maxFrameLabel").Text);

            // Every file is above this warning level, and the user answers No.
            M2D.Settings.uploadWarning = -1;
            AnswerNextDialog("No");
            Call(form, "SaveRemote", NetworkTests.Pacs);
            WaitFor(() => Control<Label>(form, "exportStatusLabel").Text == "Conversion cancelled.");
            Assert.Empty(Directory.GetFiles(M2D.Settings.dicomCache));
            // After a declined upload, the output controls and the way back to import must be
            // enabled again.
            Assert.True(Control<ComboBox>(form, "exportOutputDropdown").Enabled);
            Assert.True(Control<Button>(form, "exportOutputButton").Enabled);
            Assert.True(Control<Button>(form, "importVideoButton").Enabled);

            // A server that refuses the association: the error is shown and the page stays usable.
            M2D.Settings.uploadWarning = 256;
            // Only one dialog is answered here, and it is the message that reports the refused
            // association.
            AnswerNextDialog("OK");
            Call(form, "SaveRemote", NetworkTests.ClosedPort);
            WaitFor(() => Control<Label>(form, "exportStatusLabel").Text == "Upload failed.");
            Assert.Empty(Directory.GetFiles(M2D.Settings.dicomCache));
            Assert.True(Control<Button>(form, "exportOutputButton").Enabled);
            form.Close();
        }

        [Fact]
        public void StartingOverResetsTheFrameCounterTheExportStatusAndRemove()
        {
            var form = Open(TestSetup.NewFolder());
            // With this flag set, the Add DICOM and Export buttons below lead between the export
            // page and the DICOM step.
            Project.dicom_paired = true;
            foreach (var name in new[] { "a.bmp", "b.bmp", "c.bmp" })
            {
                AddImage(name);
            }
            Call(form, "SetState", UI.States.LoadedDICOM);
            Call(form, "SetState", UI.States.ExportDICOM);
            Control<Button>(form, "nextFrameButton").PerformClick();
            Control<Button>(form, "nextFrameButton").PerformClick();
            // Two presses from frame 1 reach frame 3.
            Assert.Equal("3", Control<Label>(form, "currentFrameLabel").Text);
            Control<Label>(form, "exportStatusLabel").Text = "Done!";

            // Add DICOM, then back to Export.
            Control<Button>(form, "addDicomButton").PerformClick();
            Control<Button>(form, "exportButton").PerformClick();
            Assert.Equal("1", Control<Label>(form, "currentFrameLabel").Text);
            Control<Button>(form, "previousFrameButton").PerformClick();
            // Previous from frame 1 wraps around to the last of the three frames.
            Assert.Equal("3", Control<Label>(form, "currentFrameLabel").Text);

            // Import media: two models, then Import media again and a single model.
            Control<Button>(form, "importVideoButton").PerformClick();
            // Going back to import media must clear an earlier Done! from the export status.
            Assert.Equal("", Control<Label>(form, "exportStatusLabel").Text);
            var model = AddModel("a.stl");
            AddModel("b.stl");
            Call(form, "SetState", UI.States.EditedMedia);
            // Two models are loaded, and the remove button must be enabled.
            Assert.True(Control<Button>(form, "removeModelButton").Enabled);
            Control<Button>(form, "importVideoButton").PerformClick();
            ImportMedia(form, model);
            // A fresh import replaces both earlier models with the one picked.
            Assert.Single(Project.assets);
            // With a single model left, the remove button must be disabled.
            Assert.False(Control<Button>(form, "removeModelButton").Enabled);
            form.Close();
        }

        [Fact]
        public void AboutNamesTheProgramAndLicensesTheLibraries()
        {
            using (var about = new FormAbout())
            {
                Assert.Equal(M2D.Name, Control<Label>(about, "nameLabel").Text);
                // The version label is the word Version followed by M2D.Version.
                Assert.Equal($"Version {M2D.Version}", Control<Label>(about, "versionLabel").Text);
            }
            using (var licenses = new FormLicenses())
            {
                // The licenses text must name fo-dicom together with its license.
                Assert.Contains("fo-dicom: Microsoft Public License", Control<TextBox>(licenses, "licensesTextBox").Text);
            }
        }
    }
}
