/*
 * Implementers receive each custom in-app purchase to process through one method.
 */
namespace GoogleMobileAds.Api
{
    public interface ICustomInAppPurchaseProcessor
    {
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
