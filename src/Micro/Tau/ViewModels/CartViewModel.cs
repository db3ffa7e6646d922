/*
 * Builds two lists for a purchase screen from the in-app purchase helper: products already bought
 * and products still offered for sale. LoadProducts awaits IAPHelper.EnsureDataLoaded before
 * reading any purchase data. It then replaces the contents of each collection in a single call, so
 * bound views receive one reset per list. IsBusy is set true while loading and cleared after both
 * lists are filled.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Micro.Tau.IAP;
using Micro.Tau.Models;

using MvvmHelpers;

namespace Micro.Tau.ViewModels
{
    public class CartViewModel: BaseNavigationViewModel
    {
        public ObservableRangeCollection<ConversionModel> AvailableProducts { get; set; }
        public ObservableRangeCollection<ConversionModel> PurchasedProducts { get; set; }

        public CartViewModel()
        {
            AvailableProducts = new ObservableRangeCollection<ConversionModel>();
            PurchasedProducts = new ObservableRangeCollection<ConversionModel>();
        }

        public async Task LoadProducts()
        {
            IsBusy = true;

            await IAPHelper.EnsureDataLoaded();

            // Collected once so that each offered product can be checked against what was already
            // bought.
            var purchasedIds = IAPHelper.PurchasedProducts.Select(p => p.ProductId).ToList();

            // Only the two known product ids are mapped, and any other purchased id is dropped.
            // Because of that filter, an id that is not UnlimitedConversion can only be RemoveAds
            // here.
            var items = IAPHelper.PurchasedProducts.Where(p => p.ProductId == IAPConstants.UnlimitedConversion || p.ProductId == IAPConstants.RemoveAds).Select(p => new ConversionModel
            {
                Type = p.ProductId == IAPConstants.UnlimitedConversion ? ConversionType.Unlimited : ConversionType.RemoveAds,
                Status = ConversionStatus.Unlocked
            }).ToList();

            PurchasedProducts.ReplaceRange(items);

            var availableProducts = new List<ConversionModel>();

            // Example: if only RemoveAds was bought, this branch is skipped and the only offer
            // listed is unlimited conversion, shown with its localized price.
            if (!purchasedIds.Contains(IAPConstants.RemoveAds))
            {
                var removeAds = new ConversionModel
                {
                    Type = ConversionType.RemoveAds,
                    Price = IAPHelper.RemoveAds.LocalizedPrice,
                    Status = ConversionStatus.Locked
                };

                availableProducts.Add(removeAds);
            }

            if (!purchasedIds.Contains(IAPConstants.UnlimitedConversion))
            {
                var unlimitedConversion = new ConversionModel
                {
                    Type = ConversionType.Unlimited,
                    Price = IAPHelper.UnlimitedConversion.LocalizedPrice,
                    Status = ConversionStatus.Locked
                };

                availableProducts.Add(unlimitedConversion);
            }

            AvailableProducts.ReplaceRange(availableProducts);

            IsBusy = false;
        }
    }
}
