/*
 * Callbacks for a banner ad being loaded, failing to load, shown or clicked.
 */
namespace AppodealAds.Unity.Common
{
	public interface IBannerAdListener 
	{
		
		void onBannerLoaded ();
		void onBannerFailedToLoad ();
		void onBannerShown ();
		void onBannerClicked ();
		
	}
}
