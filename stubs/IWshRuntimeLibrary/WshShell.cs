// Replacement for IWshRuntimeLibrary (the Windows Script Host object model): WshShell and its
// shortcuts. A shortcut is a Windows .lnk file (the Shell Link Binary File Format, MS-SHLLINK)
// written and read here in managed code: a header, the target as a local path (LinkInfo) and the
// description, working folder and arguments (StringData), so Windows opens it as it opens any
// shortcut.
using System;
using System.IO;
using System.Text;

namespace IWshRuntimeLibrary
{
    public interface IWshShortcut
    {
        string FullName { get; }
        string TargetPath { get; set; }
        string Arguments { get; set; }
        string Description { get; set; }
        string WorkingDirectory { get; set; }
        void Save();
    }

    public class WshShell
    {
        /// <summary>A shortcut at the path: the one already there, read, or a new one.</summary>
        public object CreateShortcut(string PathLink) => new ShellLink(PathLink);
    }

    internal sealed class ShellLink : IWshShortcut
    {
        private static readonly Guid LinkClsid = new Guid("00021401-0000-0000-C000-000000000046");

        private const int HasLinkTargetIdList = 0x1;
        private const int HasLinkInfo = 0x2;
        private const int HasName = 0x4;
        private const int HasRelativePath = 0x8;
        private const int HasWorkingDir = 0x10;
        private const int HasArguments = 0x20;
        private const int HasIconLocation = 0x40;
        private const int IsUnicode = 0x80;

        private const int FileAttributeNormal = 0x80;
        private const int FileAttributeDirectory = 0x10;
        private const int ShowNormal = 1;

        public ShellLink(string fullName)
        {
            FullName = fullName;
            if (File.Exists(fullName)) Load();
        }

