/*
 * Keeps the store's two products and the user's purchases in static properties that other code
 * reads after awaiting EnsureDataLoaded.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Billing;

namespace Micro.Tau.IAP
{
    public static class IAPHelper
    {
        public static BillingProduct RemoveAds { get; private set; }
        public static BillingProduct UnlimitedConversion { get; private set; }
        /// <summary>
        /// Starts empty, so any read before the first load sees no purchases; each load swaps in a
        /// new list rather than filling this one.
        /// </summary>
        public static List<BillingPurchase> PurchasedProducts { get; private set; } = new List<BillingPurchase>();

        /// <summary>
        /// The products are fetched once; the purchases on every call, since they change.
        /// </summary>
        public static async Task EnsureDataLoaded()
        {
            // The store is asked again for both products if either is still null; FirstOrDefault
            // leaves a product null when the store's answer lacks its id, so a partial answer is
            // retried on the next call.
            if (RemoveAds == null || UnlimitedConversion == null)
            {
                var products = (await BillingService.GetProductsAsync(IAPConstants.RemoveAds, IAPConstants.UnlimitedConversion)).ToList();
                RemoveAds = products.FirstOrDefault(p => p.ProductId == IAPConstants.RemoveAds);
                UnlimitedConversion = products.FirstOrDefault(p => p.ProductId == IAPConstants.UnlimitedConversion);
            }

            PurchasedProducts = (await BillingService.GetPurchasesAsync()).ToList();
        }
    }
}
