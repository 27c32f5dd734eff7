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
            // Each image gets a preview of its own in the cache, also when images in different
            // folders share a file name.
            string path = String.Format(@"{0}\{1}-{2}.jpg", M2D.Settings.assetCache, file_name, Guid.NewGuid());

            Bitmap img = new Bitmap(source_path);
            img.Save(path, ImageFormat.Jpeg);
            // Disposing the bitmap releases its lock on the source file.
            img.Dispose();

            converted_paths = new List<string> { path };
        }
    }
}
