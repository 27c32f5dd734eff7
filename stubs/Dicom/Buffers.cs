// Stand-in for fo-dicom's Dicom.IO.Buffer byte buffers (library not served here).
using System.Collections.Generic;
using System.Linq;

namespace Dicom.IO.Buffer
{
    public interface IByteBuffer
    {
        byte[] Data { get; }
    }

    public sealed class EmptyBuffer : IByteBuffer
    {
        public static readonly IByteBuffer Value = new EmptyBuffer();
        public byte[] Data => new byte[0];
    }

    public sealed class MemoryByteBuffer : IByteBuffer
    {
        public byte[] Data { get; }
        public MemoryByteBuffer(byte[] data) { Data = data; }
    }

    /// <summary>Pads an odd-length buffer with one zero byte.</summary>
    public static class EvenLengthBuffer
    {
        public static IByteBuffer Create(IByteBuffer buffer) => new MemoryByteBuffer(DicomElement.Pad(buffer.Data, 0));
    }

    /// <summary>The buffers one after the other.</summary>
    public sealed class CompositeByteBuffer : IByteBuffer
    {
        private readonly List<IByteBuffer> buffers;
        public CompositeByteBuffer(IEnumerable<IByteBuffer> buffers) { this.buffers = buffers.ToList(); }
        public byte[] Data => buffers.SelectMany(b => b.Data).ToArray();
    }
}
