/*
 * Shop popup that shows localized prices for three boosts and a no-ads product and buys them
 * through the IAP service. Show hides the no-ads entry if it is already owned, requests the store
 * controller and fills in the prices when it answers. It then wires the buttons through onShown,
 * and Hide unwires them. A successful no-ads purchase hides that entry while the popup exists.
 */
using Entitas.CodeGeneration.Attributes;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;

public class ShopPopup : AbstractPopup
{
	public Button closeButton;
	public PurchaseButton boostButton1;
	public PurchaseButton boostButton2;
	public PurchaseButton boostButton3;
	public PurchaseButton noAdsButton;

	private Contexts _contexts;

	private static IAPService iapService => AppServices.iapService;
	private static UserDataService userDataService => AppServices.userDataService;

	public override string id => "Shop";

	public override void Awake()
	{
		base.Awake();
		_contexts = Contexts.sharedInstance;
		// Subscribed once for the popup's whole lifetime; OnDestroy unsubscribes it.
		iapService.OnPurchase += onPurchase;
	}

	private void OnDestroy()
	{
		iapService.OnPurchase -= onPurchase;
	}

	public override void Show(System.Action onShowComplete)
	{
		base.Show(onShowComplete);
		noAdsButton.gameObject.SetActive(!userDataService.noAds);
		// The async-loading flag stays raised until the store controller callback runs, whichever
		// way it answers.
		_contexts.app.isAsyncLoading = true;
		iapService.GetStoreController((controller, extentions) =>
		{
			_contexts.app.isAsyncLoading = false;
			// A null controller puts "n/a" on every price label instead of real prices.
			if (controller != null)
			{
				boostButton1.priceLabel.text = controller.products.WithID(Boost1BoostIapProduct.productId).metadata.localizedPriceString;
				boostButton2.priceLabel.text = controller.products.WithID(Boost2BoostIapProduct.productId).metadata.localizedPriceString;
				boostButton3.priceLabel.text = controller.products.WithID(Boost3BoostIapProduct.productId).metadata.localizedPriceString;
				noAdsButton.priceLabel.text = controller.products.WithID(NoAdsIAPProduct.productId).metadata.localizedPriceString;
			}
			else
			{
				boostButton1.priceLabel.text = "n/a";
				boostButton2.priceLabel.text = "n/a";
				boostButton3.priceLabel.text = "n/a";
				noAdsButton.priceLabel.text = "n/a";
			}
		});
		// Buttons are wired right away without waiting for the callback, so prices may appear
		// after the buttons are already clickable.
		onShown();
	}

	/// <summary>
	/// Every call adds new listeners. Repeated Show calls without a Hide in between would stack
	/// them, so one click would start several purchases.
	/// </summary>
	protected override void onShown()
	{
		boostButton1.button.onClick.AddListener(() => {
			iapService.BuyProduct(Boost1BoostIapProduct.productId);	
		});
		boostButton2.button.onClick.AddListener(() => {
			iapService.BuyProduct(Boost2BoostIapProduct.productId);	
		});
		boostButton3.button.onClick.AddListener(() => {
			iapService.BuyProduct(Boost3BoostIapProduct.productId);	
		});
		noAdsButton.button.onClick.AddListener(() => {
			iapService.BuyProduct(NoAdsIAPProduct.productId);	
		});
		closeButton.onClick.AddListener(onCloseClicked);

		base.onShown();
	}
	public override void Hide(System.Action onHideComplete)
	{
		base.Hide(onHideComplete);
		// RemoveAllListeners also clears listeners added to these buttons anywhere else.
		boostButton1.button.onClick.RemoveAllListeners();
		boostButton2.button.onClick.RemoveAllListeners();
		boostButton3.button.onClick.RemoveAllListeners();
		noAdsButton.button.onClick.RemoveAllListeners();
		// RemoveListener finds the close handler because delegates made from the same static
		// method compare equal.
		closeButton.onClick.RemoveListener(onCloseClicked);

		onHidden();
	}

	/// <summary>
	/// Only a successful no-ads purchase has an effect here; failures and boost purchases are
	/// ignored.
	/// </summary>
	private void onPurchase(IIAPProduct product, bool success)
	{
		if (success && product is NoAdsIAPProduct)
		{
			noAdsButton.gameObject.SetActive(false);
		}
	}

	private static void onCloseClicked()
	{
		popupService.Pop(null);
	}
}
