// Stand-in for the Soomla store (Soomla.Store): the store's items, the inventory's balances (saved
// in PlayerPrefs) and a market that answers unpaid: only a test's own Host.MarketPays makes it pay.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Soomla.Store
{
	public interface IStoreAssets
	{
		int GetVersion ();

		VirtualCurrency[] GetCurrencies ();

		VirtualGood[] GetGoods ();

		VirtualCurrencyPack[] GetCurrencyPacks ();

		VirtualCategory[] GetCategories ();
	}

	public abstract class VirtualItem
	{
		public string Name, Description, ItemId;

		protected VirtualItem (string name, string description, string itemId)
		{
			Name = name;
			Description = description;
			ItemId = itemId;
		}
	}

	public class VirtualCurrency : VirtualItem
	{
		public VirtualCurrency (string name, string description, string itemId) : base (name, description, itemId)
		{
		}
	}

	public abstract class PurchaseType
	{
	}

	public class MarketItem
	{
		public string ProductId;
		public double Price;
		/// <summary>No market prices here.</summary>
		public string MarketPriceAndCurrency = string.Empty;
	}

	public class PurchaseWithMarket : PurchaseType
	{
		public MarketItem MarketItem;

		public PurchaseWithMarket (string productId, double price)
		{
			MarketItem = new MarketItem { ProductId = productId, Price = price };
		}
	}

	public abstract class PurchasableVirtualItem : VirtualItem
	{
		public PurchaseType PurchaseType;

		protected PurchasableVirtualItem (string name, string description, string itemId, PurchaseType purchaseType) : base (name, description, itemId)
		{
			PurchaseType = purchaseType;
		}
	}

	public class VirtualCurrencyPack : PurchasableVirtualItem
	{
		public int CurrencyAmount;
		public string CurrencyItemId;

		public VirtualCurrencyPack (string name, string description, string itemId, int currencyAmount, string currencyItemId, PurchaseType purchaseType) : base (name, description, itemId, purchaseType)
		{
			CurrencyAmount = currencyAmount;
			CurrencyItemId = currencyItemId;
		}
	}

	public abstract class VirtualGood : PurchasableVirtualItem
	{
		protected VirtualGood (string name, string description, string itemId, PurchaseType purchaseType) : base (name, description, itemId, purchaseType)
		{
		}
	}

	/// <summary>Bought once, kept for good.</summary>
	public class LifetimeVG : VirtualGood
	{
		public LifetimeVG (string name, string description, string itemId, PurchaseType purchaseType) : base (name, description, itemId, purchaseType)
		{
		}
	}

	public class VirtualCategory
	{
		public string Name;
		public List<string> GoodItemIds;

		public VirtualCategory (string name, List<string> goodItemIds)
		{
			Name = name;
			GoodItemIds = goodItemIds;
		}
	}

	public static class StoreInfo
	{
		public static List<VirtualCurrency> Currencies = new List<VirtualCurrency> ();
		public static List<VirtualCurrencyPack> CurrencyPacks = new List<VirtualCurrencyPack> ();
		internal static List<VirtualGood> Goods = new List<VirtualGood> ();
	}

	public static class StoreEvents
	{
		/// <summary>Raised when the market has sold an item (and on its restore).</summary>
		public static Action<PurchasableVirtualItem, string> OnItemPurchased;
	}

	public static class StoreInventory
	{
		/// <summary>
		/// An id the store does not hold reads 0 here, whereas Soomla throws
		/// VirtualItemNotFoundException.
		/// </summary>
		public static int GetItemBalance (string itemId)
		{
			return PlayerPrefs.GetInt ("soomla.balance." + itemId, 0);
		}

		public static void GiveItem (string itemId, int amount)
		{
			PlayerPrefs.SetInt ("soomla.balance." + itemId, GetItemBalance (itemId) + amount);
		}

		public static void BuyItem (string itemId)
		{
			// An unknown id makes First throw InvalidOperationException, whereas Soomla throws
			// VirtualItemNotFoundException.
			PurchasableVirtualItem item = StoreInfo.CurrencyPacks.Cast<PurchasableVirtualItem> ().Concat (StoreInfo.Goods).First (i => i.ItemId == itemId);
			// Every item is bought through the market here, whatever its PurchaseType. Soomla
			// takes a PurchaseWithVirtualItem price from the inventory instead of going to the
			// market.
			if (!Host.MarketPays) {
				Debug.Log ("[market] " + itemId + ": not paid");
				return;
			}
			Debug.Log ("[market] " + itemId + ": paid");
			if (item is LifetimeVG)
				SoomlaStore.sold.Add ((LifetimeVG)item);
			SoomlaStore.Deliver (item);
		}
	}

	public static class SoomlaStore
	{
		internal static readonly List<LifetimeVG> sold = new List<LifetimeVG> ();

		public static void Initialize (IStoreAssets storeAssets)
		{
			StoreInfo.Currencies = storeAssets.GetCurrencies ().ToList ();
			StoreInfo.CurrencyPacks = storeAssets.GetCurrencyPacks ().ToList ();
			StoreInfo.Goods = storeAssets.GetGoods ().ToList ();
		}

		/// <summary>Gives back the lifetime goods the market sold that the inventory lacks.</summary>
		public static void RestoreTransactions ()
		{
			Debug.Log ("[market] restore purchases");
			foreach (LifetimeVG good in sold.Where (g => StoreInventory.GetItemBalance (g.ItemId) < 1).ToList ())
				Deliver (good);
		}

		internal static void Deliver (PurchasableVirtualItem item)
		{
			VirtualCurrencyPack pack = item as VirtualCurrencyPack;
			if (pack != null)
				StoreInventory.GiveItem (pack.CurrencyItemId, pack.CurrencyAmount);
			else
				StoreInventory.GiveItem (item.ItemId, 1);
			if (StoreEvents.OnItemPurchased != null)
				StoreEvents.OnItemPurchased (item, string.Empty);
		}

		internal static void Clear ()
		{
			sold.Clear ();
			StoreEvents.OnItemPurchased = null;
			StoreInfo.Currencies = new List<VirtualCurrency> ();
			StoreInfo.CurrencyPacks = new List<VirtualCurrencyPack> ();
			StoreInfo.Goods = new List<VirtualGood> ();
		}
	}
}
