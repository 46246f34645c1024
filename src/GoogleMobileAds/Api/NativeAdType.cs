/*
 * Lists native ad kinds; CustomTemplate, value 0, is its only member.
 */
namespace GoogleMobileAds.Api
{
    public enum NativeAdType
    {
        CustomTemplate = 0,
    }
}
