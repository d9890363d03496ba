/*
 * Stand-in for the Google Mobile Ads types that the vendored ad interfaces name; nothing uses them.
 */
namespace GoogleMobileAds.Api
{
	public class AdSize
	{
	}

	public class AdRequest
	{
	}
}
