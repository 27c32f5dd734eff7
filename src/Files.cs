/*
 * Static helpers classify a path for the asset classes. The format comes from the extension, while
 * the file type and normalized MIME type come from the MIME mapping of the file name. Support is
 * checked by MIME type or, for DICOM, by file content. The MIME lookups go by name only, so a
 * renamed file is classified by its new extension.
 */
using MimeMapping;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Media2DICOM
{
    class Files
    {
        /// <summary>
        /// Extension matching is case-sensitive: 'scan.JPG' gives FileFormat.none, while '.jpeg'
        /// and '.jpg' both give jpg.
        /// </summary>
        public static FileFormat GetFileFormat(string path)
        {
            string extension = Path.GetExtension(path);

            switch (extension)
            {
                case ".mp4":
                    return FileFormat.mp4;

                case ".obj":
                    return FileFormat.obj;

                case ".mtl":
                    return FileFormat.mtl;

                case ".stl":
                    return FileFormat.stl;
                case ".jpeg":
                case ".jpg":
                    return FileFormat.jpg;
                case ".png":
                    return FileFormat.png;
                case ".bmp":
                    return FileFormat.bmp;

                default:
                    return FileFormat.none;
            }
        }
        /// <summary>
        /// application/x-tgif and application/vnd.ms-pki.stl also count as models, matching the
        /// renames in GetMimeType.
        /// </summary>
        public static FileType GetFileType(string path)
        {
            string mimeType = MimeUtility.GetMimeMapping(path);

            switch (mimeType)
            {
                case "video/mp4":
                    return FileType.video;

                case "model/obj":
                    return FileType.model;

                case "model/mtl":
                    return FileType.model;

                case "model/stl":
                    return FileType.model;

                case "image/jpeg":
                    return FileType.image;

                case "image/png":
                    return FileType.image;

                case "image/bmp":
                    return FileType.image;

                case "application/dicom":
                    return FileType.dicom;

                case "application/x-tgif":
                    return FileType.model;

                case "application/vnd.ms-pki.stl":
                    return FileType.model;

                default:
                    return FileType.none;
            }
        }
        /// <summary>
        /// Rewrites those two types to model/obj and model/stl so later code sees one name per
        /// model format; any other mapping passes through unchanged.
        /// </summary>
        public static string GetMimeType(string path)
        {
            string mimeType = MimeUtility.GetMimeMapping(path);

            switch (mimeType)
            {
                case "application/x-tgif":
                    return "model/obj";                   

                case "application/vnd.ms-pki.stl":
                    return "model/stl";

                default:
                    return mimeType;
            }
        }
        /// <summary>
        /// Returns true only for the nine listed types; application/dicom, which GetFileType
        /// recognizes, is not among them.
        /// </summary>
        public static bool Validate(string path)
        {
            var supportedFormats = new List<string>
            {
                "video/mp4",
                "model/obj",
                "model/mtl",
                "model/stl",
                "image/jpeg",
                "image/png",
                "image/bmp",
                "application/x-tgif",
                "application/vnd.ms-pki.stl",    
            };

            var mimetype = MimeUtility.GetMimeMapping(path);

            foreach (var m in supportedFormats)
            {
                if (m == mimetype)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Looks at content instead of the name: the four bytes after a 128-byte preamble must
        /// equal the fixed signature.
        /// </summary>
        public static bool ValidateDICOM(string path)
        {
            byte[] magicNum = new byte[4];

            using (FileStream streamFile = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                streamFile.Seek(128, SeekOrigin.Begin);

                // Read may return fewer than four bytes for a short file; the unread bytes keep
                // their initial value and the comparison then fails.
                streamFile.Read(magicNum, 0, 4);
            }

            return magicNum.SequenceEqual(new byte[] { 0x44, 0x49, 0x43, 0x4D });
        }
    }
}
