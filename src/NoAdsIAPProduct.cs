/*
 * Non-consumable purchase that switches ads off: Activate records noAds in user data and hides the
 * banner.
 */
using UnityEngine;
using UnityEngine.Purchasing;

public class NoAdsIAPProduct : IIAPProduct {

    /// <summary>
    /// The lowercased app identifier plus ".NoAds", so "My.App" becomes "my.app.noads".
    /// </summary>
    public static readonly string productId = (Application.identifier + ".NoAds").ToLower();

    static UserDataService userDataService { get { return AppServices.userDataService; } }

    static AdService adService { get { return AppServices.adService; } }

    public string id { get { return productId; } }

    public ProductType type { get { return ProductType.NonConsumable; } }

    public void Activate() {
        userDataService.noAds = true;
        adService.HideBanner();
    }
}
