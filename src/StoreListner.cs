/*
 * Turns Android in-app billing events into unlocked content while this object is enabled. A
 * successful purchase goes to UnlockObjects, which matches the product ID and sets the matching
 * flags on GameIDs.Instance. It then hides the lock objects of every unlocked category, shows an
 * alert through DialogScript and sends a store analytics event. The other billing events only log.
 */
using UnityEngine;

public class StoreListner : MonoBehaviour {

	/// <summary>
	/// Lock objects for each category, assigned in the Inspector; each array and its entries must
	/// be set, because DisableLocks iterates them with no null checks.
	/// </summary>
	public GameObject [] sticksLocks;
	public GameObject [] wrappersLocks;
	public GameObject [] adonsLocks;
	public GameObject [] backgroundsLocks;

	/*
	 * @Method : DisableLocks
	 * @purpose : Disabling all the locks once the packs are unlocked
	 */
	void DisableLocks(){
		// Checks every category flag, not only the one just bought, so each call also hides locks
		// for packs that were unlocked earlier.
		if(GameIDs.Instance.Sticks)
			foreach(GameObject go in sticksLocks)
				go.SetActive(false);

		if(GameIDs.Instance.Wrappers)
			foreach(GameObject go in wrappersLocks)
				go.SetActive(false);
				
		if(GameIDs.Instance.Addons)
			foreach(GameObject go in adonsLocks)
				go.SetActive(false);

		if(GameIDs.Instance.Backgrounds)
			foreach(GameObject go in backgroundsLocks)
				go.SetActive(false);		
	}

	/*
	 * @Method : UnlockObjects
	 * @purpose : Enables/Disables the locks once the In-app purchase is successfull
	 * 				based on the product id
	 */
	void UnlockObjects(string transaction){
		Debug.Log("Product Identifier = ******* " + transaction);
		// Product IDs must match exactly, since string Equals is ordinal and case-sensitive; an
		// unknown ID falls through every branch and changes nothing.
		if(transaction.Equals("com.iconic.cotton.candy.maker.all")){
			// Buying everything also sets all four category flags besides All, so DisableLocks
			// then hides every lock array.
			GameIDs.Instance.All = true;
			GameIDs.Instance.Sticks = true;
			GameIDs.Instance.Wrappers = true;
			GameIDs.Instance.Backgrounds = true;
			GameIDs.Instance.Addons = true;
			// The flags are set before this call because DisableLocks reads them back from
			// GameIDs.Instance.
			DisableLocks();
			DialogScript.Instance.AlertView("Purchase Successfull");
			GA.Instance.GAEventStore("UnlockEverything");
		}
		else if(transaction.Equals("com.iconic.cotton.candy.maker.sticks")){
			GameIDs.Instance.Sticks = true;
			DisableLocks();	
			DialogScript.Instance.AlertView("Sticks Purchase Successfull");
			GA.Instance.GAEventStore("SticksUnlock");
		}
		else if(transaction.Equals("com.iconic.cotton.candy.maker.wrappers")){
			GameIDs.Instance.Wrappers = true;
			DisableLocks();	
			DialogScript.Instance.AlertView("Wrappers Purchase Successfull");
			GA.Instance.GAEventStore("WrappersUnlock");
		}
		else if(transaction.Equals("com.iconic.cotton.candy.maker.backgrounds")){
			GameIDs.Instance.Backgrounds = true;
			DisableLocks();	
			DialogScript.Instance.AlertView("Backgrounds Purchase Successfull");
			GA.Instance.GAEventStore("BackgroundsUnlock");
		}
		else if(transaction.Equals("com.iconic.cotton.candy.maker.addons")){
			GameIDs.Instance.Addons = true;
			DisableLocks();	
			DialogScript.Instance.AlertView("Addons Purchase Successfull");	
			GA.Instance.GAEventStore("AddonsUnlock");
		}

	}

	
	/// <summary>
	/// Handlers are attached only while this object is active, so a purchase that completes while
	/// it is disabled never reaches UnlockObjects.
	/// </summary>
	void OnEnable(){
		// Listen to all store events
		IABAndroidManager.billingSupportedEvent += billingSupportedEvent;
		IABAndroidManager.purchaseSignatureVerifiedEvent += purchaseSignatureVerifiedEvent;
		IABAndroidManager.purchaseSucceededEvent += purchaseSucceededEvent;
		IABAndroidManager.purchaseCancelledEvent += purchaseCancelledEvent;
		IABAndroidManager.purchaseRefundedEvent += purchaseRefundedEvent;
		IABAndroidManager.purchaseFailedEvent += purchaseFailedEvent;
		IABAndroidManager.transactionsRestoredEvent += transactionsRestoredEvent;
		IABAndroidManager.transactionRestoreFailedEvent += transactionRestoreFailedEvent;
	}


	/// <summary>
	/// Each removal mirrors a subscription in OnEnable; keep the two lists in step so no handler
	/// stays on the static events.
	/// </summary>
	void OnDisable(){
		// Remove all event handlers
		IABAndroidManager.billingSupportedEvent -= billingSupportedEvent;
		IABAndroidManager.purchaseSignatureVerifiedEvent -= purchaseSignatureVerifiedEvent;
		IABAndroidManager.purchaseSucceededEvent -= purchaseSucceededEvent;
		IABAndroidManager.purchaseCancelledEvent -= purchaseCancelledEvent;
		IABAndroidManager.purchaseRefundedEvent -= purchaseRefundedEvent;
		IABAndroidManager.purchaseFailedEvent -= purchaseFailedEvent;
		IABAndroidManager.transactionsRestoredEvent -= transactionsRestoredEvent;
		IABAndroidManager.transactionRestoreFailedEvent -= transactionRestoreFailedEvent;
	}


	void billingSupportedEvent( bool isSupported ){
		Debug.Log( "billingSupportedEvent: " + isSupported );
	}


	void purchaseSignatureVerifiedEvent( string signedData, string signature ){
		Debug.Log( "purchaseSignatureVerifiedEvent. signedData: " + signedData + ", signature: " + signature );
	}


	/// <summary>
	/// This is the only event that grants content: the reported product ID goes straight to
	/// UnlockObjects.
	/// </summary>
	void purchaseSucceededEvent( string productId )	{
		Debug.Log( "purchaseSucceededEvent: " + productId );
		UnlockObjects(productId);
	}


	void purchaseCancelledEvent( string productId ){
		Debug.Log( "purchaseCancelledEvent: " + productId );
	}


	void purchaseRefundedEvent( string productId ){
		Debug.Log( "purchaseRefundedEvent: " + productId );
	}


	void purchaseFailedEvent( string productId ){
		Debug.Log( "purchaseFailedEvent: " + productId );
	}


	/// <summary>
	/// A finished restore only shows an alert; no GameIDs flags are set and no locks are hidden
	/// here.
	/// </summary>
	void transactionsRestoredEvent()	{
		Debug.Log( "transactionsRestoredEvent" );
		DialogScript.Instance.AlertView("Restore Purchase Successfull");
	}


	void transactionRestoreFailedEvent( string error ){
		Debug.Log( "transactionRestoreFailedEvent: " + error );
	}



}
