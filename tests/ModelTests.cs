/*
 * Checks that an ASCII STL source is rewritten as a binary STL copy and that a cut-off one throws.
 * It also checks that colours map to CIE L*a*b* and to its 16-bit form, and that CreateDicom turns
 * STL and OBJ models into encapsulated-model DICOM files carrying the model's unit, mirroring,
 * opacity and colour. Each test first calls TestSetup.NewSettings so the static settings and
 * Project start empty. The export test also fills Project.assets and sets Converter.currentSyntax
 * before calling CreateDicom, then finds that syntax on the output.
 */
using Dicom;
using System;
using System.Drawing;
using System.IO;
using Xunit;

namespace Media2DICOM.Tests
{
    public class ModelTests
    {
        /// <summary>
        /// Two facets; the second has normal 0 -1 0 and a third vertex with x of 1.5, the values
        /// the binary checks below find by byte offset.
        /// </summary>
        private const string AsciiStl = @"solid tetra
  facet normal 0 0 -1
    outer loop
      vertex 0 0 0
      vertex 1 0 0
      vertex 0 1 0
    endloop
  endfacet
  facet normal 0 -1 0
    outer loop
      vertex 0 0 0
      vertex 0 0 1
      vertex 1.5 0 0
    endloop
  endfacet
endsolid tetra
";

