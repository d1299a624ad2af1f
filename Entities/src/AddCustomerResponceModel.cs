/*
 * Result of adding a customer: error and message text, two customer ids, and the installation and
 * deinstallation keys.
 */
namespace Entities
{
    public class AddCustomerResponceModel
    {
        public string error { get; set; }
        public string message { get; set; }
        public int customerId { get; set; }
        public int welravexCustomerId { get; set; }
        public string installationKey { get; set; }
        public string deinstallationKey { get; set; }
    }
}
