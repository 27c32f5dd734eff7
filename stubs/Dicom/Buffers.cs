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
        public static IByteBuffer Create(IByteBuffer buffer)
        {
            var data = buffer.Data;
            if (data.Length % 2 == 0)
                return buffer;
            var even = new byte[data.Length + 1];
            data.CopyTo(even, 0);
            return new MemoryByteBuffer(even);
        }
    }

    /// <summary>The buffers one after the other.</summary>
    public sealed class CompositeByteBuffer : IByteBuffer
    {
        private readonly List<IByteBuffer> buffers;
        public CompositeByteBuffer(IEnumerable<IByteBuffer> buffers) { this.buffers = buffers.ToList(); }
        public byte[] Data => buffers.SelectMany(b => b.Data).ToArray();
    }
}
