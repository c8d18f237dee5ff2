/*
 * Defines the store catalogue passed to SoomlaStore.Initialize. It holds one crucifix virtual
 * currency, three market-bought packs that add 50, 150 or 300 of it, and a lifetime good that
 * removes ads. Each pack and the good reuse their product id as both the item id and the market
 * product id. The IStoreAssets getters wrap these shared static instances in new arrays, and
 * GetVersion reports 0.
 */
using System.Collections.Generic;
using Soomla;
using Soomla.Store;

/// <summary>
/// In this class you can add your own store assets.
/// The information here is passed to the Market and therefore should be accurate.
/// </summary>
public class SoomlaAssets : IStoreAssets
{

	/** Static Final Members **/
	public const string CRUCIFIXES_CURRENCY_ITEM_ID = "currency_crucifixes";

	/// <summary>
	/// Splash compares a purchased item's ItemId with NO_ADS_LIFETIME_PRODUCT_ID, so the good's
	/// item id and this constant must stay equal.
	/// </summary>
	public const string FIFTY_PACK_PRODUCT_ID = "pack50";
	public const string ONEHUNDFIFTY_PACK_PRODUCT_ID = "pack150";
	public const string THREEHUND_PACK_PRODUCT_ID = "pack300";
	public const string NO_ADS_LIFETIME_PRODUCT_ID = "noadsexorcism";

	public static VirtualCurrency CRUCIFIXES_CURRENCY = new VirtualCurrency(
		"Crucifixes"												// name
		,""															// description
		, CRUCIFIXES_CURRENCY_ITEM_ID								// item id
	);

	/// <summary>
	/// Each pack names its currency by item id, which must match CRUCIFIXES_CURRENCY_ITEM_ID; for
	/// example, buying pack50 at a market price of .99 adds 50 crucifixes.
	/// </summary>
	public static VirtualCurrencyPack FIFTY_PACK = new VirtualCurrencyPack(
		"50 Crucifixes"
		, "Add to collection 50 Crucifixes"
		, FIFTY_PACK_PRODUCT_ID
		, 50
		, CRUCIFIXES_CURRENCY_ITEM_ID
		, new PurchaseWithMarket(FIFTY_PACK_PRODUCT_ID, .99)
	);

	public static VirtualCurrencyPack ONEHUNDFIFTY_PACK = new VirtualCurrencyPack(
		"150 Crucifixes"
		, "Add to collection 150 Crucifixes"
		, ONEHUNDFIFTY_PACK_PRODUCT_ID
		, 150
		, CRUCIFIXES_CURRENCY_ITEM_ID
		, new PurchaseWithMarket(ONEHUNDFIFTY_PACK_PRODUCT_ID, 1.99)
	);

	public static VirtualCurrencyPack THREEHUND_PACK = new VirtualCurrencyPack(
		"300 Crucifixes"
		, "Add to collection 300 Crucifixes"
		, THREEHUND_PACK_PRODUCT_ID
		, 300
		, CRUCIFIXES_CURRENCY_ITEM_ID
		, new PurchaseWithMarket(THREEHUND_PACK_PRODUCT_ID, 2.99)
	);
	
	/// <summary>
	/// When the purchase event for this good fires, Splash sets the Purchased preference to 1.
	/// </summary>
	public static VirtualGood NO_ADS_LTVG = new LifetimeVG(
		"Remove Ads",														// name
		"Clean up your screen from ads forever",							// description
		NO_ADS_LIFETIME_PRODUCT_ID, 									// item id
		new PurchaseWithMarket(NO_ADS_LIFETIME_PRODUCT_ID, .99)		// the way this virtual good is purchased
	);

	/// <summary>
	/// The category lists no item ids.
	/// </summary>
	public static VirtualCategory GENERAL_CATEGORY = new VirtualCategory(
		"General", new List<string>() {  }
	);


	/** IStoreAssets Implementation **/
	
	public int GetVersion() {
        return 0;
	}
	
	public VirtualCurrency[] GetCurrencies() {
		return new VirtualCurrency[]{CRUCIFIXES_CURRENCY};
	}
	
	public VirtualGood[] GetGoods() {
		return new VirtualGood[] { NO_ADS_LTVG };
	}
	
	public VirtualCurrencyPack[] GetCurrencyPacks() {
		return new VirtualCurrencyPack[]{FIFTY_PACK,ONEHUNDFIFTY_PACK,THREEHUND_PACK};
	}
	
	public VirtualCategory[] GetCategories() {
		return new VirtualCategory[] { GENERAL_CATEGORY };
	}
}
