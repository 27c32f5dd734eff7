// Part of the fo-dicom stand-in (library not served here): reads a DICOM Part 10 (media storage)
// file in explicit or implicit VR little endian, with defined and undefined lengths, nested
// sequences and encapsulated pixel data. Tags this stand-in does not know keep their bytes.
using Dicom.IO.Buffer;
using System;
using System.IO;
using System.Text;

namespace Dicom.Media
{
    internal static class DicomFileReader
    {
        private const uint UndefinedLength = 0xFFFFFFFF;

        internal static bool HasLongLength(string vr) => "OB OD OF OL OV OW SQ SV UC UN UR UT UV".Contains(vr);

        internal static DicomDataset Read(string fileName)
        {
            var reader = new BinaryReader(new MemoryStream(File.ReadAllBytes(fileName)));
            reader.BaseStream.Position = 128;
            if (reader.BaseStream.Length < 132 || Encoding.ASCII.GetString(reader.ReadBytes(4)) != "DICM")
                throw new InvalidDataException($"{fileName} is not a DICOM Part 10 file.");

            // The file meta group is always explicit VR little endian.
            var meta = new DicomDataset();
            while (reader.BaseStream.Position < reader.BaseStream.Length && PeekGroup(reader) == 0x0002)
                meta.AddOrUpdate(ReadItem(reader, true));

            var syntax = DicomTransferSyntax.Parse(meta.GetValueOrDefault(DicomTag.TransferSyntaxUID, 0, ""));
            var dataset = new DicomDataset(syntax);
            ReadItems(reader, dataset, syntax.IsExplicitVR, reader.BaseStream.Length);
            // Only the transfer syntax is taken from the file meta group, and the returned data
            // set holds none of the meta elements, whereas fo-dicom keeps them in
            // DicomFile.FileMetaInfo.
            return dataset;
        }

        private static ushort PeekGroup(BinaryReader reader)
        {
            var group = reader.ReadUInt16();
            reader.BaseStream.Position -= 2;
            return group;
        }

        /// <summary>Reads items up to end, or up to an item delimiter.</summary>
        private static void ReadItems(BinaryReader reader, DicomDataset dataset, bool explicitVR, long end)
        {
            end = Math.Min(end, reader.BaseStream.Length);
            while (reader.BaseStream.Position < end)
            {
                var item = ReadItem(reader, explicitVR);
                if (item == null)
                    return;
                dataset.AddOrUpdate(item);
            }
        }

        private static DicomItem ReadItem(BinaryReader reader, bool explicitVR)
        {
            var tag = new DicomTag(reader.ReadUInt16(), reader.ReadUInt16());
            if (tag.Group == 0xFFFE)
            {
                // Item delimitation item.
                reader.ReadUInt32();
                return null;
            }
            // In implicit VR the VR comes only from the short list of tags declared in DicomTag,
            // so a standard tag that is not declared there is read as UN, whereas fo-dicom looks
            // it up in its full data dictionary.
            string vr = tag.VR;
            uint length;
            if (explicitVR)
            {
                vr = Encoding.ASCII.GetString(reader.ReadBytes(2));
                if (HasLongLength(vr))
                {
                    reader.ReadUInt16();
                    length = reader.ReadUInt32();
                }
                else
                {
                    length = reader.ReadUInt16();
                }
            }
            else
            {
                length = reader.ReadUInt32();
            }

            if (length == UndefinedLength && tag.Equals(DicomTag.PixelData))
                return ReadFragments(reader, tag);
            if (vr == "SQ" || length == UndefinedLength)
                return ReadSequence(reader, tag, length, explicitVR);
            return new DicomElement(tag, vr, reader.ReadBytes((int)length));
        }

        private static DicomSequence ReadSequence(BinaryReader reader, DicomTag tag, uint length, bool explicitVR)
        {
            var sequence = new DicomSequence(tag);
            long end = length == UndefinedLength ? long.MaxValue : reader.BaseStream.Position + length;
            while (reader.BaseStream.Position < Math.Min(end, reader.BaseStream.Length))
            {
                reader.ReadUInt16();
                var element = reader.ReadUInt16();
                var itemLength = reader.ReadUInt32();
                // Sequence delimitation item.
                if (element == 0xE0DD)
                    break;
                var item = new DicomDataset();
                ReadItems(reader, item, explicitVR, itemLength == UndefinedLength ? long.MaxValue : reader.BaseStream.Position + itemLength);
                sequence.Items.Add(item);
            }
            return sequence;
        }

        private static DicomOtherByteFragment ReadFragments(BinaryReader reader, DicomTag tag)
        {
            var fragments = new DicomOtherByteFragment(tag);
            bool offsetTable = true;
            while (reader.BaseStream.Position < reader.BaseStream.Length)
            {
                reader.ReadUInt16();
                var element = reader.ReadUInt16();
                var data = reader.ReadBytes((int)reader.ReadUInt32());
                if (element == 0xE0DD)
                    break;
                // The basic offset table is not kept: this stand-in writes it empty.
                if (!offsetTable)
                    fragments.Fragments.Add(new MemoryByteBuffer(data));
                offsetTable = false;
            }
            return fragments;
        }
    }
}
