using Dicom;
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

// The program keeps its state in static fields (M2D.Settings, Project), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Media2DICOM.Tests
{
    /// <summary>Points the program's settings and caches at a fresh temporary folder.</summary>
    static class TestSetup
    {
        public static string NewFolder()
        {
            var folder = Path.Combine(Path.GetTempPath(), "m2d-tests", Guid.NewGuid().ToString()) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static Settings NewSettings()
        {
            M2D.InstanceID = 4242;
            M2D.Settings = new Settings(new Client(), NewFolder(), 256, 4000, 899);
            Project.Clear();
            return M2D.Settings;
        }
    
        /// <summary>Runs one of Debian's programs (dcmtk, ffmpeg) and returns what it printed; a failure fails the test.</summary>
        public static string RunProgram(string program, string arguments)
        {
            var info = new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            using (var process = Process.Start(info))
            {
                string output = process.StandardOutput.ReadToEnd() + process.StandardError.ReadToEnd();
                process.WaitForExit();
                Assert.True(process.ExitCode == 0, output);
                return output;
            }
        }

        /// <summary>A 4-second, 10 fps test video of 64 x 48 made by ffmpeg.</summary>
        public static string Clip()
        {
            var clip = Path.Combine(NewFolder(), "clip.mp4");
            RunProgram("ffmpeg", $"-v error -f lavfi -i testsrc=duration=4:size=64x48:rate=10 -pix_fmt yuv420p \"{clip}\"");
            return clip;
        }

        /// <summary>A reference DICOM made by dcmtk (dump2dcm) with a patient, a study and a series.</summary>
        public static string ReferenceDicom(string syntaxOption = "+te")
        {
            var folder = NewFolder();
            var dump = Path.Combine(folder, "reference.dump");
            File.WriteAllLines(dump, new[]
            {
                "(0008,0016) UI =SecondaryCaptureImageStorage",
                "(0008,0018) UI [1.2.826.0.1.3680043.2.1143.1.1.1]",
                "(0008,0020) DA [20240115]",
                "(0008,0050) SH [ACC12345]",
                "(0008,0060) CS [OT]",
                "(0008,103e) LO [Knee series]",
                "(0010,0010) PN [DOE^JANE]",
                "(0010,0020) LO [PID001]",
                "(0020,000d) UI [1.2.826.0.1.3680043.2.1143.1.1]",
                "(0020,000e) UI [1.2.826.0.1.3680043.2.1143.1.1.2]",
                "(0020,0010) SH [STUDY7]",
                "(0040,a043) SQ (Sequence with explicit length)",
                "  (fffe,e000) na (Item with explicit length)",
                "    (0008,0100) SH [121]",
                "  (fffe,e00d) na (ItemDelimitationItem for re-encoding)",
                "(fffe,e0dd) na (SequenceDelimitationItem for re-encod.)",
            });
            var reference = Path.Combine(folder, "reference.dcm");
            RunProgram("dump2dcm", $"{syntaxOption} \"{dump}\" \"{reference}\"");
            return reference;
        }

        /// <summary>The reference's study and series, as FormInitial.openReferenceDicom builds them.</summary>
        public static Series ReferenceSeries()
        {
            var dataset = DicomFile.Open(ReferenceDicom()).Dataset;
            return new Series(new Study(dataset), dataset);
        }
    }
}
