using System;
using System.IO;
using System.Text;

namespace AFIsEncrypted.Tests
{
    /// <summary>
    /// Writes the version-3 footer as README describes it, and makes folders for the tests.
    /// </summary>
    static class TestFiles
    {
        public static byte[] Encrypted(byte[] content, int realVersion, int tenantId, byte[] hash, params int[] filterIds)
        {
            var body = new MemoryStream();
            var writer = new BinaryWriter(body);
            writer.Write(realVersion);
            writer.Write(tenantId);
            writer.Write(hash.Length);
            writer.Write(hash);
            writer.Write(filterIds.Length);
            foreach (int id in filterIds)
                writer.Write(id);
            return WithTrailer(content, body.ToArray(), (int)body.Length);
        }

        /// <summary>
        /// Content, body and the 16-byte trailer, whose length field may lie about the body.
        /// </summary>
        public static byte[] WithTrailer(byte[] content, byte[] body, int bodyLength)
        {
            var file = new MemoryStream();
            var writer = new BinaryWriter(file);
            writer.Write(content);
            writer.Write(body);
            writer.Write(bodyLength);
            writer.Write(3);
            writer.Write(Encoding.ASCII.GetBytes("AFFOOTER"));
            return file.ToArray();
        }

        public static string NewFolder()
        {
            string path = Path.Combine(Path.GetTempPath(), "afisencrypted-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }
    }
}
