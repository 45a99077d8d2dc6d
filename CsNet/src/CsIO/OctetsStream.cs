using System.Collections.Generic;
using System.IO;

namespace CsIO
{
    /// <summary>
    /// A growable byte stream: values are appended at the end and read back from the front, ints
    /// as 4 bytes, big-endian.
    /// </summary>
    public class OctetsStream
    {
        private List<byte> bytes = new List<byte>();
        private int position;

        public OctetsStream Marshal(int x)
        {
            bytes.Add((byte)(x >> 24));
            bytes.Add((byte)(x >> 16));
            bytes.Add((byte)(x >> 8));
            bytes.Add((byte)x);
            return this;
        }

        public int UnmarshalInt()
        {
            if (position + 4 > bytes.Count)
            {
                throw new EndOfStreamException("OctetsStream: 4 bytes wanted at " + position + " of " + bytes.Count);
            }
            int x = bytes[position] << 24 | bytes[position + 1] << 16 | bytes[position + 2] << 8 | bytes[position + 3];
            position += 4;
            return x;
        }

        public byte[] ToArray()
        {
            return bytes.ToArray();
        }
    }
} // namespace CsIO
