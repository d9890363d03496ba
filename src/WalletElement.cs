/*
 * Wraps an Android Java plugin object for a virtual-currency wallet. The constructor creates that
 * object from the element name, and every method forwards a call by the same name with the same
 * arguments. It relies on AndroidJavaObject, so it works only on Android.
 */
using UnityEngine;
using UnityEngine.UI;

public class WalletElement : MonoBehaviour 
{
	AndroidJavaObject aObj;
	string walletElement;

	/// <summary>
	/// Creates the Java-side instance, passing the element name to it; every later call goes to
	/// that instance.
	/// </summary>
	public WalletElement(string walletElement)
	{
		aObj = new AndroidJavaObject("com.vmax.unity.plugin.android.WalletElementPlugin",walletElement);
		this.walletElement = walletElement;
	}

	public void setWalletListener()
	{
		aObj.Call("setWalletListener");
	}

	public void setCallbackHandlerName(string callbackHandlerName)
	{
		aObj.Call("setCallbackHandlerName",callbackHandlerName);
	}

	public void getTotalVirtualCurrency()
	{
		aObj.Call("getTotalVirtualCurrency");
	}

	public void awardVirtualCurrency(string currency)
	{
		aObj.Call("awardVirtualCurrency",currency);
	}

	public void spendVirtualCurrency(string currency)
	{
		aObj.Call("spendVirtualCurrency", currency);
	}

	public void setCurrencyIcon(string drawableIconName)
	{
		aObj.Call("setCurrencyIcon",drawableIconName);
	}
}
