/*
 * Wraps the Soomla store as a scene-persistent singleton. Start publishes the instance through
 * current, subscribes to store events once per process and initializes the store with the
 * Storeitems catalog. A shared storeStatus gates purchases: the purchase methods start a buy only
 * when it is Ready and then set it to Busy. The event handlers set it back to Ready on
 * initialization, success, cancel, deferral, error or restore completion. Successful or restored
 * purchases are forwarded to GlobalValues by item id.
 */
using UnityEngine;
using Soomla.Store;
using UnityEngine.UI;
using System.Collections.Generic;


public class Initializestore: MonoBehaviour
{
	/// <summary>
	/// Each instance's Start sets this. Callers such as ButtonActions dereference it, so they throw
	/// a NullReferenceException if no instance has started yet.
	/// </summary>
	public static Initializestore current;

	public static StoreStatus storeStatus ;

	/// <summary>
	/// The field is static, so it survives scene loads. It lets only the first Start in the process
	/// subscribe and initialize, which keeps handlers from being added twice when this object's
	/// scene loads again.
	/// </summary>
	private static int count = 0;


	void Start() {
		current = this;
		storeStatus = StoreStatus.NotReady;
		DontDestroyOnLoad (gameObject);
		if (count == 0) {
			count++;
			StoreEvents.OnSoomlaStoreInitialized += onSoomlaStoreInitialized;
			StoreEvents.OnRestoreTransactionsStarted += onRestoreTransactionsStarted;
			StoreEvents.OnRestoreTransactionsFinished += onRestoreTransactionsFinished;
			StoreEvents.OnMarketPurchaseCancelled += onMarketPurchaseCancelled;
			StoreEvents.OnMarketPurchaseDeferred += onMarketPurchaseDeferred;
			StoreEvents.OnUnexpectedStoreError += onMarketPurchaseError;
			// The initialized handler is attached before Initialize, so it is in place whenever
			// the store raises that event.
			SoomlaStore.Initialize (new Storeitems ());
			StoreEvents.OnMarketPurchase += onMarketPurchase;
		}
	}


	//braging functions from global
	public void restorePurchase()
	{
		SoomlaStore.RestoreTransactions ();

	}
	// Function for purchase item using StoreInventory class 
	public void RemoveAds()
	{
		// The Ready check drops any request made before initialization or while another buy or
		// restore is pending. Busy is set before BuyItem, so a second tap in the meantime is
		// ignored.
		if (storeStatus == StoreStatus.Ready)
		{
			storeStatus = StoreStatus.Busy;
			StoreInventory.BuyItem (Storeitems.Remove_Ads.ItemId);
		}
	}


	public void PurchasePack1()
	{
		if (storeStatus == StoreStatus.Ready) {

			storeStatus = StoreStatus.Busy;
			StoreInventory.BuyItem (Storeitems.Pack1.ItemId);
		}
	}

	public void PurchasePack2()
	{
		if (storeStatus == StoreStatus.Ready) {

			storeStatus = StoreStatus.Busy;
			StoreInventory.BuyItem (Storeitems.Pack2.ItemId);
		}
	}

	public void PurchasePack3()
	{
		if (storeStatus == StoreStatus.Ready) {

			storeStatus = StoreStatus.Busy;
			StoreInventory.BuyItem (Storeitems.Pack3.ItemId);
		}
	}

	public void PurchasePack4()
	{
		if (storeStatus == StoreStatus.Ready) {

			storeStatus = StoreStatus.Busy;
			StoreInventory.BuyItem (Storeitems.Pack4.ItemId);
		}
	}

	public void PurchasePack5()
	{
		if (storeStatus == StoreStatus.Ready) {

			storeStatus = StoreStatus.Busy;
			StoreInventory.BuyItem (Storeitems.Pack5.ItemId);
		}
	}

	public void PurchasePack6()
	{
		if (storeStatus == StoreStatus.Ready) {

			storeStatus = StoreStatus.Busy;
			StoreInventory.BuyItem (Storeitems.Pack6.ItemId);
		}
	}

	public void PurchasePack7()
	{
		if (storeStatus == StoreStatus.Ready) {

			storeStatus = StoreStatus.Busy;
			StoreInventory.BuyItem (Storeitems.Pack7.ItemId);
		}
	}

	public void PurchasePack8()
	{
		if (storeStatus == StoreStatus.Ready) {

			storeStatus = StoreStatus.Busy;
			StoreInventory.BuyItem (Storeitems.Pack8.ItemId);
		}
	}

	public void PurchasePack9()
	{
		if (storeStatus == StoreStatus.Ready) {

			storeStatus = StoreStatus.Busy;
			StoreInventory.BuyItem (Storeitems.Pack9.ItemId);
		}
	}


