// Part of the fo-dicom stand-in (library not served here): writes a DICOM Part 10 file, that is
// the preamble, "DICM", the file meta group in explicit VR little endian, then the data set in its
// transfer syntax. Sequences and their items have undefined lengths closed by delimiters.
using Dicom.Media;
using System.IO;
using System.Text;

namespace Dicom.IO.Writer
{
    internal static class DicomFileWriter
    {
        // This stand-in's own implementation class UID (a UUID-derived UID).
        private const string ImplementationClassUID = "2.25.316676995048242408363734859389070650102";
        private const uint UndefinedLength = 0xFFFFFFFF;

        internal static void Write(string fileName, DicomDataset dataset)
        {
            // fo-dicom's file meta group also carries an Implementation Version Name, but this one
            // has only these five elements plus the group length.
            var meta = new DicomDataset()
                .Add(DicomTag.FileMetaInformationVersion, new byte[] { 0, 1 })
                .Add(DicomTag.MediaStorageSOPClassUID, dataset.GetValueOrDefault(DicomTag.SOPClassUID, 0, ""))
                .Add(DicomTag.MediaStorageSOPInstanceUID, dataset.GetValueOrDefault(DicomTag.SOPInstanceUID, 0, ""))
                .Add(DicomTag.TransferSyntaxUID, dataset.InternalTransferSyntax.UID)
                .Add(DicomTag.ImplementationClassUID, ImplementationClassUID);
            var metaBytes = new MemoryStream();
            WriteDataset(new BinaryWriter(metaBytes), meta, true);

            using (var writer = new BinaryWriter(File.Create(fileName)))
            {
                writer.Write(new byte[128]);
                writer.Write(Encoding.ASCII.GetBytes("DICM"));
                WriteHeader(writer, DicomTag.FileMetaInformationGroupLength, "UL", 4, true);
                writer.Write((uint)metaBytes.Length);
                writer.Write(metaBytes.ToArray());
                // BinaryWriter writes little endian whatever the transfer syntax is, whereas
                // fo-dicom writes a data set in explicit VR big endian with its bytes swapped.
                WriteDataset(writer, dataset, dataset.InternalTransferSyntax.IsExplicitVR);
            }
        }

        private static void WriteDataset(BinaryWriter writer, DicomDataset dataset, bool explicitVR)
        {
            foreach (var item in dataset)
                WriteItem(writer, item, explicitVR);
        }

        private static void WriteItem(BinaryWriter writer, DicomItem item, bool explicitVR)
        {
            switch (item)
            {
                case DicomSequence sequence:
                    WriteHeader(writer, item.Tag, "SQ", UndefinedLength, explicitVR);
                    foreach (var dataset in sequence.Items)
                    {
                        WriteDelimiter(writer, 0xE000, UndefinedLength);
                        WriteDataset(writer, dataset, explicitVR);
                        WriteDelimiter(writer, 0xE00D, 0);
                    }
                    WriteDelimiter(writer, 0xE0DD, 0);
                    break;
                case DicomOtherByteFragment fragments:
                    WriteHeader(writer, item.Tag, "OB", UndefinedLength, explicitVR);
                    // The basic offset table, left empty.
                    WriteDelimiter(writer, 0xE000, 0);
                    foreach (var fragment in fragments.Fragments)
                    {
                        var data = Buffer.EvenLengthBuffer.Create(fragment).Data;
                        WriteDelimiter(writer, 0xE000, (uint)data.Length);
                        writer.Write(data);
                    }
                    WriteDelimiter(writer, 0xE0DD, 0);
                    break;
                case DicomElement element:
                    WriteHeader(writer, item.Tag, element.VR, (uint)element.Data.Length, explicitVR);
                    writer.Write(element.Data);
                    break;
            }
        }

        private static void WriteHeader(BinaryWriter writer, DicomTag tag, string vr, uint length, bool explicitVR)
        {
            writer.Write(tag.Group);
            writer.Write(tag.Element);
            if (!explicitVR)
            {
                writer.Write(length);
            }
            else if (DicomFileReader.HasLongLength(vr))
            {
                writer.Write(Encoding.ASCII.GetBytes(vr));
                writer.Write((ushort)0);
                writer.Write(length);
            }
            else
            {
                writer.Write(Encoding.ASCII.GetBytes(vr));
                writer.Write((ushort)length);
            }
        }

        private static void WriteDelimiter(BinaryWriter writer, ushort element, uint length)
        {
            writer.Write((ushort)0xFFFE);
            writer.Write(element);
            writer.Write(length);
        }
    }
}
