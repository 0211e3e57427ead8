// Plain stand-in for the Android ad plugin that DestroyBanner calls (not the plugin): there are no
// ads here; destroyBanner marks the banner as hidden and logs that it did.
using UnityEngine;

public static class MobclixAndroid
{
	public static bool bannerHidden;

	public static void destroyBanner()
	{
		bannerHidden = true;
		Debug.Log("MobclixAndroid: banner hidden");
	}
}
