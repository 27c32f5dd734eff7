/*
 * Holds the loaded project as static state shared across the application: the asset list,
 * shortcuts to its first asset and first video, a pairing flag, a model-group identifier and a
 * counter. Clear resets all of it when an asset is loaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Media2DICOM
{
    class Project
    {
        public static List<Asset> assets = new List<Asset>();//loaded files
        public static Asset asset => assets.FirstOrDefault();
        public static Video video => assets.OfType<Video>().FirstOrDefault();

        public static bool dicom_paired = false;

        public static string modelgroup_uid = DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString();

        public static int count = 1;

        /// <summary>
        /// When the first asset is an image, this returns converted_paths[0] of every asset in a
        /// new list; otherwise it returns the first asset's own list, so changes to it alter that
        /// asset.
        /// </summary>
        public static List<string> image_previews
        {
            get
            {
                if(asset.file_type == FileType.image)
                {
                    List<string> img_previews = new List<string>();
                    foreach(var a in assets)
                        img_previews.Add(a.converted_paths[0]);
                    return img_previews;
                }
                else
                    return asset.converted_paths;
            }
        }

        public static void Clear()
        {
            // With no assets, asset is null, and returning here keeps image_previews from
            // dereferencing it.
            if (asset == null)
                return;

            if(image_previews != null)
                image_previews.Clear();

            dicom_paired = false;
            modelgroup_uid = DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString();

            count = 1;

            assets.Clear();
        }
    }
}
