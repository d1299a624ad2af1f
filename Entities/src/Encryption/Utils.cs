using System;
using System.IO;
using System.Text;

namespace Entities.Encryption
{
    public static class Utils
    {
        /// <summary>
        /// The last bytes of an encrypted file: body length (Int32), footer version (Int32) and
        /// the 8 ASCII bytes "AFFOOTER".
        /// </summary>
        private const int TrailerSize = 16;

        private const string Signature = "AFFOOTER";

        /// <summary>
        /// Reads the version-3 footer at the end of the stream. The body before the trailer holds
        /// RealVersion, TenantId, the hash length and bytes, then the filter count and ids, all
        /// little-endian Int32. Returns null when the stream has no such trailer; throws when the
        /// trailer is there but its body cannot be read.
        /// </summary>
        public static IEncryptionFooter LoadVer3Footer(Stream stream)
        {
            if (stream.Length < TrailerSize)
                return null;

            // The stream belongs to the caller, so the reader leaves it open.
            BinaryReader reader = new BinaryReader(stream, Encoding.ASCII, true);
            stream.Seek(-TrailerSize, SeekOrigin.End);
            Int32 bodyLength = reader.ReadInt32();
            Int32 version = reader.ReadInt32();
            if (version != 3 || Encoding.ASCII.GetString(reader.ReadBytes(Signature.Length)) != Signature)
                return null;

            // Seeking before the start or reading a negative length throws, and a body that is
            // shorter than its fields ends in EndOfStreamException.
            stream.Seek(-TrailerSize - bodyLength, SeekOrigin.End);
            BinaryReader body = new BinaryReader(new MemoryStream(reader.ReadBytes(bodyLength)));

            EncryptionFooter footer = new EncryptionFooter();
            footer.RealVersion = body.ReadInt32();
            footer.TenantId = body.ReadInt32();
            Int32 hashLength = body.ReadInt32();
            footer.ContentHash = body.ReadBytes(hashLength);
            if (footer.ContentHash.Length != hashLength)
                throw new EndOfStreamException("Footer hash runs past the footer body");
            Int32 filterCount = body.ReadInt32();
            for (int i = 0; i < filterCount; i++)
                footer.FilterIds.Add(body.ReadInt32());
            return footer;
        }
    }
}
