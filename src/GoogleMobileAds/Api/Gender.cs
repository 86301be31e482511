/*
 * Three gender values, with Unknown first and so the default.
 */
using GoogleMobileAds;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    public enum Gender
    {
        Unknown,
        Male,
        Female,
    }
}
