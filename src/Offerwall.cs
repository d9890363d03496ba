/*
 * Wraps a native Android offerwall plugin object that is created with the given wallet element
 * name.
 */
using UnityEngine;

public class Offerwall: MonoBehaviour {

	AndroidJavaObject aObj;

	public Offerwall(string walletElementName)
	{
		aObj = new AndroidJavaObject  ("com.vmax.unity.plugin.android.OfferwallPlugin", walletElementName);
	}

}
