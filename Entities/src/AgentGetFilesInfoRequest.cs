/*
 * Device request listing the AmazonIds whose file information is wanted; the list starts empty.
 */
using System.Collections.Generic;

namespace Entities
{
    public class AgentGetFilesInfoRequest : AgentDeviceRequest
    {
        public AgentGetFilesInfoRequest()
        {
            AmazonIds = new List<string>();
        }

        public List<string> AmazonIds { get; set; }
    }
}
