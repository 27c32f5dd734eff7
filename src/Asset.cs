/*
 * Describes one source file picked for conversion. The constructor checks the file's MIME type. It
 * then records the path, file type, format and normalized MIME type through the Files helpers, and
 * starts an empty list that subclasses fill with the paths of converted copies. Name and Path are
 * worked out again from source_path on every read.
 */
using Dicom;
using MimeMapping;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.ComponentModel;
using Accord.Video.FFMPEG;
using System.IO;

namespace Media2DICOM
{
    public class Asset
    {
        [DisplayName("Name")]
        public string file_name { get { return Path.GetFileNameWithoutExtension(source_path); } }
        [DisplayName("Path")]
        public string directory { get { return Path.GetDirectoryName(source_path); } }
        public string source_path { get; protected set; }
        /// <summary>
        /// Subclasses put the file to use at index 0, either a cache copy or the source itself, and
        /// Project.image_previews reads that entry.
        /// </summary>
        public List<string> converted_paths { get; protected set; }
        public string output_path { get; set; }

        public FileType file_type { get; protected set; }
        public FileFormat file_format { get; protected set; }

        public string mime_type { get; protected set; }

        [DisplayName("Burned In Annotation")]
        public bool burned_annotation { get; set; }

        public Asset(string source_path)
        {
            // On a MIME type outside the supported list, a warning box is shown and the
            // constructor returns with every property still at its default.
            if(!Files.Validate(source_path))
            {
                MessageBox.Show("Incorrect MIME Type", "Warning: File format is not supported", MessageBoxButtons.OK);
                return;
            }
            this.source_path = source_path;

            file_type = Files.GetFileType(source_path);
            file_format = Files.GetFileFormat(source_path);

            converted_paths = new List<string>();

            mime_type = Files.GetMimeType(source_path);
        }
    }
}
