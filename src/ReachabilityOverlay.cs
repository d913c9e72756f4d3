/*
 * Offline banner for players who may see ads. It tracks the app's reachability value and is active
 * only while that value is Offline. A successful no-ads purchase hides it for good and drops the
 * listener entity.
 */
using UnityEngine;
using Entitas;


public class ReachabilityOverlay : MonoBehaviour, IReachabilityListener {

	#region Services

	static IAPService iapService {[Inline(InlineBehavior.Keep)] get {
		return AppServices.iapService;
	}}

	static UserDataService userDataService {[Inline(InlineBehavior.Keep)] get {
		return AppServices.userDataService;
	}}

	#endregion

	AppEntity _reachabilityListener;

	#region MonoBehaviour

	void Awake()
	{
		// Starts hidden until a reachability value arrives. Players without ads never see it.
		this.gameObject.SetActive(false);
		if (!userDataService.noAds) {
			_reachabilityListener = Contexts.sharedInstance.app.CreateEntity();
			_reachabilityListener.AddReachabilityListener(this);
			iapService.OnPurchase += onPurchase;
		}
	}

	void OnDestroy()
	{
		iapService.OnPurchase -= onPurchase;
		_reachabilityListener?.Destroy();
	}

	#endregion

	#region IReachabilityListener

	public void OnReachability(AppEntity entity, Reachability value)
	{
		this.gameObject.SetActive(value == Reachability.Offline);
	}

	void onPurchase(IIAPProduct product, bool success)
	{
		if (product is NoAdsIAPProduct && success) {
			this.gameObject.SetActive(false);
			// Nulling the entity lets the null-conditional call in OnDestroy skip it, and later
			// purchase events find nothing to destroy.
			_reachabilityListener?.Destroy();
			_reachabilityListener = null;
		}
	}

	#endregion
}
