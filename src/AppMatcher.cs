/// <summary>
/// Static factories and cached single-component matchers for the App context.
/// </summary>
public sealed class AppMatcher {

    /// <summary>
    /// Forwards to Entitas so callers can build matchers typed to AppEntity without naming the
    /// generic class; an entity matches only if it has every listed index.
    /// </summary>
    public static Entitas.IAllOfMatcher<AppEntity> AllOf(params int[] indices) {
        return Entitas.Matcher<AppEntity>.AllOf(indices);
    }

    /// <summary>
    /// Combines the indices of the given matchers into one all-of matcher, so AllOf(Error,
    /// ErrorListener) requires both components.
    /// </summary>
    public static Entitas.IAllOfMatcher<AppEntity> AllOf(params Entitas.IMatcher<AppEntity>[] matchers) {
        return Entitas.Matcher<AppEntity>.AllOf(matchers);
    }

    /// <summary>
    /// An entity matches if it has at least one of the listed indices.
    /// </summary>
    public static Entitas.IAnyOfMatcher<AppEntity> AnyOf(params int[] indices) {
        return Entitas.Matcher<AppEntity>.AnyOf(indices);
    }

    /// <summary>
    /// Any-of over other matchers; used with the cached single-component matchers below, any one of
    /// them is enough.
    /// </summary>
    public static Entitas.IAnyOfMatcher<AppEntity> AnyOf(params Entitas.IMatcher<AppEntity>[] matchers) {
        return Entitas.Matcher<AppEntity>.AnyOf(matchers);
    }

    /// <summary>
    /// Starts null and is filled on first access to the property below; every later caller gets the
    /// same instance.
    /// </summary>
    static Entitas.IMatcher<AppEntity> _matcherApplicationPaused;

    public static Entitas.IMatcher<AppEntity> ApplicationPaused {
        get {
            // The null check makes building lazy: nothing is created until a system or group first
            // asks for this matcher.
            if (_matcherApplicationPaused == null) {
                // The cast reaches the concrete Matcher class, where componentNames can be set;
                // the factory returns only the interface.
                var matcher = (Entitas.Matcher<AppEntity>)Entitas.Matcher<AppEntity>.AllOf(AppComponentsLookup.ApplicationPaused);
                // Gives the matcher the context's component names so it can report names rather
                // than bare indices.
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherApplicationPaused = matcher;
            }

            // Returns the cached instance, so repeated reads do not allocate a new matcher.
            return _matcherApplicationPaused;
        }
    }

    static Entitas.IMatcher<AppEntity> _matcherApplicationPausedListener;

    public static Entitas.IMatcher<AppEntity> ApplicationPausedListener {
        get {
            if (_matcherApplicationPausedListener == null) {
                var matcher = (Entitas.Matcher<AppEntity>)Entitas.Matcher<AppEntity>.AllOf(AppComponentsLookup.ApplicationPausedListener);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherApplicationPausedListener = matcher;
            }

            return _matcherApplicationPausedListener;
        }
    }

    /// <summary>
    /// AsyncLoading is a flag component, but it is matched by index exactly like the value
    /// components.
    /// </summary>
    static Entitas.IMatcher<AppEntity> _matcherAsyncLoading;

    public static Entitas.IMatcher<AppEntity> AsyncLoading {
        get {
            if (_matcherAsyncLoading == null) {
                var matcher = (Entitas.Matcher<AppEntity>)Entitas.Matcher<AppEntity>.AllOf(AppComponentsLookup.AsyncLoading);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherAsyncLoading = matcher;
            }

            return _matcherAsyncLoading;
        }
    }

    static Entitas.IMatcher<AppEntity> _matcherAsyncLoadingListener;

    public static Entitas.IMatcher<AppEntity> AsyncLoadingListener {
        get {
            if (_matcherAsyncLoadingListener == null) {
                var matcher = (Entitas.Matcher<AppEntity>)Entitas.Matcher<AppEntity>.AllOf(AppComponentsLookup.AsyncLoadingListener);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherAsyncLoadingListener = matcher;
            }

            return _matcherAsyncLoadingListener;
        }
    }

