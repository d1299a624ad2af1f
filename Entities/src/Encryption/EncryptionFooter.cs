/*
 * Holds decoded footer fields behind IEncryptionFooter. The properties are settable so a reader
 * can fill them in one at a time.
 */
using System;
using System.Collections.Generic;

namespace Entities.Encryption
{
    /// <summary>
    /// Footer as read by Utils.LoadVer3Footer.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("RealVersion={RealVersion}, TenantId={TenantId}")]
    public class EncryptionFooter : IEncryptionFooter
    {
        public EncryptionFooter()
        {
            RealVersion = 0;
            TenantId = 0;
            ContentHash = new byte[0];
            // The list starts empty so a reader can Add filter ids straight away.
            FilterIds = new List<int>();
        }

        public Int32 RealVersion { get; set; }

        public Int32 TenantId { get; set; }

        public byte[] ContentHash { get; set; }

        public List<int> FilterIds { get; set; }
    }
}
