/*
 * Implementers supply an Android public key, check a SKU, and handle completed purchase results.
 */
namespace GoogleMobileAds.Api
{
    public interface IDefaultInAppPurchaseProcessor
    {
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        string AndroidPublicKey { get; }

        bool IsValidPurchase(string sku);
    }
}