        /// <summary>
        /// Each call makes a new folder, so two files written under the same name, such as
        /// "tetra.stl", get distinct paths.
        /// </summary>
        private static string NewFile(string name, string text)
        {
            var path = Path.Combine(TestSetup.NewFolder(), name);
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void AsciiStlIsConvertedToBinaryStl()
        {
            TestSetup.NewSettings();
            var stl = new STL(NewFile("tetra.stl", AsciiStl));

            // The first converted path holds the binary copy; the source path must differ from it,
            // so the ASCII file is not overwritten.
            var binary = File.ReadAllBytes(stl.converted_paths[0]);
            Assert.NotEqual(stl.source_path, stl.converted_paths[0]);
            // An 80-byte header, the facet count, then 50 bytes a facet.
            Assert.Equal(84 + 2 * 50, binary.Length);
            // The 80-byte header is all zero bytes.
            Assert.Equal(new byte[80], binary.AsSpan(0, 80).ToArray());
            Assert.Equal(2u, BitConverter.ToUInt32(binary, 80));
            // The second facet's normal, then its third vertex's x.
            Assert.Equal(-1f, BitConverter.ToSingle(binary, 84 + 50 + 4));
            // 84 skips header and count, 50 skips the first facet, 12 skips the normal and 24
            // skips two vertices, so byte 170 is the third vertex's x.
            Assert.Equal(1.5f, BitConverter.ToSingle(binary, 84 + 50 + 12 + 24));
            // After twelve floats (48 bytes), the first facet's 2-byte attribute count must be 0.
            Assert.Equal(0, BitConverter.ToUInt16(binary, 84 + 48));

            // A second ASCII STL, here of one facet, has a binary copy of its own.
            int second = AsciiStl.IndexOf("  facet normal 0 -1 0");
            // Cuts from the second facet's first line up to "endsolid", leaving one facet and a
            // 134-byte binary file.
            var single = new STL(NewFile("tetra.stl", AsciiStl.Remove(second, AsciiStl.IndexOf("endsolid") - second)));
            Assert.Equal(84 + 50, File.ReadAllBytes(single.converted_paths[0]).Length);
            // Building a second model from a file of the same name left the first model's binary
            // unchanged.
            Assert.Equal(binary, File.ReadAllBytes(stl.converted_paths[0]));
            // A first line of "solid" with no name is ASCII too.
            var unnamed = new STL(NewFile("unnamed.stl", AsciiStl.Replace("solid tetra", "solid")));
            // Identical bytes show that the solid's name is not carried into the binary header.
            Assert.Equal(binary, File.ReadAllBytes(unnamed.converted_paths[0]));
        }

        [Fact]
        public void CutOffFacetIsAnError()
        {
            TestSetup.NewSettings();
            // The file ends inside a loop, after one of the three vertices.
            var path = NewFile("cut.stl", "solid cut\n  facet normal 0 0 1\n    outer loop\n      vertex 0 0 0\n");
            var error = Assert.Throws<InvalidDataException>(() => new STL(path));
            Assert.Contains("Unexpected end of file", error.Message);
        }

        [Fact]
        public void WhiteAndBlackInCieLab()
        {
            // Pure white gives L* 100 and a*, b* 0, checked to two decimal places.
            var white = Converter.RgbToCieLab(255, 255, 255);
            Assert.Equal(100, white.L, 2);
            Assert.Equal(0, white.A, 2);
            Assert.Equal(0, white.B, 2);
            var black = Converter.RgbToCieLab(0, 0, 0);
            Assert.Equal(0, black.L, 2);

            TestSetup.NewSettings();
            var model = new STL(NewFile("tetra.stl", AsciiStl)) { color = Color.White };
            var lab = model.CieLabToUShort;
            // L* near 100 scales to near the top of 0..65535.
            Assert.InRange(lab[0], (ushort)65530, (ushort)65535);
            // a* and b* of 0 sit at 128/255 of the range.
            Assert.InRange(lab[1], (ushort)32890, (ushort)32900);
            Assert.InRange(lab[2], (ushort)32890, (ushort)32900);
            model.color = Color.Black;
            // Black is exact: a* and b* of 0 give 128 × 257 = 32896, since 65535 / 255 = 257.
            Assert.Equal(new ushort[] { 0, 32896, 32896 }, model.CieLabToUShort);
        }

        [Fact]
        public void ModelExportIsAnEncapsulatedStlWithTheModelTags()
        {
            TestSetup.NewSettings();
            var series = TestSetup.ReferenceSeries();
            // Each of these settings is asserted on the output below: cm unit, mirroring, opacity
            // 0.5 and a red RGB description.
            var first = new STL(NewFile("tetra.stl", AsciiStl)) { unit = FileUnit.cm, mirrored = true, opacity = 0.5f, include_rgb = true, color = Color.Red };
            var obj = NewFile("cube.obj", "v 0 0 0\nf 1 1 1\n");
            // A material file sits beside the OBJ under the same name with the .mtl extension.
            File.WriteAllText(Path.ChangeExtension(obj, ".mtl"), "newmtl red\n");
            var second = new OBJ(obj);
            // An OBJ without a material file loads too.
            Assert.Equal("model/obj", new OBJ(NewFile("plain.obj", "v 0 0 0\n")).mime_type);
            Project.assets.Add(first);
            Project.assets.Add(second);
            Converter.currentSyntax = DicomTransferSyntax.ImplicitVRLittleEndian;

            var folder = TestSetup.NewFolder();
            // Both models share study, series and accession number, so they belong to one export.
            Converter.CreateDicom(first, folder + "first.dcm", series.study, series, "RM2D: models", "ACC1");
            Converter.CreateDicom(second, folder + "second.dcm", series.study, series, "RM2D: models", "ACC1");
            var dataset = DicomFile.Open(folder + "first.dcm").Dataset;
            var other = DicomFile.Open(folder + "second.dcm").Dataset;

            Assert.Equal(DicomTransferSyntax.ImplicitVRLittleEndian, dataset.InternalTransferSyntax);
            Assert.Equal("1.2.840.10008.5.1.4.1.1.104.3", dataset.GetValue<string>(DicomTag.SOPClassUID, 0));
            Assert.Equal("M3D", dataset.GetValue<string>(DicomTag.Modality, 0));
            Assert.Equal("model/stl", dataset.GetValue<string>(DicomTag.MIMETypeOfEncapsulatedDocument, 0));
            Assert.Equal("model/obj", other.GetValue<string>(DicomTag.MIMETypeOfEncapsulatedDocument, 0));
            // The document is the binary STL the model holds, not the ASCII source.
            Assert.Equal(184, dataset.GetValue<int>(DicomTag.EncapsulatedDocumentLength, 0));
            Assert.Equal("0.5", dataset.GetValue<string>(DicomTag.RecommendedPresentationOpacity, 0));
            Assert.Equal("YES", dataset.GetValue<string>(DicomTag.ModelMirroring, 0));
            Assert.Equal("NO", dataset.GetValue<string>(DicomTag.ModelModification, 0));
            Assert.Equal("NO", dataset.GetValue<string>(DicomTag.BurnedInAnnotation, 0));
            // include_rgb with red writes the colour as text in ContentDescription.
            Assert.Equal("ColorRGB(255, 0, 0)", dataset.GetValue<string>(DicomTag.ContentDescription, 0));
            // Value 1 of the CIELab triple is the a* component.
            Assert.Equal(first.CieLabToUShort[1].ToString(), dataset.GetValue<string>(DicomTag.RecommendedDisplayCIELabValue, 1));
            Assert.True(dataset.TryGetSequence(DicomTag.MeasurementUnitsCodeSequence, out var units));
            Assert.Equal("cm", units.Items[0].GetValue<string>(DicomTag.CodeValue, 0));
            // The unit code must come with the context UID of its code list.
            Assert.Equal("1.2.840.10008.6.1.1204", units.Items[0].GetValue<string>(DicomTag.ContextUID, 0));
            Assert.True(dataset.TryGetSequence(DicomTag.ReferencedSeriesSequence, out var referenced));
            Assert.Equal(series.id, referenced.Items[0].GetValue<string>(DicomTag.SeriesInstanceUID, 0));
            // One model group for the project.
            Assert.Equal(dataset.GetValue<string>(DicomTag.ModelGroupUID, 0), other.GetValue<string>(DicomTag.ModelGroupUID, 0));
        }
    }
}
