// Stand-in for fo-dicom's DicomDataset and its items (library not served here). Values are kept
// encoded as they stand in a file (little endian, text in UTF-8 as ISO_IR 192 declares, even length).
using Dicom.IO.Buffer;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace Dicom
{
    public abstract class DicomItem
    {
        public DicomTag Tag { get; }
        protected DicomItem(DicomTag tag) { Tag = tag; }
    }

    /// <summary>One value field: its VR and its encoded bytes.</summary>
    public class DicomElement : DicomItem
    {
        private static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;
        internal string VR { get; }
        internal byte[] Data { get; }

        internal DicomElement(DicomTag tag, string vr, byte[] data) : base(tag)
        {
            VR = vr;
            Data = data;
        }

        internal static byte[] Encode<T>(string vr, T[] values)
        {
            if (values == null || values.Length == 0)
                return new byte[0];
            if (values is byte[] bytes)
                return Pad(bytes, 0);
            if (!"US SS UL SL FL FD AT".Contains(vr))
            {
                var text = string.Join("\\", values.Select(v => Format(vr, v)));
                return Pad(Encoding.UTF8.GetBytes(text), vr == "UI" ? (byte)0 : (byte)' ');
            }
            var stream = new MemoryStream();
            var writer = new BinaryWriter(stream);
            foreach (object value in values)
            {
                switch (vr)
                {
                    case "US": writer.Write(Convert.ToUInt16(value, Invariant)); break;
                    case "SS": writer.Write(Convert.ToInt16(value, Invariant)); break;
                    case "UL": writer.Write(Convert.ToUInt32(value, Invariant)); break;
                    case "SL": writer.Write(Convert.ToInt32(value, Invariant)); break;
                    case "FL": writer.Write(Convert.ToSingle(value, Invariant)); break;
                    case "FD": writer.Write(Convert.ToDouble(value, Invariant)); break;
                    default: writer.Write(((DicomTag)value).Group); writer.Write(((DicomTag)value).Element); break;
                }
            }
            return stream.ToArray();
        }

        private static string Format(string vr, object value)
        {
            switch (value)
            {
                case DateTime time when vr == "DA": return time.ToString("yyyyMMdd", Invariant);
                case DateTime time when vr == "TM": return time.ToString("HHmmss", Invariant);
                case DateTime time: return time.ToString("yyyyMMddHHmmss", Invariant);
                // DS holds at most 16 characters.
                case float number: return number.ToString("G10", Invariant);
                case double number: return number.ToString("G10", Invariant);
                default: return Convert.ToString(value, Invariant);
            }
        }

        /// <summary>Pads odd-length data to an even length with the given byte.</summary>
        internal static byte[] Pad(byte[] data, byte padding)
        {
            if (data.Length % 2 == 0)
                return data;
            var even = new byte[data.Length + 1];
            data.CopyTo(even, 0);
            even[data.Length] = padding;
            return even;
        }

        /// <summary>The values as text: text VRs split at '\', numbers as numbers, tags as (gggg,eeee).</summary>
        internal string[] Values
        {
            get
            {
                var reader = new BinaryReader(new MemoryStream(Data));
                Func<string> next;
                switch (VR)
                {
                    case "US": next = () => reader.ReadUInt16().ToString(Invariant); break;
                    case "SS": next = () => reader.ReadInt16().ToString(Invariant); break;
                    case "UL": next = () => reader.ReadUInt32().ToString(Invariant); break;
                    case "SL": next = () => reader.ReadInt32().ToString(Invariant); break;
                    case "FL": next = () => reader.ReadSingle().ToString(Invariant); break;
                    case "FD": next = () => reader.ReadDouble().ToString(Invariant); break;
                    case "AT": next = () => new DicomTag(reader.ReadUInt16(), reader.ReadUInt16()).ToString(); break;
                    // GetValue finds no values for these VRs here, so it throws; fo-dicom returns
                    // their bytes or numbers.
                    case "OB": case "OW": case "OF": case "UN": return new string[0];
                    default:
                        var text = Encoding.UTF8.GetString(Data).TrimEnd('\0', ' ');
                        return Data.Length == 0 ? new string[0] : text.Split('\\').Select(v => v.Trim()).ToArray();
                }
                var values = new List<string>();
                while (reader.BaseStream.Position < Data.Length)
                    values.Add(next());
                return values.ToArray();
            }
        }
    }

    public class DicomSequence : DicomItem
    {
        public List<DicomDataset> Items { get; }

        public DicomSequence(DicomTag tag, params DicomDataset[] items) : base(tag)
        {
            Items = new List<DicomDataset>(items);
        }
    }

    /// <summary>Encapsulated pixel data: an empty offset table, then one fragment per frame.</summary>
    public class DicomOtherByteFragment : DicomItem, IEnumerable<IByteBuffer>
    {
        public IList<IByteBuffer> Fragments { get; } = new List<IByteBuffer>();

        public DicomOtherByteFragment(DicomTag tag) : base(tag) { }

        public IEnumerator<IByteBuffer> GetEnumerator() => Fragments.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class DicomDataset : IEnumerable<DicomItem>
    {
        private readonly SortedDictionary<DicomTag, DicomItem> items = new SortedDictionary<DicomTag, DicomItem>();

        /// <summary>The transfer syntax the data set is encoded in, and written with.</summary>
        public DicomTransferSyntax InternalTransferSyntax { get; }

        public DicomDataset() : this(DicomTransferSyntax.ExplicitVRLittleEndian) { }

        public DicomDataset(DicomTransferSyntax syntax)
        {
            InternalTransferSyntax = syntax;
        }

        /// <summary>Adds items; a tag that is already there is an error.</summary>
        public DicomDataset Add(params DicomItem[] newItems)
        {
            foreach (var item in newItems)
            {
                if (items.ContainsKey(item.Tag))
                    throw new ArgumentException($"A DicomItem with tag {item.Tag} already exists in the dataset.");
                items[item.Tag] = item;
            }
            return this;
        }

        public DicomDataset AddOrUpdate(params DicomItem[] newItems)
        {
            foreach (var item in newItems)
                items[item.Tag] = item;
            return this;
        }

        /// <summary>A tag of VR SQ takes data sets (none gives an empty sequence); others take values.</summary>
        public DicomDataset Add<T>(DicomTag tag, params T[] values) => Add(CreateItem(tag, values));

        public DicomDataset AddOrUpdate<T>(DicomTag tag, params T[] values) => AddOrUpdate(CreateItem(tag, values));

        private static DicomItem CreateItem<T>(DicomTag tag, T[] values)
        {
            if (tag.VR == "SQ")
                return new DicomSequence(tag, (values ?? new T[0]).Cast<DicomDataset>().ToArray());
            return new DicomElement(tag, tag.VR, DicomElement.Encode(tag.VR, values));
        }

        /// <summary>Throws when the tag or the value at that index is missing.</summary>
        public T GetValue<T>(DicomTag tag, int index)
        {
            // A missing tag throws KeyNotFoundException here; fo-dicom throws DicomDataException.
            if (!items.TryGetValue(tag, out var item) || !(item is DicomElement element))
                throw new KeyNotFoundException($"Tag {tag} not found in dataset.");
            var values = element.Values;
            if (index >= values.Length)
                throw new IndexOutOfRangeException($"Index {index} is out of range for tag {tag}.");
            return (T)Convert.ChangeType(values[index], typeof(T), CultureInfo.InvariantCulture);
        }

        public T GetValueOrDefault<T>(DicomTag tag, int index, T defaultValue)
        {
            if (items.TryGetValue(tag, out var item) && item is DicomElement element && index < element.Values.Length)
                return GetValue<T>(tag, index);
            return defaultValue;
        }

        public bool TryGetSequence(DicomTag tag, out DicomSequence sequence)
        {
            items.TryGetValue(tag, out var item);
            sequence = item as DicomSequence;
            return sequence != null;
        }

        internal DicomDataset Clone() => new DicomDataset(InternalTransferSyntax).AddOrUpdate(items.Values.ToArray());

        public IEnumerator<DicomItem> GetEnumerator() => items.Values.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
