/*
 * Three gender values, with Unknown first at zero, then Male and Female.
 */
namespace GoogleMobileAds.Api
{
    public enum Gender
    {
        Unknown,
        Male,
        Female
    }
}
