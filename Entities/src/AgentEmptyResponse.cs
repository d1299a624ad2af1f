namespace Entities
{
    /// <summary>
    /// Do not delete: duplicate wcf serializer can throw excpetion for single message type
    /// </summary>
    public class AgentEmptyResponse
    {
        /// <summary>
        /// Must stay, even though it has no members.
        /// </summary>
        public AgentEmptyResponse()
        { 
           
        }
    }
}
