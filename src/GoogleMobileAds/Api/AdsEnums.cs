/*
 * Declares two small enums: banner placement at top or bottom, and gender.
 */
namespace GoogleMobileAds.Api
{
        public enum AdPosition
        {
                Top,
                Bottom
        }

    public enum Gender
    {
        Unknown,
        Male,
        Female
    }
}