        public string FullName { get; }
        public string TargetPath { get; set; } = string.Empty;
        public string Arguments { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
        public string WorkingDirectory { get; set; } = string.Empty;

        public void Save()
        {
            using (var stream = new FileStream(FullName, FileMode.Create, FileAccess.Write))
            using (var writer = new BinaryWriter(stream))
            {
                var flags = HasLinkInfo | IsUnicode;
                if (!string.IsNullOrEmpty(Description)) flags |= HasName;
                if (!string.IsNullOrEmpty(WorkingDirectory)) flags |= HasWorkingDir;
                if (!string.IsNullOrEmpty(Arguments)) flags |= HasArguments;

                var isDirectory = Directory.Exists(TargetPath);
                var target = isDirectory ? new DirectoryInfo(TargetPath) : (FileSystemInfo)new FileInfo(TargetPath);

                // ShellLinkHeader
                writer.Write(0x4C);
                writer.Write(LinkClsid.ToByteArray());
                writer.Write(flags);
                writer.Write(isDirectory ? FileAttributeDirectory : FileAttributeNormal);
                writer.Write(target.Exists ? target.CreationTimeUtc.ToFileTimeUtc() : 0L);
                writer.Write(target.Exists ? target.LastAccessTimeUtc.ToFileTimeUtc() : 0L);
                writer.Write(target.Exists ? target.LastWriteTimeUtc.ToFileTimeUtc() : 0L);
                writer.Write(target is FileInfo file && file.Exists ? (int)Math.Min(file.Length, int.MaxValue) : 0);
                writer.Write(0);           // IconIndex
                writer.Write(ShowNormal);  // ShowCommand
                writer.Write((short)0);    // HotKey
                writer.Write((short)0);
                writer.Write(0);
                writer.Write(0);

                // No LinkTargetIDList is written, unlike a shortcut saved by WshShell. The target
                // is recorded only as a LinkInfo local path, with a VolumeID built from the same
                // fixed bytes whatever drive the path is on.
                WriteLinkInfo(writer, TargetPath);

                if ((flags & HasName) != 0) WriteString(writer, Description);
                if ((flags & HasWorkingDir) != 0) WriteString(writer, WorkingDirectory);
                if ((flags & HasArguments) != 0) WriteString(writer, Arguments);

                writer.Write(0); // TerminalBlock
            }
        }

        /// <summary>LinkInfo with a VolumeID and the target as LocalBasePath (ANSI and Unicode).</summary>
        private static void WriteLinkInfo(BinaryWriter writer, string path)
        {
            const int headerSize = 0x24;
            var volumeId = new byte[] { 0x11, 0, 0, 0, 3, 0, 0, 0, 0, 0, 0, 0, 0x10, 0, 0, 0, 0 }; // size, DRIVE_FIXED, serial, label offset, ""
            var ansiPath = Encoding.Default.GetBytes(path + "\0");
            var unicodePath = Encoding.Unicode.GetBytes(path + "\0");
            var commonSuffix = new byte[] { 0 };
            var unicodeSuffix = new byte[] { 0, 0 };

            var volumeIdOffset = headerSize;
            var localBasePathOffset = volumeIdOffset + volumeId.Length;
            var commonSuffixOffset = localBasePathOffset + ansiPath.Length;
            var localBasePathUnicodeOffset = commonSuffixOffset + commonSuffix.Length;
            var commonSuffixUnicodeOffset = localBasePathUnicodeOffset + unicodePath.Length;
            var size = commonSuffixUnicodeOffset + unicodeSuffix.Length;

            writer.Write(size);
            writer.Write(headerSize);
            writer.Write(1); // VolumeIDAndLocalBasePath
            writer.Write(volumeIdOffset);
            writer.Write(localBasePathOffset);
            writer.Write(0); // CommonNetworkRelativeLinkOffset
            writer.Write(commonSuffixOffset);
            writer.Write(localBasePathUnicodeOffset);
            writer.Write(commonSuffixUnicodeOffset);
            writer.Write(volumeId);
            writer.Write(ansiPath);
            writer.Write(commonSuffix);
            writer.Write(unicodePath);
            writer.Write(unicodeSuffix);
        }

        private static void WriteString(BinaryWriter writer, string value)
        {
            writer.Write((ushort)value.Length);
            writer.Write(Encoding.Unicode.GetBytes(value));
        }

        private void Load()
        {
            var bytes = File.ReadAllBytes(FullName);
            if (bytes.Length < 0x4C || BitConverter.ToInt32(bytes, 0) != 0x4C) return;

            var flags = BitConverter.ToInt32(bytes, 20);
            var position = 0x4C;

            if ((flags & HasLinkTargetIdList) != 0) position += 2 + BitConverter.ToUInt16(bytes, position);

            if ((flags & HasLinkInfo) != 0)
            {
                var start = position;
                var size = BitConverter.ToInt32(bytes, start);
                var headerSize = BitConverter.ToInt32(bytes, start + 4);
                var infoFlags = BitConverter.ToInt32(bytes, start + 8);
                if ((infoFlags & 1) != 0)
                {
                    if (headerSize >= 0x24)
                    {
                        var basePath = ReadUnicodeZ(bytes, start + BitConverter.ToInt32(bytes, start + 28));
                        var suffix = ReadUnicodeZ(bytes, start + BitConverter.ToInt32(bytes, start + 32));
                        TargetPath = basePath + suffix;
                    }
                    else
                    {
                        var basePath = ReadAnsiZ(bytes, start + BitConverter.ToInt32(bytes, start + 16));
                        var suffix = ReadAnsiZ(bytes, start + BitConverter.ToInt32(bytes, start + 24));
                        TargetPath = basePath + suffix;
                    }
                }
                position = start + size;
            }

            var unicode = (flags & IsUnicode) != 0;
            string relativePath = null;
            if ((flags & HasName) != 0) Description = ReadCounted(bytes, ref position, unicode);
            if ((flags & HasRelativePath) != 0) relativePath = ReadCounted(bytes, ref position, unicode);
            if ((flags & HasWorkingDir) != 0) WorkingDirectory = ReadCounted(bytes, ref position, unicode);
            if ((flags & HasArguments) != 0) Arguments = ReadCounted(bytes, ref position, unicode);
            // The icon location is read only to step past it. The relative path and any ID list
            // are not kept either, so saving a loaded shortcut writes it without them, whereas
            // WshShell keeps its IconLocation.
            if ((flags & HasIconLocation) != 0) ReadCounted(bytes, ref position, unicode);

            if (string.IsNullOrEmpty(TargetPath) && !string.IsNullOrEmpty(relativePath))
            {
                TargetPath = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(FullName) ?? string.Empty, relativePath));
            }
        }

        private static string ReadCounted(byte[] bytes, ref int position, bool unicode)
        {
            var count = BitConverter.ToUInt16(bytes, position);
            position += 2;
            var length = unicode ? count * 2 : count;
            var value = unicode ? Encoding.Unicode.GetString(bytes, position, length) : Encoding.Default.GetString(bytes, position, length);
            position += length;
            return value;
        }

        private static string ReadUnicodeZ(byte[] bytes, int position)
        {
            var end = position;
            while (end + 1 < bytes.Length && (bytes[end] != 0 || bytes[end + 1] != 0)) end += 2;
            return Encoding.Unicode.GetString(bytes, position, end - position);
        }

        private static string ReadAnsiZ(byte[] bytes, int position)
        {
            var end = position;
            while (end < bytes.Length && bytes[end] != 0) end++;
            return Encoding.Default.GetString(bytes, position, end - position);
        }
    }
}
