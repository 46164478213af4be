using UnityEngine;

public class Store : MonoBehaviour {

	private static Store instance;
	public static Store Instance {
		get {
			if (instance == null) {
				instance = new Store();
			}
			return instance;
		}
	}

	/// <summary>
	/// Billing is initialised here, and RequestPackage and restorePurchases rely on this having run
	/// first.
	/// </summary>
	void Start () {
		IABAndroid.init(GameIDs.ANDROID_INAPP_PURCHASE_KEY);
	}

		/*
		 * @Method : RequestPackage
		 * @purpose : Purchase a particular product using in-app purchase
		 */
		public void RequestPackage(string id){
			IABAndroid.purchaseProduct(id);
		}

		/*
		 * @Method : buyEverything
		 * @purpose : Opens the pre-defined In-app Purchase where we can Unlock everything
		 */
		public void buyEverything(){
			// These product IDs must match the ones StoreListner.UnlockObjects compares against
			// exactly, or a completed purchase unlocks nothing.
			this.RequestPackage("com.iconic.cotton.candy.maker.all");
		}

		/*
		 * @Method : buySticks
		 * @purpose : Opens and requests the pre-defined In-app Purchase where we can buy stick packs
		 */
		public void buySticks(){
			this.RequestPackage("com.iconic.cotton.candy.maker.sticks");
		}

		/*
		 * @Method : buyWrappers
		 * @purpose : Opens and requests the pre-defined In-app Purchase where we can buy wrapper packs
		 */
		public void buyWrappers(){
		this.RequestPackage("com.iconic.cotton.candy.maker.wrappers");
		}

		/*
		 * @Method : buyAdons
		 * @purpose : Opens and requests the pre-defined In-app Purchase where we can buy adon packs
		 */
		public void buyAdons(){
		this.RequestPackage("com.iconic.cotton.candy.maker.addons");
		}

		/*
		 * @Method : buyBackgrounds
		 * @purpose : Opens and requests the pre-defined In-app Purchase where we can buy background packs
		 */
		public void buyBackgrounds(){
		this.RequestPackage("com.iconic.cotton.candy.maker.backgrounds");
		}

		/*
		 * @Method : restorePurchases
		 * @purpose : Restores the In-app Purchases purchased by the user
		 */
		public void restorePurchases(){
			// The outcome arrives through the billing manager's restore events, which StoreListner
			// handles.
			IABAndroid.restoreTransactions();
		}

	}
