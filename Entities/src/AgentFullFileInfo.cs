/*
 * Fuller file record from a device: name parts, creation time, storage ids, authors, a checksum
 * and an alternate checksum, an on-cloud flag, device id, pending count and encryption flag.
 * Unlike in AgentFileInfo, IsReallyOnCloud is nullable and starts null, and both checksums start
 * null.
 */
using System;
using System.Collections.Generic;

namespace Entities
{
    public class AgentFullFileInfo : AgentBaseFileInfo
    {
        public AgentFullFileInfo()
        {
            FileNameParts = null;
            Created = new DateTime();
            AmazonFileId = "";
            AmazonVersion = "";
            Authors = "";
            CheckSumm = null;
			AlterCheckSumm = null;
			IsReallyOnCloud = null; 
            DeviceId = -1;
            PendingCount = 0;
            IsEncrypted = false;
        }

        public List<string> FileNameParts { get; set; }

        public DateTime Created { get; set; }

        public string AmazonFileId { get; set; }

        public string AmazonVersion { get; set; }

        public string Authors { get; set; }

        public byte[] CheckSumm { get; set; }

        public byte[] AlterCheckSumm { get; set; }

        public bool? IsReallyOnCloud { get; set; }

        public Int32 DeviceId { get; set; }

        public int PendingCount { get; set; }

        public bool IsEncrypted { get; set; }
    }
}
