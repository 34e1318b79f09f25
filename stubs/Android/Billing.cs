// Stand-in for the billing class of the game's Android plugin (com.melvifen.robbers.AmaGoolgePlayActivity,
// Google Play in-app billing), which can't be had. No store is reachable here: initAMABilling and
// refreshItemsDetails bring no price list, and requestPurchase is kept as pending and answered unpaid:
// nothing comes back, so no diamonds are added. Only a test's own call reports a price list or pays the
// pending purchase, through the plugin's callbacks (LoadDiamondsValuesForAMA; addDiamondsForPlayer, then
// itemConsumedFinished).
using System.Runtime.CompilerServices;

namespace UnityStandIn
{
	public static class Billing
	{
		public static string Pending;

		[ModuleInitializer]
		internal static void Register()
		{
			JavaSide.Define("AmaGoolgePlayActivity.requestPurchase", a => { Pending = (string)a[0]; return null; });
		}

		// A test's own call: the store's price list, "productId:price/" for each pack.
		public static void PriceList(string items) { JavaSide.UnitySendMessage("LoadDiamondsValuesForAMA", items); }

		// A test's own call: the pending purchase is paid, then consumed.
		public static void PayPending()
		{
			if (Pending == null) return;
			JavaSide.UnitySendMessage("addDiamondsForPlayer", Pending);
			JavaSide.UnitySendMessage("itemConsumedFinished", Pending);
			Pending = null;
		}
	}
}