    static Entitas.IMatcher<AppEntity> _matcherAsyncLoadingRemovedListener;

    /// <summary>
    /// Cached separately from AsyncLoadingListener; the two properties match different component
    /// indices.
    /// </summary>
    public static Entitas.IMatcher<AppEntity> AsyncLoadingRemovedListener {
        get {
            if (_matcherAsyncLoadingRemovedListener == null) {
                var matcher = (Entitas.Matcher<AppEntity>)Entitas.Matcher<AppEntity>.AllOf(AppComponentsLookup.AsyncLoadingRemovedListener);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherAsyncLoadingRemovedListener = matcher;
            }

            return _matcherAsyncLoadingRemovedListener;
        }
    }

    /// <summary>
    /// Cache for the Error matcher; the matcher tests only that the component is present, never its
    /// string value.
    /// </summary>
    static Entitas.IMatcher<AppEntity> _matcherError;

    public static Entitas.IMatcher<AppEntity> Error {
        get {
            if (_matcherError == null) {
                var matcher = (Entitas.Matcher<AppEntity>)Entitas.Matcher<AppEntity>.AllOf(AppComponentsLookup.Error);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherError = matcher;
            }

            return _matcherError;
        }
    }

    static Entitas.IMatcher<AppEntity> _matcherErrorListener;

    public static Entitas.IMatcher<AppEntity> ErrorListener {
        get {
            if (_matcherErrorListener == null) {
                var matcher = (Entitas.Matcher<AppEntity>)Entitas.Matcher<AppEntity>.AllOf(AppComponentsLookup.ErrorListener);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherErrorListener = matcher;
            }

            return _matcherErrorListener;
        }
    }

    /// <summary>
    /// Lazily built like the others; matches entities whose Initialized flag is set.
    /// </summary>
    static Entitas.IMatcher<AppEntity> _matcherInitialized;

    public static Entitas.IMatcher<AppEntity> Initialized {
        get {
            if (_matcherInitialized == null) {
                var matcher = (Entitas.Matcher<AppEntity>)Entitas.Matcher<AppEntity>.AllOf(AppComponentsLookup.Initialized);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherInitialized = matcher;
            }

            return _matcherInitialized;
        }
    }

    static Entitas.IMatcher<AppEntity> _matcherInitializedListener;

    public static Entitas.IMatcher<AppEntity> InitializedListener {
        get {
            if (_matcherInitializedListener == null) {
                var matcher = (Entitas.Matcher<AppEntity>)Entitas.Matcher<AppEntity>.AllOf(AppComponentsLookup.InitializedListener);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherInitializedListener = matcher;
            }

            return _matcherInitializedListener;
        }
    }

    static Entitas.IMatcher<AppEntity> _matcherReachability;

    /// <summary>
    /// The property name matches the Reachability value type, but inside this class it refers to
    /// the matcher.
    /// </summary>
    public static Entitas.IMatcher<AppEntity> Reachability {
        get {
            if (_matcherReachability == null) {
                var matcher = (Entitas.Matcher<AppEntity>)Entitas.Matcher<AppEntity>.AllOf(AppComponentsLookup.Reachability);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherReachability = matcher;
            }

            return _matcherReachability;
        }
    }

    static Entitas.IMatcher<AppEntity> _matcherReachabilityListener;

    public static Entitas.IMatcher<AppEntity> ReachabilityListener {
        get {
            // Same lazy build as every matcher above; the first read creates it and later reads
            // reuse it.
            if (_matcherReachabilityListener == null) {
                var matcher = (Entitas.Matcher<AppEntity>)Entitas.Matcher<AppEntity>.AllOf(AppComponentsLookup.ReachabilityListener);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherReachabilityListener = matcher;
            }

            return _matcherReachabilityListener;
        }
    }
}
