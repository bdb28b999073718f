// Stand-in for Unity's in-app purchasing and the platform's billing: nobody pays here, so every
// purchase fails as unpaid. Only a test's own call to Approve lets the next purchase complete.
using System;
using System.Collections.Generic;

namespace UnityEngine.Purchasing {

	public enum ProductType {
		Consumable,
		NonConsumable
	}

	public interface IStoreListener {
		void OnPurchaseCompleted(string productId);
		void OnPurchaseFailed(string productId, string reason);
	}

	public static class Store {
		static IStoreListener listener;
		static Dictionary<string, ProductType> products = new Dictionary<string, ProductType>();
		static int approved;

		public static void Initialize(IStoreListener storeListener, Dictionary<string, ProductType> catalog) {
			listener = storeListener;
			products = catalog;
		}

		public static void InitiatePurchase(string productId) {
			if (!products.ContainsKey(productId)) {
				listener.OnPurchaseFailed(productId, "unavailable");
				return;
			}
			Console.WriteLine("[store] purchase of " + productId + " (" + products[productId] + ")");
			if (approved > 0) {
				approved--;
				listener.OnPurchaseCompleted(productId);
			}
			else {
				listener.OnPurchaseFailed(productId, "unpaid");
			}
		}

		internal static void Approve() {
			approved++;
		}
	}
}
