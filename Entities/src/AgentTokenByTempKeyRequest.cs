/*
 * Token request carrying a TempKey, which is an empty string by default.
 */
namespace Entities
{
    [System.Diagnostics.DebuggerDisplay("TempKey={TempKey}")]
    public class AgentTokenByTempKeyRequest
    {
        public AgentTokenByTempKeyRequest()
        {
            TempKey = "";
        }

        public string TempKey { get; set; }
    }
}
