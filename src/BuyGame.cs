using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// The in-app store client behind the shop: two consumable coin packs and the non-consumable
/// premium unlock. A completed purchase credits through MenuLevels.Instance.
/// </summary>
public class BuyGame : MonoBehaviour, IStoreListener {

	public const string coins1Id = "coins_100000";
	public const string coins2Id = "coins_1000000";
	public const string premiumId = "premium";

	void Start () {
		Store.Initialize(this, new Dictionary<string, ProductType> {
			{ coins1Id, ProductType.Consumable },
			{ coins2Id, ProductType.Consumable },
			{ premiumId, ProductType.NonConsumable }
		});
	}

	public void BuyConsumable () {
		Store.InitiatePurchase(coins1Id);
	}

	public void BuyConsumable2 () {
		Store.InitiatePurchase(coins2Id);
	}

	public void BuyNonConsumable () {
		Store.InitiatePurchase(premiumId);
	}

	public void OnPurchaseCompleted (string productId) {
		if (productId == coins1Id) {
			MenuLevels.Instance.BuyCoins1();
		}
		if (productId == coins2Id) {
			MenuLevels.Instance.BuyCoins2();
		}
		if (productId == premiumId) {
			MenuLevels.Instance.BuyFull();
		}
	}

	public void OnPurchaseFailed (string productId, string reason) {
		Debug.Log("Purchase of " + productId + " failed: " + reason);
	}
}
