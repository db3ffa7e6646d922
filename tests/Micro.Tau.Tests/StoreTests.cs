/*
 * Checks that the store lists both products with prices, and that after a recorded purchase a
 * fresh start shows that product as Unlocked.
 */
using Billing;
using Host;
using Micro.Tau.IAP;
using Xunit;

namespace Micro.Tau.Tests
{
    public class StoreTests : AppTest
    {
        [Fact]
        public void BothProductsAreAvailableUntilOneIsBought()
        {
            Start();
            Screen.Tap("Store");
            WaitUntil(() => Screen.Rows().Count == 2);
            Assert.Equal(new[] { "RemoveAds | $0.99", "Unlimited | $2.99" }, Screen.Rows());

            // The purchase is recorded before restarting so the new app instance reads it when the
            // store loads.
            BillingService.RecordPurchase(IAPConstants.UnlimitedConversion);
            Start();
            Screen.Tap("Store");

            WaitUntil(() => Screen.Rows().SequenceEqual(new[] { "RemoveAds | $0.99", "Unlimited | Unlocked" }));
        }
    }
}
