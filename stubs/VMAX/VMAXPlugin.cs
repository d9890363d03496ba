/*
 * Stand-in for the VMAX ad SDK's Unity plugin, reaching no ad network: caching makes an
 * interstitial ready, and showing one logs it and uses it up.
 */
using UnityEngine;

public class VMAXPlugin
{
	readonly string adSpotId;
	string callbackHandlerName;
	bool ready;

	public VMAXPlugin(string adSpotId, int adType, bool testMode)
	{
		this.adSpotId = adSpotId;
	}

	public void setCallbackHandlerName(string name) { callbackHandlerName = name; }

	public void cacheAd() { ready = true; }

	public void showAd()
	{
		if (ready)
			Debug.Log("VMAX interstitial " + adSpotId + " shown (callbacks to " + callbackHandlerName + ")");
		else
			Debug.Log("VMAX interstitial " + adSpotId + " not ready");
		ready = false;
	}
}
