// Stand-in for the AODL library (not served here): a minimal zip writer for OpenDocument
// packages. System.IO.Compression's ZipArchive on .NET Framework deflates every entry, but the
// package's first entry "mimetype" must be stored uncompressed, so entries are written here with
// DeflateStream for the compressed ones.

using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace AODL.Internal
{
    internal sealed class ZipWriter : IDisposable
    {
        private const ushort VersionNeeded = 20;
        private const ushort MethodStored = 0;
        private const ushort MethodDeflated = 8;

        private static readonly uint[] CrcTable = MakeCrcTable();

        private readonly Stream output;
        private readonly List<Entry> entries = new List<Entry>();
        private readonly ushort dosTime;
        private readonly ushort dosDate;
        private long position;

        private sealed class Entry
        {
            public byte[] Name;
            public ushort Method;
            public uint Crc;
            public uint CompressedSize;
            public uint Size;
            public uint Offset;
        }

        public ZipWriter(Stream output)
        {
            this.output = output;
            DateTime now = DateTime.Now;
            dosTime = (ushort)((now.Hour << 11) | (now.Minute << 5) | (now.Second / 2));
            dosDate = (ushort)(((now.Year - 1980) << 9) | (now.Month << 5) | now.Day);
        }

        public void Add(string name, byte[] data, bool compress)
        {
            byte[] stored = data;
            if (compress)
            {
                using (MemoryStream buffer = new MemoryStream())
                {
                    using (DeflateStream deflate = new DeflateStream(buffer, CompressionMode.Compress, true))
                    {
                        deflate.Write(data, 0, data.Length);
                    }
                    stored = buffer.ToArray();
                }
            }

            Entry entry = new Entry
            {
                Name = Encoding.UTF8.GetBytes(name),
                Method = compress ? MethodDeflated : MethodStored,
                Crc = Crc32(data),
                CompressedSize = (uint)stored.Length,
                Size = (uint)data.Length,
                Offset = (uint)position
            };
            entries.Add(entry);

            using (BinaryWriter writer = new BinaryWriter(new MemoryStream()))
            {
                writer.Write(0x04034b50u);
                writer.Write(VersionNeeded);
                writer.Write((ushort)0x0800);
                writer.Write(entry.Method);
                writer.Write(dosTime);
                writer.Write(dosDate);
                writer.Write(entry.Crc);
                writer.Write(entry.CompressedSize);
                writer.Write(entry.Size);
                writer.Write((ushort)entry.Name.Length);
                writer.Write((ushort)0);
                writer.Write(entry.Name);
                WriteOut(writer);
            }
            WriteOut(stored);
        }

        public void Dispose()
        {
            long start = position;
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream()))
            {
                foreach (Entry entry in entries)
                {
                    writer.Write(0x02014b50u);
                    writer.Write(VersionNeeded);
                    writer.Write(VersionNeeded);
                    writer.Write((ushort)0x0800);
                    writer.Write(entry.Method);
                    writer.Write(dosTime);
                    writer.Write(dosDate);
                    writer.Write(entry.Crc);
                    writer.Write(entry.CompressedSize);
                    writer.Write(entry.Size);
                    writer.Write((ushort)entry.Name.Length);
                    writer.Write((ushort)0);
                    writer.Write((ushort)0);
                    writer.Write((ushort)0);
                    writer.Write((ushort)0);
                    writer.Write(0u);
                    writer.Write(entry.Offset);
                    writer.Write(entry.Name);
                }
                long size = writer.BaseStream.Length;
                writer.Write(0x06054b50u);
                writer.Write((ushort)0);
                writer.Write((ushort)0);
                writer.Write((ushort)entries.Count);
                writer.Write((ushort)entries.Count);
                writer.Write((uint)size);
                writer.Write((uint)start);
                writer.Write((ushort)0);
                WriteOut(writer);
            }
            output.Flush();
        }

        private void WriteOut(BinaryWriter writer)
        {
            writer.Flush();
            WriteOut(((MemoryStream)writer.BaseStream).ToArray());
        }

        private void WriteOut(byte[] bytes)
        {
            output.Write(bytes, 0, bytes.Length);
            position += bytes.Length;
        }

        private static uint Crc32(byte[] data)
        {
            uint crc = 0xFFFFFFFFu;
            foreach (byte b in data)
            {
                crc = CrcTable[(crc ^ b) & 0xFF] ^ (crc >> 8);
            }
            return crc ^ 0xFFFFFFFFu;
        }

        private static uint[] MakeCrcTable()
        {
            uint[] table = new uint[256];
            for (uint n = 0; n < 256; n++)
            {
                uint c = n;
                for (int k = 0; k < 8; k++)
                {
                    c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
                }
                table[n] = c;
            }
            return table;
        }
    }
}
