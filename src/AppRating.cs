using UnityEngine;

public static class AppRating
{
    #region Services

    private static TrackingService trackingService => AppServices.trackingService; 
    private static ConfigService configService => AppServices.configService; 
    private static UserDataService userDataService => AppServices.userDataService; 

    #endregion
    
    /// <summary>
    /// Records the rate tap, opens the store page for this app id, and sets the rated flag so the
    /// prompt is not shown again.
    /// </summary>
    public static void Rate()
    {
        trackingService.TrackRate();
        Application.OpenURL(string.Format("market://details?id={0}",Application.identifier));
        userDataService.rate = true;
    }
}
