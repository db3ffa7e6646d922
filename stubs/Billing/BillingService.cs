// Stand-in for the app store's billing service: it knows the app's two products with a price for
// each and answers unpaid (no purchases) unless a test's own call records a purchase.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Billing
{
    public static class BillingService
    {
        private static readonly Dictionary<string, string> _prices = new Dictionary<string, string>
        {
            ["remove_ads"] = "$0.99",
            ["unlimited_conversion"] = "$2.99"
        };

        private static readonly List<BillingPurchase> _purchases = new List<BillingPurchase>();

        public static Task<IEnumerable<BillingProduct>> GetProductsAsync(params string[] productIds) =>
            Task.FromResult<IEnumerable<BillingProduct>>(productIds.Where(_prices.ContainsKey)
                .Select(p => new BillingProduct { ProductId = p, LocalizedPrice = _prices[p] }).ToList());

        public static Task<IEnumerable<BillingPurchase>> GetPurchasesAsync() =>
            Task.FromResult<IEnumerable<BillingPurchase>>(_purchases.ToList());

        /// <summary>
        /// For tests only: records that the user has bought the product.
        /// </summary>
        public static void RecordPurchase(string productId) =>
            _purchases.Add(new BillingPurchase { ProductId = productId });
    }
}
