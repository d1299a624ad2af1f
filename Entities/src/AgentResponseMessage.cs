/*
 * Generic result with a success flag and an error text.
 */
namespace Entities
{
    public class AgentResponseMessage
    {
        public bool Success { get; set; }

        public string Error { get; set; }
    }
}
