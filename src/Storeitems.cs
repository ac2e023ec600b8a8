/*
 * Defines the store catalog handed to SoomlaStore.Initialize: one remove-ads good and nine
 * car-unlock goods. Each is a lifetime good bought through the platform market at 0.99, using the
 * same string as both item id and product id. GetGoods lists all ten, while currencies, currency
 * packs and categories are empty arrays.
 */
using Soomla.Store;
using UnityEngine;
public class Storeitems : IStoreAssets
{



	//List inApp item Ids.......
	//Remove Ads
	public const string removeAdsID= "remove_ads";
	/// <summary>
	/// Initializestore matches purchase and restore events against these ids through Remove_Ads and
	/// PackN.ItemId, so each PackN leads to setCarNPurchased.
	/// </summary>
	public const string pack1_id="car_unlock_1";
	public const string pack2_id="car_unlock_2";
	public const string pack3_id="car_unlock_3";
	public const string pack4_id="car_unlock_4";
	public const string pack5_id="car_unlock_5";
	public const string pack6_id="car_unlock_6";
	public const string pack7_id="car_unlock_7";
	public const string pack8_id="car_unlock_8";
	public const string pack9_id="car_unlock_9";

	//Item Remove Ads-----------
	public static VirtualGood Remove_Ads =

		new LifetimeVG (
			"No Ads",
			"Do you want to purchase",
			removeAdsID,
			new PurchaseWithMarket (
				removeAdsID,
				0.99)
		);


	/// <summary>
	/// A LifetimeVG keeps a single purchase as an owned balance, which
	/// onRestoreTransactionsFinished reads to unlock the car again.
	/// </summary>
	public static VirtualGood Pack1 =

		new LifetimeVG (
			"Car1",
			"Do you want to purchase",
			pack1_id,
			new PurchaseWithMarket (
				pack1_id,
				0.99)
		);

	public static VirtualGood Pack2 =

		new LifetimeVG (
			"Car2",
			"Do you want to purchase",
			pack2_id,
			new PurchaseWithMarket (
				pack2_id,
				0.99)
		);

	public static VirtualGood Pack3 =

		new LifetimeVG (
			"Car3",
			"Do you want to purchase",
			pack3_id,
			new PurchaseWithMarket (
				pack3_id,
				0.99)
		);
	public static VirtualGood Pack4 =

		new LifetimeVG (
			"Car4",
			"Do you want to purchase",
			pack4_id,
			new PurchaseWithMarket (
				pack4_id,
				0.99)
		);


	public static VirtualGood Pack5 =

		new LifetimeVG (
			"Car5",
			"Do you want to purchase",
			pack5_id,
			new PurchaseWithMarket (
				pack5_id,
				0.99)
		);
	public static VirtualGood Pack6 =

		new LifetimeVG (
			"Car6",
			"Do you want to purchase",
			pack6_id,
			new PurchaseWithMarket (
				pack6_id,
				0.99)
		);
	public static VirtualGood Pack7 =

		new LifetimeVG (
			"Car7",
			"Do you want to purchase",
			pack7_id,
			new PurchaseWithMarket (
				pack7_id,
				0.99)
		);
	public static VirtualGood Pack8 =

		new LifetimeVG (
			"Car8",
			"Do you want to purchase",
			pack8_id,
			new PurchaseWithMarket (
				pack8_id,
				0.99)
		);
	public static VirtualGood Pack9 =

		new LifetimeVG (
			"Car9",
			"Do you want to purchase",
			pack9_id,
			new PurchaseWithMarket (
				pack9_id,
				0.99)
		);
	public int  GetVersion (){
		return 0;
	}
	public VirtualCurrency[] GetCurrencies () {
		
		return new VirtualCurrency[] {
		
		};

	}
	/// <summary>
	/// This list is the full set of goods Soomla receives. An item defined above but left out of it
	/// is not part of the catalog.
	/// </summary>
	public VirtualGood[] GetGoods () {
		return new System.Collections.Generic.List<VirtualGood>(){
			Remove_Ads,
			Pack1,
			Pack2,
			Pack3,
			Pack4,
			Pack5,
			Pack6,
			Pack7,
			Pack8,
			Pack9


			}.ToArray ();
	}
	public VirtualCurrencyPack[] GetCurrencyPacks () {
		return new VirtualCurrencyPack[] {

		};
	}
	public VirtualCategory[] GetCategories () {
		return new VirtualCategory[] {
		
		};
	}
}
