using System.Collections.Generic;

namespace Entities.Encryption
{
    /// <summary>
    /// What an encrypted file's footer tells about it.
    /// </summary>
    public interface IEncryptionFooter
    {
        int RealVersion { get; }

        int TenantId { get; }

        byte[] ContentHash { get; }

        List<int> FilterIds { get; }
    }
}
