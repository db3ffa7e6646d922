// Stand-in for a purchase the app store has recorded for this user.
namespace Billing
{
    public class BillingPurchase
    {
        public string ProductId { get; set; }
    }
}
