/// <summary>
/// Component indices of the app context, in alphabetical order. componentNames and componentTypes
/// are indexed by the same constants, so all three must change together.
/// </summary>
public static class AppComponentsLookup {

    /// <summary>
    /// Each constant is the index of its component in componentNames and componentTypes, e.g. Error
    /// = 5 pairs "Error" with ErrorComponent at index 5.
    /// </summary>
    public const int ApplicationPaused = 0;
    public const int ApplicationPausedListener = 1;
    public const int AsyncLoading = 2;
    public const int AsyncLoadingListener = 3;
    public const int AsyncLoadingRemovedListener = 4;
    public const int Error = 5;
    public const int ErrorListener = 6;
    public const int Initialized = 7;
    public const int InitializedListener = 8;
    public const int Reachability = 9;
    public const int ReachabilityListener = 10;

    /// <summary>
    /// The component count; AppContext passes it to its base constructor as the number of component
    /// slots.
    /// </summary>
    public const int TotalComponents = 11;

    /// <summary>
    /// Given to ContextInfo as the names of the components; an entry out of order labels the wrong
    /// component.
    /// </summary>
    public static readonly string[] componentNames = {
        "ApplicationPaused",
        "ApplicationPausedListener",
        "AsyncLoading",
        "AsyncLoadingListener",
        "AsyncLoadingRemovedListener",
        "Error",
        "ErrorListener",
        "Initialized",
        "InitializedListener",
        "Reachability",
        "ReachabilityListener"
    };

    /// <summary>
    /// Given to ContextInfo as the type at each index; it must list the same components in the same
    /// order as componentNames.
    /// </summary>
    public static readonly System.Type[] componentTypes = {
        typeof(ApplicationPausedComponent),
        typeof(ApplicationPausedListenerComponent),
        typeof(AsyncLoadingComponent),
        typeof(AsyncLoadingListenerComponent),
        typeof(AsyncLoadingRemovedListenerComponent),
        typeof(ErrorComponent),
        typeof(ErrorListenerComponent),
        typeof(InitializedComponent),
        typeof(InitializedListenerComponent),
        typeof(ReachabilityComponent),
        typeof(ReachabilityListenerComponent)
    };
}
