/*
 * Native ad kinds; custom template is the only one defined here.
 */
namespace GoogleMobileAds.Api
{
    public enum NativeAdType
    {
        CustomTemplate
    }
}
