// Stand-in for fo-dicom's Dicom.Imaging pixel data (library not served here): the pixel module's
// descriptors, and frames added either as fragments of encapsulated pixel data or, for a native
// syntax, one after the other in one OB value. NumberOfFrames follows the frames added.
using Dicom.IO.Buffer;
using System.Collections.Generic;

namespace Dicom.Imaging
{
    public enum PixelRepresentation : ushort
    {
        Unsigned = 0,
        Signed = 1
    }

    public enum PlanarConfiguration : ushort
    {
        Interleaved = 0,
        Planar = 1
    }

    public sealed class PhotometricInterpretation
    {
        public static readonly PhotometricInterpretation Rgb = new PhotometricInterpretation("RGB");
        public static readonly PhotometricInterpretation YbrFull422 = new PhotometricInterpretation("YBR_FULL_422");
        public static readonly PhotometricInterpretation YbrRct = new PhotometricInterpretation("YBR_RCT");

        public string Value { get; }
        private PhotometricInterpretation(string value) { Value = value; }
    }

    public class DicomPixelData
    {
        private readonly DicomDataset dataset;
        private readonly DicomOtherByteFragment fragments;
        private readonly List<byte> nativeFrames = new List<byte>();
        private int frames;

        private DicomPixelData(DicomDataset dataset)
        {
            this.dataset = dataset;
            if (dataset.InternalTransferSyntax.IsEncapsulated)
            {
                fragments = new DicomOtherByteFragment(DicomTag.PixelData);
                dataset.AddOrUpdate(fragments);
            }
        }

        /// <summary>Starts new, empty pixel data in the data set (the program only makes new pixel data).</summary>
        public static DicomPixelData Create(DicomDataset dataset, bool newPixelData) => new DicomPixelData(dataset);

        public ushort BitsStored { set => dataset.AddOrUpdate(DicomTag.BitsStored, value); }
        public ushort SamplesPerPixel { set => dataset.AddOrUpdate(DicomTag.SamplesPerPixel, value); }
        public ushort HighBit { set => dataset.AddOrUpdate(DicomTag.HighBit, value); }
        public PixelRepresentation PixelRepresentation { set => dataset.AddOrUpdate(DicomTag.PixelRepresentation, (ushort)value); }
        public PlanarConfiguration PlanarConfiguration { set => dataset.AddOrUpdate(DicomTag.PlanarConfiguration, (ushort)value); }

        public void AddFrame(IByteBuffer data)
        {
            if (fragments != null)
            {
                fragments.Fragments.Add(data);
            }
            else
            {
                nativeFrames.AddRange(data.Data);
                dataset.AddOrUpdate(DicomTag.PixelData, nativeFrames.ToArray());
            }
            dataset.AddOrUpdate(DicomTag.NumberOfFrames, ++frames);
        }
    }
}
