/*
 * Data classes for a store purchase receipt. The top level holds the store name, the transaction
 * ID and a payload. The payload nests the purchase JSON, which carries its own developer payload
 * object, along with a signature and the SKU details. Every class is Serializable with public
 * fields, so a serializer that maps data by field name can fill the whole tree.
 */
using System;

[Serializable]
public class IapReceiptSerializable
{
	[Serializable]
	public class IapReceiptDeveloperPayload
	{
		public string developerPayload;

		public bool is_free_trial;

		public bool has_introductory_price_trial;

		public bool is_updated;
	}

	[Serializable]
	public class IapReceiptJson
	{
		public string orderId;

		public string packageName;

		public string productId;

		public long purchaseTime;

		public int purchaseState;

		public IapReceiptDeveloperPayload developerPayload;

		public string purchaseToken;
	}

	[Serializable]
	public class IapReceiptSkuDetails
	{
		public string productId;

		public string type;

		public string price;

		public int price_amount_micros;

		public string price_currency_code;

		public string title;

		public string description;
	}

	[Serializable]
	public class IapReceiptPayload
	{
		public IapReceiptJson json;

		public string signature;

		public IapReceiptSkuDetails skuDetails;

		public bool isPurchaseHistorySupported;
	}

	public string Store;

	public string TransactionID;

	public IapReceiptPayload Payload;
}
