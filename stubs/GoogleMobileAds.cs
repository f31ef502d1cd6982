// Stand-in for the ad plug-in's types that its client interfaces name; no member is called.
namespace GoogleMobileAds.Api
{
	public class AdRequest {}

	public class AdSize {}
}
