/*
 * Device request listing folder names per file source type; the list starts null rather than
 * empty.
 */
using System.Collections.Generic;

namespace Entities
{
    public class AgentUpdateSourceTypesFoldersRequest : AgentDeviceRequest
    {
        public AgentUpdateSourceTypesFoldersRequest()
        {
            FileSourceFolders = null;
        }


        public List<FileSourceFolderDeviceInfo> FileSourceFolders { get; set; }
    }
}
