// Stand-in for the Android billing plug-in (IABAndroid, IABAndroidManager): billing is not rebuilt. It answers
// every purchase unpaid; only a test's own call adds to `approved`, and then purchase and restore answer paid.
using System;
using System.Collections.Generic;

public class IABAndroid {

	public static readonly Asked asked = new Asked ("IABAndroid");

	// Filled only by a test's own call.
	public static readonly List<string> approved = new List<string> ();

	public static void init (string publicKey) {
		asked.Log ("init(" + publicKey + ")");
	}

	public static void purchaseProduct (string productId) {
		asked.Log ("purchaseProduct(" + productId + ")");
		IABAndroidManager.Answer (productId);
	}

	public static void restoreTransactions () {
		asked.Log ("restoreTransactions()");
		IABAndroidManager.Restore ();
	}
}

#pragma warning disable 67

public class IABAndroidManager {

	public static event Action<bool> billingSupportedEvent;
	public static event Action<string, string> purchaseSignatureVerifiedEvent;
	public static event Action<string> purchaseSucceededEvent;
	public static event Action<string> purchaseCancelledEvent;
	public static event Action<string> purchaseRefundedEvent;
	public static event Action<string> purchaseFailedEvent;
	public static event Action transactionsRestoredEvent;
	public static event Action<string> transactionRestoreFailedEvent;

	internal static void Answer (string productId) {
		Action<string> answer = IABAndroid.approved.Contains (productId) ? purchaseSucceededEvent : purchaseFailedEvent;
		if (answer != null)
			answer (productId);
	}

	internal static void Restore () {
		foreach (string productId in IABAndroid.approved)
			Answer (productId);
		if (transactionsRestoredEvent != null)
			transactionsRestoredEvent ();
	}
}
