/*
 * Token request carrying an AgentKey, which is an empty string by default.
 */
namespace Entities
{
    [System.Diagnostics.DebuggerDisplay("AgentKey={AgentKey}")]
    public class AgentTokenByKeyRequest
    {
        public AgentTokenByKeyRequest()
        {
            AgentKey = "";
        }

        public string AgentKey { get; set; }
    }
}
