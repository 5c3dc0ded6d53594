// Stand-in for Plugin.InAppBilling: a store that answers unpaid. Billing is supported, connecting succeeds, it
// has no product info and no purchases, and a purchase comes back as not purchased (null). Only a test's own call
// to Sell or Own makes it sell or own a product, and only a test turns billing support off.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Plugin.InAppBilling.Abstractions;

namespace Plugin.InAppBilling
{
    public static class CrossInAppBilling
    {
        public static bool IsSupported { get; set; } = true;
        public static InAppBillingImplementation Current { get; } = new InAppBillingImplementation();
    }

    public class InAppBillingImplementation
    {
        readonly Dictionary<string, string> forSale = new();
        readonly HashSet<string> owned = new();

        // For the tests only: put a product on sale at a price, or own it already.
        public void Sell(string productId, string localizedPrice) => forSale[productId] = localizedPrice;
        public void Own(string productId) => owned.Add(productId);

        internal void Reset()
        {
            CrossInAppBilling.IsSupported = true;
            forSale.Clear();
            owned.Clear();
        }

        public Task<bool> ConnectAsync() => Task.FromResult(true);

        public Task DisconnectAsync() => Task.CompletedTask;

        public Task<IEnumerable<InAppBillingProduct>> GetProductInfoAsync(ItemType itemType, params string[] productIds) =>
            Task.FromResult(productIds.Where(forSale.ContainsKey)
                .Select(id => new InAppBillingProduct { ProductId = id, LocalizedPrice = forSale[id] }).ToList().AsEnumerable());

        public Task<InAppBillingPurchase> PurchaseAsync(string productId, ItemType itemType, string payload)
        {
            if (!forSale.ContainsKey(productId))
                return Task.FromResult<InAppBillingPurchase>(null);
            owned.Add(productId);
            return Task.FromResult(new InAppBillingPurchase { ProductId = productId, State = PurchaseState.Purchased });
        }

        public Task<IEnumerable<InAppBillingPurchase>> GetPurchasesAsync(ItemType itemType) =>
            Task.FromResult(owned.Select(id => new InAppBillingPurchase { ProductId = id, State = PurchaseState.Purchased }).ToList().AsEnumerable());
    }
}

namespace Plugin.InAppBilling.Abstractions
{
    public enum ItemType { InAppPurchase }

    public enum PurchaseState { Purchased }

    public enum PurchaseError { AppStoreUnavailable, BillingUnavailable, PaymentInvalid, PaymentNotAllowed, ProductRequestFailed, GeneralError }

    public class InAppBillingPurchaseException : System.Exception
    {
        public PurchaseError PurchaseError { get; }

        public InAppBillingPurchaseException(PurchaseError error) => PurchaseError = error;
    }

    public class InAppBillingProduct
    {
        public string ProductId { get; set; }
        public string LocalizedPrice { get; set; }
    }

    public class InAppBillingPurchase
    {
        public string ProductId { get; set; }
        public PurchaseState State { get; set; }
    }
}
