/*
 * Folder record with an id, an optional root id and a name. It is serialized as a null flag, then
 * the root id when present, then the name. Id is not written, and ReadFromStream leaves it
 * unchanged.
 */
using System.IO;

namespace Entities
{
    public class AgentFolderInfo
    {
        public AgentFolderInfo()
        {
            Id = -1;
            RootId = null;
            Name = "";
        }

        public void WriteToStream(BinaryWriter writer)
        {
            writer.Write(!RootId.HasValue);
            if (RootId.HasValue)
            {
                writer.Write(RootId.Value);
            }

            writer.Write(Name);
        }

        public void ReadFromStream(BinaryReader reader)
        {
            bool isRootIdNull = reader.ReadBoolean();
            if (isRootIdNull)
            {
                RootId = null;
            }
            else
            {
                RootId = reader.ReadInt32();
            }
            Name = reader.ReadString();
        }

        public int Id { get; set; }

        public int? RootId { get; set; }

        public string Name { get; set; }
    }
}
