// A plain stand-in for the Soomla store (in-app billing), which can't be had here: only the members the game calls.
// Its market answers unpaid: every purchase is cancelled. Only a test's own call sets StoreInventory.marketPays.
using System;
using System.Collections.Generic;

namespace Soomla.Store {

	public interface IStoreAssets {
		int GetVersion ();
		VirtualCurrency[] GetCurrencies ();
		VirtualGood[] GetGoods ();
		VirtualCurrencyPack[] GetCurrencyPacks ();
		VirtualCategory[] GetCategories ();
	}

	public abstract class PurchaseType {
	}

	public class PurchaseWithMarket : PurchaseType {
		public PurchaseWithMarket (string productId, double price) {
		}
	}

	public class PurchasableVirtualItem {
		public string ItemId;
	}

	public class VirtualGood : PurchasableVirtualItem {
	}

	public class LifetimeVG : VirtualGood {
		/// <summary>
		/// Keeps only the item id: the name, description and purchase type are dropped, unlike
		/// Soomla, where the good holds all of them.
		/// </summary>
		public LifetimeVG (string name, string description, string itemId, PurchaseType purchaseType) {
			ItemId = itemId;
		}
	}

	public class VirtualCurrency {
	}

	public class VirtualCurrencyPack {
	}

	public class VirtualCategory {
	}

	public static class StoreEvents {
		public static Action OnSoomlaStoreInitialized;
		public static Action OnRestoreTransactionsStarted;
		public static Action<bool> OnRestoreTransactionsFinished;
		public static Action<PurchasableVirtualItem> OnMarketPurchaseCancelled;
		public static Action<PurchasableVirtualItem, string> OnMarketPurchaseDeferred;
		public static Action<int> OnUnexpectedStoreError;
		public static Action<PurchasableVirtualItem, string, Dictionary<string, string>> OnMarketPurchase;
	}

	public static class SoomlaStore {
		internal static VirtualGood[] goods = new VirtualGood[0];

		public static void Initialize (IStoreAssets assets) {
			goods = assets.GetGoods ();
			StoreEvents.OnSoomlaStoreInitialized?.Invoke ();
		}

		public static void RestoreTransactions () {
			// Both events fire at once inside this call, and the restore always reports success,
			// unlike Soomla, which finishes later with the market's answer.
			StoreEvents.OnRestoreTransactionsStarted?.Invoke ();
			StoreEvents.OnRestoreTransactionsFinished?.Invoke (true);
		}
	}

	public static class StoreInventory {
		// the market's switch: false, so every purchase is cancelled, unless a test's own call sets it
		public static bool marketPays;
		static readonly Dictionary<string, int> balances = new Dictionary<string, int> ();

		public static void BuyItem (string itemId) {
			VirtualGood good = Array.Find (SoomlaStore.goods, g => g.ItemId == itemId);
			if (!marketPays) {
				Console.WriteLine ("Market: purchase of " + itemId + " cancelled (unpaid)");
				StoreEvents.OnMarketPurchaseCancelled?.Invoke (good);
				return;
			}
			balances[itemId] = 1;
			Console.WriteLine ("Market: " + itemId + " paid");
			StoreEvents.OnMarketPurchase?.Invoke (good, "", new Dictionary<string, string> ());
		}

		public static int GetItemBalance (string itemId) {
			int balance;
			return balances.TryGetValue (itemId, out balance) ? balance : 0;
		}
	}
}
