/*
 * File record with a Guid id, name, storage ids, folder, optional checksum and state flags, plus
 * binary serialization. WriteToStream and ReadFromStream must keep the same field order because
 * the format has no tags: Guid bytes, name, last-modified time, size, the two ids, folder id,
 * checksum, deleted flag, a fixed false slot, wipe key, on-cloud flag and, optionally,
 * IsEncrypted.
 */
using System;
using System.IO;

namespace Entities
{
    public class AgentFileInfo : AgentBaseFileInfo
    {
        public AgentFileInfo() 
        {
            Id = Guid.Empty;
            Name = "";
            AmazonFileId = "";
            AmazonVersion = "";
            FolderId = -1;
            CheckSumm = null;
            Deleted = false;
            WipeKey = false;
            IsReallyOnCloud = false;
            IsEncrypted = false;
        }

        /// <summary>
        /// withIsEncrypted must be true for any stream that ReadFromStream will read, since it
        /// always reads a trailing IsEncrypted byte.
        /// </summary>
        public void WriteToStream(BinaryWriter writer, bool withIsEncrypted)
        {
            // Guid.ToByteArray gives exactly 16 bytes, which matches ReadBytes(16) on the read
            // side.
            writer.Write(Id.ToByteArray());

            writer.Write(Name);

            // ToBinary keeps the DateTimeKind, so FromBinary restores it.
            writer.Write(LastModified.ToBinary());

            writer.Write(Size);

            writer.Write(AmazonFileId);

            writer.Write(AmazonVersion);

            writer.Write(FolderId);

            // Writes true when there is no checksum; otherwise a 4-byte length and the bytes
            // follow. For example, a 20-byte checksum takes 1 + 4 + 20 = 25 bytes.
            writer.Write(CheckSumm == null);
            if (CheckSumm != null)
            {
                writer.Write(CheckSumm.Length);
                writer.Write(CheckSumm);
            }

            writer.Write(Deleted);

            // The slot is still written so that the later fields keep their positions.
            writer.Write(false);  //obsoleted (is folder)

            writer.Write(WipeKey);

            writer.Write(IsReallyOnCloud);

            if (withIsEncrypted)
                writer.Write(IsEncrypted);
        }

        public void ReadFromStream(BinaryReader reader)
        {
            Id = new Guid(reader.ReadBytes(16));

            Name = reader.ReadString();

            LastModified = DateTime.FromBinary(reader.ReadInt64());

            Size = reader.ReadInt64();

            AmazonFileId = reader.ReadString();

            AmazonVersion = reader.ReadString();

            FolderId = reader.ReadInt32();

            bool isCheckSummNull = reader.ReadBoolean();
            if (!isCheckSummNull)
            {
                Int32 len = reader.ReadInt32();
                CheckSumm = reader.ReadBytes(len);
            }
            else
            {
                CheckSumm = null;
            }

            Deleted = reader.ReadBoolean();

            reader.ReadBoolean();   //obsoleted (is folder)

            WipeKey = reader.ReadBoolean();

            IsReallyOnCloud = reader.ReadBoolean();

            IsEncrypted = reader.ReadBoolean();
        }

        public Guid Id { get; set; }

        public string Name { get; set; }

        public string AmazonFileId { get; set; }

        public string AmazonVersion { get; set; }

        public int FolderId { get; set; }

        public byte[] CheckSumm { get; set; }

        public bool Deleted { get; set;  }

        public bool WipeKey { get; set; }

        public bool IsReallyOnCloud { get; set; }

        public bool IsEncrypted { get; set; }
    }
}
