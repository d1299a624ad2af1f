/*
 * Base file record holding the last-modified time and byte size, which start as DateTime.MinValue
 * and zero.
 */
using System;

namespace Entities
{
    public class AgentBaseFileInfo
    {
        public AgentBaseFileInfo()
        {
            LastModified = new DateTime();
            Size = 0;
        }

        public DateTime LastModified { get; set; }

        public Int64 Size { get; set; }
    }
}
