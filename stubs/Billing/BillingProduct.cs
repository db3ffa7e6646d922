// Stand-in for a product in the app store's catalogue: its id and its price as the store shows it.
namespace Billing
{
    public class BillingProduct
    {
        public string ProductId { get; set; }
        public string LocalizedPrice { get; set; }
    }
}
