/*
 * Editor-created asset holding per-platform service keys, app ids, ad unit ids, a prefab and test
 * devices, all set in the inspector and exposed through IServicesConfig properties that only have
 * getters.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "GameKit/Configs/Services Config")]
public class UnityServicesConfig : ScriptableObject, IServicesConfig {
    [SerializeField] string _xPromoAppStoreAppId;
    [SerializeField] string _xPromoGooglePlayAppId;
    [SerializeField] string _ironSourceAppKeyAndroid;
    [SerializeField] string _ironSourceAppKeyIos;
    /// <summary>
    /// This is an object reference rather than a key, and it is null until a prefab is assigned in
    /// the asset.
    /// </summary>
    [SerializeField] GameObject _ironSourcePrefab;
    [SerializeField] string _appStoreAppId;
    [SerializeField] string _tenjinApiKey;
    [SerializeField] TestDevice[] _adMobTestDevices;
    /// <summary>
    /// The Android ids are one app id and one id per ad format, and the iOS block below mirrors
    /// this set field for field.
    /// </summary>
    [SerializeField] string _adMob_appId_android;
    [SerializeField] string _adMob_banner_andoid;
    [SerializeField] string _adMob_inters_android;
    [SerializeField] string _adMob_rewarded_android;
    /// <summary>
    /// These slots hold arrays, so several ids can be listed for one format, unlike the
    /// single-string slots.
    /// </summary>
    [SerializeField] string[] _vungle_inters_android;
    [SerializeField] string[] _vungle_rewarded_android;
    [SerializeField] string _adMob_appId_ios;
    [SerializeField] string _adMob_banner_ios;
    [SerializeField] string _adMob_inters_ios;
    [SerializeField] string _adMob_rewarded_ios;
    [SerializeField] string[] _vungle_inters_ios;
    [SerializeField] string[] _vungle_rewarded_ios;

    /// <summary>
    /// The getters hand out the serialized values directly. For the array properties that is the
    /// asset's own array, so changes made through them alter the loaded asset's data.
    /// </summary>
    public string xPromoAppStoreAppId { get { return _xPromoAppStoreAppId; } }
    public string xPromoGooglePlayAppId { get { return _xPromoGooglePlayAppId; } }
    public string ironSourceAppKeyAndroid { get { return _ironSourceAppKeyAndroid; } }
    public string ironSourceAppKeyIos { get { return _ironSourceAppKeyIos; } }
    public GameObject ironSourcePrefab { get { return _ironSourcePrefab; } }
    public string appStoreAppId { get { return _appStoreAppId; } }
    public string tenjinApiKey { get { return _tenjinApiKey; } }
    public TestDevice[] adMobTestDevices { get { return _adMobTestDevices; } }
    public string adMob_appId_android { get { return _adMob_appId_android; } }
    public string adMob_banner_andoid { get { return _adMob_banner_andoid; } }
    public string adMob_inters_android { get { return _adMob_inters_android; } }
    public string adMob_rewarded_android { get { return _adMob_rewarded_android; } }
    public string[] vungle_inters_android { get { return _vungle_inters_android; } }
    public string[] vungle_rewarded_android { get { return _vungle_rewarded_android; } }
    public string adMob_appId_ios { get { return _adMob_appId_ios; } }
    public string adMob_banner_ios { get { return _adMob_banner_ios; } }
    public string adMob_inters_ios { get { return _adMob_inters_ios; } }
    public string adMob_rewarded_ios { get { return _adMob_rewarded_ios; } }
    public string[] vungle_inters_ios { get { return _vungle_inters_ios; } }
    public string[] vungle_rewarded_ios { get { return _vungle_rewarded_ios; } }
}
