/*
 * Models hold display settings for a 3D mesh file, namely unit, mirroring, opacity, color and
 * whether RGB is included, and expose the color as CIELab and as three 16-bit values. Each new
 * Model takes the next color from a shared palette. STL turns an ASCII file into a binary copy in
 * the asset cache, replacing the first converted path. OBJ reads texture names from a same-named
 * MTL file beside it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Drawing;
using Color = System.Drawing.Color;

namespace Media2DICOM
{
    public class Model : Asset
    {
        protected FileFormat type_;
        protected FileUnit unit_;
        protected bool is_mirrored;
        protected bool is_modified;

        protected float opacity_;
        protected System.Drawing.Color color_;
        protected bool show_rgb;

        /// <summary>
        /// Ten colors; color_index walks through them, so the eleventh model created gets Red
        /// again.
        /// </summary>
        public static List<System.Drawing.Color> default_colors = new List<System.Drawing.Color>() { Color.Red, Color.Black, Color.White, Color.Blue, Color.Green, Color.Yellow, Color.Purple, Color.Orange, Color.Pink, Color.Brown };
        private static int color_index = 0;

        [DisplayName("Unit")]
        public FileUnit unit { get { return unit_; } set { unit_ = value; } }

        [DisplayName("Mirrored")]
        public bool mirrored { get { return is_mirrored; } set { is_mirrored = value; } }

        [DisplayName("Modified")]
        public bool modified { get { return is_modified; } set { is_modified = value; } }

        [DisplayName("Opacity (0-1)")]
        public float opacity { get { return opacity_; } set { opacity_ = value; } }

        [DisplayName("Color")]
        public System.Drawing.Color color { get { return color_; } set { color_ = value; } }

        [DisplayName("RGB")]
        public bool include_rgb { get { return show_rgb; } set { show_rgb = value; } }

        public CIELab color_cie_lab
        {
            get
            {
                return Converter.RgbToCieLab(color_.R, color_.G, color_.B);
            }
        }
        /// <summary>
        /// Maps each CIELab component onto the full 0 to 65535 range, converting the color afresh
        /// for each of the three reads.
        /// </summary>
        public ushort[] CieLabToUShort
        {
            get
            {
                // The cast truncates: L = 50 gives 0.5 × 65535 = 32767.5, stored as 32767.
                ushort L = (ushort)((color_cie_lab.L) / 100d * 65535);
                // A and B are shifted by 128 before scaling by 255, so 0 maps to 128/255 × 65535 =
                // 32896.
                ushort A = (ushort)(((color_cie_lab.A + 128) / 255f) * 65535);
                ushort B = (ushort)(((color_cie_lab.B + 128) / 255f) * 65535);

                return new ushort[] { L, A, B };
            }
        }

        /// <summary>
        /// Starts each model in millimetres, unmirrored, unmodified and fully opaque; the source
        /// path itself becomes converted_paths[0], which STL may swap for a cache copy.
        /// </summary>
        public Model(string file_path) : base(file_path)
        {
            unit_ = FileUnit.mm;
            is_mirrored = false;
            is_modified = false;
            opacity = 1.0f;

            // color_index is static, so the palette advances across all Model instances, and it
            // wraps to 0 after the last entry.
            color = default_colors[color_index];
            color_index++;

            if (color_index >= default_colors.Count)
                color_index = 0;
                
            this.converted_paths.Add(file_path);
        }
    }

    class STL : Model
    {
        public STL(string file_path) : base(file_path)
        {
            type_ = FileFormat.stl;

            if(IsASCIISTL(file_path))
            { 
                // Each ASCII STL gets a binary copy of its own in the cache.
                converted_paths[0] = String.Format(@"{0}\{1}-{2}.stl", M2D.Settings.assetCache, file_name, Guid.NewGuid());
                byte[] binaryStl = ConvertAsciiToBinaryStl(file_path);
                File.WriteAllBytes(converted_paths[0], binaryStl);
            }
        }

        /// <summary>
        /// Reads the ASCII file twice: one pass counts facets for the count field that precedes
        /// them, and a second writes each facet as a normal and three vertices of three 32-bit
        /// floats, plus a 2-byte attribute. That makes 50 bytes a facet, so two facets give 80 + 4
        /// + 2 × 50 = 184 bytes.
        /// </summary>
        private byte[] ConvertAsciiToBinaryStl(string inputFile)
        {
            using (var asciiFile = new StreamReader(inputFile))
            using (var memoryStream = new MemoryStream())
            using (var writer = new BinaryWriter(memoryStream))
            {
                // Binary STL files start with an 80-byte header
                writer.Write(new byte[80]);

                // First, count the total number of facets
                int facetCount = 0;
                string line;
                while ((line = asciiFile.ReadLine()) != null)
                {
                    // Only lines starting with 'facet' are counted; 'endfacet' lines start with
                    // 'end' and are passed over.
                    if (line.Trim().StartsWith("facet", StringComparison.OrdinalIgnoreCase))
                        facetCount++;
                }
                // Write the total number of facets
                writer.Write(facetCount);

                // Reset file stream position
                asciiFile.BaseStream.Seek(0, SeekOrigin.Begin);
                // Reads up to and including the 'solid' line, so facet parsing starts after the
                // header line.
                while ((line = asciiFile.ReadLine()) != null && !line.Trim().StartsWith("solid", StringComparison.OrdinalIgnoreCase))
                { }

                while ((line = asciiFile.ReadLine()) != null)
                {
                    // Anything else at this level, such as 'endsolid', is passed over without
                    // output.
                    if (line.Trim().StartsWith("facet normal", StringComparison.OrdinalIgnoreCase))
                    {
                        // Read facet normal
                        var normal = ParseVector(line);
                        WriteVector(writer, normal);

                        // Read three vertices
                        for (int i = 0; i < 3; i++)
                        {
                            // Skip to next vertex line
                            while ((line = asciiFile.ReadLine()) != null && !line.Trim().StartsWith("vertex", StringComparison.OrdinalIgnoreCase))
                            { }

                            // Reached when the file ends before a facet's third vertex; the
                            // exception discards the partial output.
                            if (line == null)
                                throw new InvalidDataException("Unexpected end of file while reading vertex.");

                            var vertex = ParseVector(line);
                            WriteVector(writer, vertex);
                        }

                        // Read 'endfacet' line and write attribute byte count
                        while ((line = asciiFile.ReadLine()) != null && !line.Trim().StartsWith("endfacet", StringComparison.OrdinalIgnoreCase))
                        { }

                        writer.Write((ushort)0); // Attribute byte count
                    }
                }

                // BinaryWriter writes straight into the MemoryStream, so ToArray already holds
                // every byte written.
                return memoryStream.ToArray();
            }
        }

        /// <summary>
        /// Takes the last three tokens, so it reads both 'facet normal nx ny nz' and 'vertex x y
        /// z'. Parsing uses the invariant culture, so '.' is the decimal point under any locale.
        /// For example, 'vertex 1.5 0 -2' gives {1.5, 0, -2}.
        /// </summary>
        private float[] ParseVector(string line)
        {
            string[] tokens = line.Trim().Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);

            // A line with fewer than three tokens throws instead of returning a short vector.
            if (tokens.Length < 3)
                throw new InvalidDataException("Invalid vector data: " + line);

            return tokens.Skip(Math.Max(0, tokens.Length - 3))
                .Select(p => float.Parse(p, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
        }

        /// <summary>
        /// BinaryWriter writes each float as 4 little-endian bytes, the order binary STL uses, so
        /// one vector adds 12 bytes.
        /// </summary>
        private void WriteVector(BinaryWriter writer, float[] vector)
        {
            if (vector.Length != 3)
                throw new InvalidDataException($"Invalid vector length: {vector.Length}");

            foreach (var value in vector)
                writer.Write(value);
        }

        /// <summary>
        /// File.ReadLines is lazy, and First and ElementAt each start a fresh read, so the file is
        /// opened twice. Both matches are case-sensitive, unlike the converter's checks, and an
        /// empty or one-line file throws here.
        /// </summary>
        private bool IsASCIISTL(string file_path)
        {
            var lines = System.IO.File.ReadLines(file_path);
            // The check needs "solid", with or without a name, and "facet " on the second line, to
            // count as ASCII.
            if (!lines.First().Contains("solid"))
                return false;
            if (!lines.ElementAt(1).Contains("facet "))
                return false;

            return true;
        }
    }
    /// <summary>
    /// Keeps the base model setup and, when a material file sits beside the OBJ, collects each
    /// texture name given after 'map_Kd ' in it.
    /// </summary>
    class OBJ : Model
    {
        /// <summary>
        /// The material file is looked for under the OBJ's name and folder; without one, the model
        /// has no textures.
        /// </summary>
        string mtl_path => directory + "/" + file_name + "." + "mtl";
        /// <summary>
        /// Filled in file order, with names kept as written in the MTL.
        /// </summary>
        List<string> texture_paths = new List<string>();

        public OBJ(string file_path) : base(file_path)
        {
            type_ = FileFormat.obj;

            if (!File.Exists(mtl_path))
                return;
            using (StreamReader sr = File.OpenText(mtl_path))
            {
                string mtl_line = "";
                // The 'is string' test ends the loop when ReadLine returns null at end of file.
                while ((mtl_line = sr.ReadLine()) is string)
                {
                    string texture_string = "map_Kd";

                    // The trailing space requires something after the keyword. The match may fall
                    // anywhere in the line, and the name is taken after the first 'map_Kd';
                    // 'map_Kd  wood grain.png' yields 'wood grain.png'.
                    if (mtl_line.Contains("map_Kd "))
                    {
                        // Only the whitespace around the name is trimmed, so spaces inside texture
                        // file names stay.
                        string texture_path = mtl_line.Substring(mtl_line.IndexOf(texture_string) + texture_string.Length).Trim();
                        texture_paths.Add(texture_path);
                    }
                }
            }
        }

    }
}
