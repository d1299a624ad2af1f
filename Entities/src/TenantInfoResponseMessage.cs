/*
 * Tenant id, name and encryption key string; there is no constructor, so the strings start null.
 */
using System;

namespace Entities
{
    [System.Diagnostics.DebuggerDisplay("TenantId={TenantId}, TenantName={TenantName}")]
    public class TenantInfoResponseMessage
    {
        public Int32 TenantId { get; set; }

        public string TenantName { get; set; }

        public string EncryptionKey { get; set; }
    }
}