	//-----------
	public void onSoomlaStoreInitialized () {
		// Setting Ready here is what lets the purchase methods run after Start.
		storeStatus = StoreStatus.Ready;
		Debug.Log ("successfully initialized");
	}

	public void onRestoreTransactionsStarted () {
		storeStatus = StoreStatus.Busy;
	}

	public void onMarketPurchaseCancelled ( PurchasableVirtualItem pvi ) {
		storeStatus = StoreStatus.Ready;
	}

	public void onMarketPurchaseDeferred ( PurchasableVirtualItem pvi, string detail ) {
		storeStatus = StoreStatus.Ready;
	}

	public void onMarketPurchaseError ( int code ) {
		storeStatus = StoreStatus.Ready;
	}

	public void onMarketPurchase ( PurchasableVirtualItem pvi, string payload, Dictionary< string, string > extra ) {

		// These are independent checks on the item id: Remove_Ads maps to setAdsPurchased and
		// PackN to setCarNPurchased. An id that matches none of them still resets the status to
		// Ready below.
		if (pvi.ItemId == Storeitems.Remove_Ads.ItemId) {
			GlobalValues.setAdsPurchased ();
		}
		if (pvi.ItemId == Storeitems.Pack1.ItemId) {
			GlobalValues.setCar1Purchased ();
		}
		if (pvi.ItemId == Storeitems.Pack2.ItemId) {
			GlobalValues.setCar2Purchased ();
		}
		if (pvi.ItemId == Storeitems.Pack3.ItemId) {
			GlobalValues.setCar3Purchased ();
		}
		if (pvi.ItemId == Storeitems.Pack4.ItemId) {
			GlobalValues.setCar4Purchased ();
		}
		if (pvi.ItemId == Storeitems.Pack5.ItemId) {
			GlobalValues.setCar5Purchased ();
		}
		if (pvi.ItemId == Storeitems.Pack6.ItemId) {
			GlobalValues.setCar6Purchased ();
		}
		if (pvi.ItemId == Storeitems.Pack7.ItemId) {
			GlobalValues.setCar7Purchased ();
		}
		if (pvi.ItemId == Storeitems.Pack8.ItemId) {
			GlobalValues.setCar8Purchased ();
		}
		if (pvi.ItemId == Storeitems.Pack9.ItemId) {
			GlobalValues.setCar9Purchased ();
		}
		storeStatus = StoreStatus.Ready;

	}

	/// <summary>
	/// After a restore, any item whose balance is above 0 is marked purchased again in
	/// GlobalValues. The success flag is not consulted, so the balances are read either way.
	/// </summary>
	public void onRestoreTransactionsFinished ( bool success ) {

		int RemoveAdsbalance = StoreInventory.GetItemBalance (Storeitems.Remove_Ads.ItemId);
		if (RemoveAdsbalance > 0) {
			GlobalValues.setAdsPurchased ();
		} 
		int Pack1Balance = StoreInventory.GetItemBalance (Storeitems.Pack1.ItemId);
		if (Pack1Balance > 0) {
			GlobalValues.setCar1Purchased ();
		}
		int Pack2Balance = StoreInventory.GetItemBalance (Storeitems.Pack2.ItemId);
		if (Pack2Balance > 0) {
			GlobalValues.setCar2Purchased ();
		}
		int Pack3Balance = StoreInventory.GetItemBalance (Storeitems.Pack3.ItemId);
		if (Pack3Balance > 0) {
			GlobalValues.setCar3Purchased ();
		}
		int Pack4Balance = StoreInventory.GetItemBalance (Storeitems.Pack4.ItemId);
		if (Pack4Balance > 0) {
			GlobalValues.setCar4Purchased ();
		}
		int Pack5Balance = StoreInventory.GetItemBalance (Storeitems.Pack5.ItemId);
		if (Pack5Balance > 0) {
			GlobalValues.setCar5Purchased ();
		}
		int Pack6Balance = StoreInventory.GetItemBalance (Storeitems.Pack6.ItemId);
		if (Pack6Balance > 0) {
			GlobalValues.setCar6Purchased ();
		}
		int Pack7Balance = StoreInventory.GetItemBalance (Storeitems.Pack7.ItemId);
		if (Pack7Balance > 0) {
			GlobalValues.setCar7Purchased ();
		}
		int Pack8Balance = StoreInventory.GetItemBalance (Storeitems.Pack8.ItemId);
		if (Pack8Balance > 0) {
			GlobalValues.setCar8Purchased ();
		}
		int Pack9Balance = StoreInventory.GetItemBalance (Storeitems.Pack9.ItemId);
		if (Pack9Balance > 0) {
			GlobalValues.setCar9Purchased ();
		}
		storeStatus = StoreStatus.Ready;

	}




}
