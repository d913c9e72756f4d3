/// <summary>
/// Returns the Android IronSource app key from a services config.
/// </summary>
public static class ServicesConfigExtensions
{
    public static string GetIronSourceAppKey(this IServicesConfig servicesConfig)
    {
        return servicesConfig.ironSourceAppKeyAndroid;
    }
}
