/*
 * Pairs a file source type with a folder name; the defaults are EFileSourceType.DropBox and an
 * empty name.
 */
namespace Entities
{
    [System.Diagnostics.DebuggerDisplay("FileSourceType={FileSourceType}, FolderName={FolderName}")]
    public class FileSourceFolderDeviceInfo
    {
        public FileSourceFolderDeviceInfo()
        {
            FileSourceType = EFileSourceType.DropBox;
            FolderName = "";
        }

        public EFileSourceType FileSourceType { get; set; }

        public string FolderName { get; set; }
    }
}
