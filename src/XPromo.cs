/*
 * Records a cross-promotion tracking event, then opens the store page for the app id in the
 * services config.
 */
using UnityEngine;

public static class XPromo {
    static TrackingService trackingService => AppServices.trackingService;
    static ConfigService configService => AppServices.configService;

    public static void Open() {
        trackingService.TrackXpromo();
        Application.OpenURL(string.Format("market://details?id={0}", configService.servicesConfig.xPromoGooglePlayAppId));
    }
}
