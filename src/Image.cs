using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using Dicom;

namespace Media2DICOM
{
    public class Image : Asset
    {
        public Image(string file_path) : base(file_path)
        {
            // The cache name uses only the file name, so images with the same name in different
            // folders overwrite each other's preview.
            string path = String.Format(@"{0}\{1}-{2}.jpg", M2D.Settings.assetCache, file_name, 1);

            Bitmap img = new Bitmap(source_path);
            img.Save(path, ImageFormat.Jpeg);
            // Disposing the bitmap releases its lock on the source file.
            img.Dispose();

            List<string> preview_paths = new List<string> { path };
            converted_paths = preview_paths;
        }
    }
}
