using Soomla.Store;
using UnityEngine;
public class Storeitems : IStoreAssets
{



	//List inApp item Ids.......
	//Remove Ads
	public const string removeAdsID= "remove_ads";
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
			"remove_ads",
			new PurchaseWithMarket (
				"remove_ads",
				0.99)
		);


	public static VirtualGood Pack1 =

		new LifetimeVG (
			"Car1",
			"Do you want to purchase",
			"car_unlock_1",
			new PurchaseWithMarket (
				"car_unlock_1",
				0.99)
		);

	public static VirtualGood Pack2 =

		new LifetimeVG (
			"Car2",
			"Do you want to purchase",
			"car_unlock_2",
			new PurchaseWithMarket (
				"car_unlock_2",
				0.99)
		);

	public static VirtualGood Pack3 =

		new LifetimeVG (
			"Car3",
			"Do you want to purchase",
			"car_unlock_3",
			new PurchaseWithMarket (
				"car_unlock_3",
				0.99)
		);
	public static VirtualGood Pack4 =

		new LifetimeVG (
			"Car4",
			"Do you want to purchase",
			"car_unlock_4",
			new PurchaseWithMarket (
				"car_unlock_4",
				0.99)
		);


	public static VirtualGood Pack5 =

		new LifetimeVG (
			"Car5",
			"Do you want to purchase",
			"car_unlock_5",
			new PurchaseWithMarket (
				"car_unlock_5",
				0.99)
		);
	public static VirtualGood Pack6 =

		new LifetimeVG (
			"Car6",
			"Do you want to purchase",
			"car_unlock_6",
			new PurchaseWithMarket (
				"car_unlock_6",
				0.99)
		);
	public static VirtualGood Pack7 =

		new LifetimeVG (
			"Car7",
			"Do you want to purchase",
			"car_unlock_7",
			new PurchaseWithMarket (
				"car_unlock_7",
				0.99)
		);
	public static VirtualGood Pack8 =

		new LifetimeVG (
			"Car8",
			"Do you want to purchase",
			"car_unlock_8",
			new PurchaseWithMarket (
				"car_unlock_8",
				0.99)
		);
	public static VirtualGood Pack9 =

		new LifetimeVG (
			"Car9",
			"Do you want to purchase",
			"car_unlock_9",
			new PurchaseWithMarket (
				"car_unlock_9",
				0.99)
		);
	public int  GetVersion (){
		return 0;
	}
	public VirtualCurrency[] GetCurrencies () {
		
		return new VirtualCurrency[] {
		
		};

	}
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
