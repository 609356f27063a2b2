// Stand-in for Prime31's Android in-app billing plug-in (IABAndroid, IABAndroidManager): Google Play's billing
// can't be had here. This store answers unpaid: init reports billing supported, every purchase fails and a
// restore finds nothing bought. Only purchaseSucceeded, as the Java side would send it, reports a purchase,
// and only a test's own call makes it.
using System;
using UnityEngine;

public static class IABAndroid
{
	public static void init(string publicKey)
	{
		Debug.Log("IABAndroid.init");
		IABAndroidManager.billingSupported(true);
	}

	public static void purchaseProduct(string productId)
	{
		Debug.Log("IABAndroid.purchaseProduct " + productId);
		IABAndroidManager.purchaseFailed(productId);
	}

	public static void restoreTransactions()
	{
		Debug.Log("IABAndroid.restoreTransactions: nothing bought");
		IABAndroidManager.transactionsRestored();
	}
}

public static class IABAndroidManager
{
	public static event Action<bool> billingSupportedEvent;
	public static event Action<string, string> purchaseSignatureVerifiedEvent;
	public static event Action<string> purchaseSucceededEvent, purchaseCancelledEvent, purchaseRefundedEvent, purchaseFailedEvent, transactionRestoreFailedEvent;
	public static event Action transactionsRestoredEvent;

	internal static void billingSupported(bool supported)
	{
		billingSupportedEvent?.Invoke(supported);
	}

	internal static void purchaseFailed(string productId)
	{
		purchaseFailedEvent?.Invoke(productId);
	}

	internal static void transactionsRestored()
	{
		transactionsRestoredEvent?.Invoke();
	}

	/// <summary>Google Play's answer to a paid purchase, as the Java side sends it: a script's exception is printed, as Unity logs it.</summary>
	public static void purchaseSucceeded(string productId)
	{
		try
		{
			purchaseSucceededEvent?.Invoke(productId);
		}
		catch (Exception e)
		{
			Debug.Log(e);
		}
	}
}
