/*
 * Four outcomes a purchase can record, starting at Failure as zero.
 */
namespace GoogleMobileAds.Api
{
    public enum PurchaseResolutionType
    {
        Failure,
        Success,
        Cancelled,
        InvalidProduct
    }
}
