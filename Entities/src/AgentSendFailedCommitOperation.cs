/*
 * Declares AgentSendFailedCommitOperation, an enum whose sole member is StoreFiles.
 */
namespace Entities
{
    public enum AgentSendFailedCommitOperation
    {
        StoreFiles
    }
}
