/// <summary>
/// Gives AppEntity typed access to its Entitas component slots, each addressed by an index from
/// AppComponentsLookup. Value components (paused flag, error text, reachability) get a getter, a
/// has-check and Add, Replace and Remove methods that fill a pooled component and hand it to the
/// entity. Flag components (async loading, initialized) become bool properties backed by a pooled
/// instance or a shared static one. Each listener component holds a list of listener interfaces,
/// and the single-listener Add and Remove overloads edit that list in place and then push it back
/// through Replace so the change is reported. AppMatcher builds one matcher per component on first
/// use, caches it in a static field, and adds AllOf and AnyOf shortcuts.
/// </summary>
public sealed class AppEntity : Entitas.Entity {
    public AppEntity() {
    }
    /// <summary>
    /// Reads the slot at AppComponentsLookup.ApplicationPaused and casts it; test
    /// hasApplicationPaused first when the entity may lack the component.
    /// </summary>
    public ApplicationPausedComponent applicationPaused {
        get { return (ApplicationPausedComponent)GetComponent(AppComponentsLookup.ApplicationPaused); }
    }
    public bool hasApplicationPaused {
        get { return HasComponent(AppComponentsLookup.ApplicationPaused); }
    }
    /// <summary>
    /// CreateComponent takes a free instance from this index's component pool when there is one, so
    /// value is set on every call rather than left over from earlier use. It is filled before
    /// AddComponent so anything notified of the add sees the new value. Entitas refuses
    /// AddComponent on an entity that already has this index; ReplaceApplicationPaused covers that
    /// case.
    /// </summary>
    public void AddApplicationPaused(bool newValue) {
        var index = AppComponentsLookup.ApplicationPaused;
        var component = CreateComponent<ApplicationPausedComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }
    /// <summary>
    /// Works whether or not the component is present. A fresh pooled instance is filled and swapped
    /// in instead of editing the current one, so the entity raises its replace event and groups and
    /// reactive systems see the change.
    /// </summary>
    public void ReplaceApplicationPaused(bool newValue) {
        var index = AppComponentsLookup.ApplicationPaused;
        var component = CreateComponent<ApplicationPausedComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }
    /// <summary>
    /// The entity must hold the component; Entitas rejects removing an index that is empty.
    /// </summary>
    public void RemoveApplicationPaused() {
        RemoveComponent(AppComponentsLookup.ApplicationPaused);
    }
    public ApplicationPausedListenerComponent applicationPausedListener {
        get { return (ApplicationPausedListenerComponent)GetComponent(AppComponentsLookup.ApplicationPausedListener); }
    }
    public bool hasApplicationPausedListener {
        get { return HasComponent(AppComponentsLookup.ApplicationPausedListener); }
    }
    /// <summary>
    /// Stores the given list object itself, not a copy, so later edits to that list by the caller
    /// change what the component holds.
    /// </summary>
    public void AddApplicationPausedListener(System.Collections.Generic.List<IApplicationPausedListener> newValue) {
        var index = AppComponentsLookup.ApplicationPausedListener;
        var component = CreateComponent<ApplicationPausedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }
    /// <summary>
    /// Also used by the single-listener overloads below to publish a list they have edited in
    /// place.
    /// </summary>
    public void ReplaceApplicationPausedListener(System.Collections.Generic.List<IApplicationPausedListener> newValue) {
        var index = AppComponentsLookup.ApplicationPausedListener;
        var component = CreateComponent<ApplicationPausedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }
    public void RemoveApplicationPausedListener() {
        RemoveComponent(AppComponentsLookup.ApplicationPausedListener);
    }
    /// <summary>
    /// Reuses the current list when the component exists and edits it in place, otherwise starts a
    /// new one, then always goes through Replace so the edit is reported even though the list
    /// object may be the same. There is no duplicate check: adding listener x twice leaves [x, x].
    /// Example: on an entity without the component, adding x yields a new list [x] and the
    /// component is added by the Replace call.
    /// </summary>
    public void AddApplicationPausedListener(IApplicationPausedListener value) {
        var list = hasApplicationPausedListener
            ? applicationPausedListener.value
            : new System.Collections.Generic.List<IApplicationPausedListener>();
        list.Add(value);
        ReplaceApplicationPausedListener(list);
    }
    /// <summary>
    /// Reads the list without checking hasApplicationPausedListener, so the component must exist
    /// before calling. List.Remove drops only the first match, and a listener not in the list
    /// leaves it unchanged though Replace still runs. Example: from [a, b], removing a replaces
    /// with [b]; removing b then empties the list, and with the default true the component is
    /// removed so hasApplicationPausedListener becomes false, while passing false keeps the
    /// component with an empty list.
    /// </summary>
    public void RemoveApplicationPausedListener(IApplicationPausedListener value, bool removeComponentWhenEmpty = true) {
        var list = applicationPausedListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveApplicationPausedListener();
        } else {
            ReplaceApplicationPausedListener(list);
        }
    }
    /// <summary>
    /// One instance shared by every AppEntity; the isAsyncLoading setter adds it only when the
    /// component pool for this index is empty and never writes to it.
    /// </summary>
    static readonly AsyncLoadingComponent asyncLoadingComponent = new AsyncLoadingComponent();
    public bool isAsyncLoading {
        get { return HasComponent(AppComponentsLookup.AsyncLoading); }
        // Acts only when the requested state differs from the current one, so setting true twice
        // does not add a second time and setting false on an entity without the flag does not
        // attempt a removal. Enabling prefers a pooled instance over the shared static one.
        set {
            if (value != isAsyncLoading) {
                var index = AppComponentsLookup.AsyncLoading;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = (componentPool.Count > 0)
                            ? componentPool.Pop()
                            : asyncLoadingComponent;
                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
    public AsyncLoadingListenerComponent asyncLoadingListener {
        get { return (AsyncLoadingListenerComponent)GetComponent(AppComponentsLookup.AsyncLoadingListener); }
    }
    public bool hasAsyncLoadingListener {
        get { return HasComponent(AppComponentsLookup.AsyncLoadingListener); }
    }
    public void AddAsyncLoadingListener(System.Collections.Generic.List<IAsyncLoadingListener> newValue) {
        var index = AppComponentsLookup.AsyncLoadingListener;
        var component = CreateComponent<AsyncLoadingListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }
    public void ReplaceAsyncLoadingListener(System.Collections.Generic.List<IAsyncLoadingListener> newValue) {
        var index = AppComponentsLookup.AsyncLoadingListener;
        var component = CreateComponent<AsyncLoadingListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }
    public void RemoveAsyncLoadingListener() {
        RemoveComponent(AppComponentsLookup.AsyncLoadingListener);
    }
    /// <summary>
    /// Same in-place edit as AddApplicationPausedListener. Example: with [p] present, adding q
    /// mutates that list to [p, q] and passes it back to ReplaceAsyncLoadingListener.
    /// </summary>
    public void AddAsyncLoadingListener(IAsyncLoadingListener value) {
        var list = hasAsyncLoadingListener
            ? asyncLoadingListener.value
            : new System.Collections.Generic.List<IAsyncLoadingListener>();
        list.Add(value);
        ReplaceAsyncLoadingListener(list);
    }
    /// <summary>
    /// Requires the component to be present. If the list held q twice, one call removes only one
    /// copy and the component stays.
    /// </summary>
    public void RemoveAsyncLoadingListener(IAsyncLoadingListener value, bool removeComponentWhenEmpty = true) {
        var list = asyncLoadingListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveAsyncLoadingListener();
        } else {
            ReplaceAsyncLoadingListener(list);
        }
    }
    /// <summary>
    /// A separate listener slot from AsyncLoadingListener with its own list; editing one list never
    /// touches the other.
    /// </summary>
    public AsyncLoadingRemovedListenerComponent asyncLoadingRemovedListener {
        get { return (AsyncLoadingRemovedListenerComponent)GetComponent(AppComponentsLookup.AsyncLoadingRemovedListener); }
    }
    public bool hasAsyncLoadingRemovedListener {
        get { return HasComponent(AppComponentsLookup.AsyncLoadingRemovedListener); }
    }
    public void AddAsyncLoadingRemovedListener(System.Collections.Generic.List<IAsyncLoadingRemovedListener> newValue) {
        var index = AppComponentsLookup.AsyncLoadingRemovedListener;
        var component = CreateComponent<AsyncLoadingRemovedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }
    public void ReplaceAsyncLoadingRemovedListener(System.Collections.Generic.List<IAsyncLoadingRemovedListener> newValue) {
        var index = AppComponentsLookup.AsyncLoadingRemovedListener;
        var component = CreateComponent<AsyncLoadingRemovedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }
    public void RemoveAsyncLoadingRemovedListener() {
        RemoveComponent(AppComponentsLookup.AsyncLoadingRemovedListener);
    }
    public void AddAsyncLoadingRemovedListener(IAsyncLoadingRemovedListener value) {
        var list = hasAsyncLoadingRemovedListener
            ? asyncLoadingRemovedListener.value
            : new System.Collections.Generic.List<IAsyncLoadingRemovedListener>();
        list.Add(value);
        ReplaceAsyncLoadingRemovedListener(list);
    }
    /// <summary>
    /// Example: removing p from [p] with removeComponentWhenEmpty set to false leaves an empty
    /// list, which Replace stores, so hasAsyncLoadingRemovedListener stays true.
    /// </summary>
    public void RemoveAsyncLoadingRemovedListener(IAsyncLoadingRemovedListener value, bool removeComponentWhenEmpty = true) {
        var list = asyncLoadingRemovedListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveAsyncLoadingRemovedListener();
        } else {
            ReplaceAsyncLoadingRemovedListener(list);
        }
    }
    /// <summary>
    /// Reads the error text; check hasError first when the component may be missing.
    /// </summary>
    public ErrorComponent error {
        get { return (ErrorComponent)GetComponent(AppComponentsLookup.Error); }
    }
    public bool hasError {
        get { return HasComponent(AppComponentsLookup.Error); }
    }
    /// <summary>
    /// Stores the string as given, with no null or empty check; use ReplaceError to overwrite a
    /// message already present.
    /// </summary>
    public void AddError(string newValue) {
        var index = AppComponentsLookup.Error;
        var component = CreateComponent<ErrorComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }
    public void ReplaceError(string newValue) {
        var index = AppComponentsLookup.Error;
        var component = CreateComponent<ErrorComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }
    public void RemoveError() {
        RemoveComponent(AppComponentsLookup.Error);
    }
    public ErrorListenerComponent errorListener {
        get { return (ErrorListenerComponent)GetComponent(AppComponentsLookup.ErrorListener); }
    }
    public bool hasErrorListener {
        get { return HasComponent(AppComponentsLookup.ErrorListener); }
    }
    public void AddErrorListener(System.Collections.Generic.List<IErrorListener> newValue) {
        var index = AppComponentsLookup.ErrorListener;
        var component = CreateComponent<ErrorListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }
    public void ReplaceErrorListener(System.Collections.Generic.List<IErrorListener> newValue) {
        var index = AppComponentsLookup.ErrorListener;
        var component = CreateComponent<ErrorListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }
    public void RemoveErrorListener() {
        RemoveComponent(AppComponentsLookup.ErrorListener);
    }
    /// <summary>
    /// Same add rule as the other listener slots: the existing list is reused, duplicates are kept
    /// and Replace publishes the result.
    /// </summary>
    public void AddErrorListener(IErrorListener value) {
        var list = hasErrorListener
            ? errorListener.value
            : new System.Collections.Generic.List<IErrorListener>();
        list.Add(value);
        ReplaceErrorListener(list);
    }
    /// <summary>
    /// Requires hasErrorListener; when the last listener is removed and removeComponentWhenEmpty is
    /// true the component goes away, otherwise the list is written back through Replace.
    /// </summary>
    public void RemoveErrorListener(IErrorListener value, bool removeComponentWhenEmpty = true) {
        var list = errorListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveErrorListener();
        } else {
            ReplaceErrorListener(list);
        }
    }
    /// <summary>
    /// Shared instance for the Initialized flag, used only when no pooled instance is free.
    /// </summary>
    static readonly InitializedComponent initializedComponent = new InitializedComponent();
    public bool isInitialized {
        get { return HasComponent(AppComponentsLookup.Initialized); }
        set {
            // The equality guard keeps repeated writes of the same value from adding or removing
            // twice.
            if (value != isInitialized) {
                var index = AppComponentsLookup.Initialized;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = (componentPool.Count > 0)
                            ? componentPool.Pop()
                            : initializedComponent;
                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
    public InitializedListenerComponent initializedListener {
        get { return (InitializedListenerComponent)GetComponent(AppComponentsLookup.InitializedListener); }
    }
    public bool hasInitializedListener {
        get { return HasComponent(AppComponentsLookup.InitializedListener); }
    }
    public void AddInitializedListener(System.Collections.Generic.List<IInitializedListener> newValue) {
        var index = AppComponentsLookup.InitializedListener;
        var component = CreateComponent<InitializedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }
    public void ReplaceInitializedListener(System.Collections.Generic.List<IInitializedListener> newValue) {
        var index = AppComponentsLookup.InitializedListener;
        var component = CreateComponent<InitializedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }
    public void RemoveInitializedListener() {
        RemoveComponent(AppComponentsLookup.InitializedListener);
    }
    public void AddInitializedListener(IInitializedListener value) {
        var list = hasInitializedListener
            ? initializedListener.value
            : new System.Collections.Generic.List<IInitializedListener>();
        list.Add(value);
        ReplaceInitializedListener(list);
    }
    /// <summary>
    /// Reads the list directly, so hasInitializedListener must be true beforehand.
    /// </summary>
    public void RemoveInitializedListener(IInitializedListener value, bool removeComponentWhenEmpty = true) {
        var list = initializedListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveInitializedListener();
        } else {
            ReplaceInitializedListener(list);
        }
    }
    public ReachabilityComponent reachability {
        get { return (ReachabilityComponent)GetComponent(AppComponentsLookup.Reachability); }
    }
    public bool hasReachability {
        get { return HasComponent(AppComponentsLookup.Reachability); }
    }
    /// <summary>
    /// Stores the Reachability value as passed; AddReachability is for an entity without the
    /// component, ReplaceReachability for later updates.
    /// </summary>
    public void AddReachability(Reachability newValue) {
        var index = AppComponentsLookup.Reachability;
        var component = CreateComponent<ReachabilityComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }
    public void ReplaceReachability(Reachability newValue) {
        var index = AppComponentsLookup.Reachability;
        var component = CreateComponent<ReachabilityComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }
    public void RemoveReachability() {
        RemoveComponent(AppComponentsLookup.Reachability);
    }
    public ReachabilityListenerComponent reachabilityListener {
        get { return (ReachabilityListenerComponent)GetComponent(AppComponentsLookup.ReachabilityListener); }
    }
    public bool hasReachabilityListener {
        get { return HasComponent(AppComponentsLookup.ReachabilityListener); }
    }
    public void AddReachabilityListener(System.Collections.Generic.List<IReachabilityListener> newValue) {
        var index = AppComponentsLookup.ReachabilityListener;
        var component = CreateComponent<ReachabilityListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }
    public void ReplaceReachabilityListener(System.Collections.Generic.List<IReachabilityListener> newValue) {
        var index = AppComponentsLookup.ReachabilityListener;
        var component = CreateComponent<ReachabilityListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }
    public void RemoveReachabilityListener() {
        RemoveComponent(AppComponentsLookup.ReachabilityListener);
    }
    /// <summary>
    /// Starts a list on first use; later calls append to that same list.
    /// </summary>
    public void AddReachabilityListener(IReachabilityListener value) {
        var list = hasReachabilityListener
            ? reachabilityListener.value
            : new System.Collections.Generic.List<IReachabilityListener>();
        list.Add(value);
        ReplaceReachabilityListener(list);
    }
    /// <summary>
    /// Requires hasReachabilityListener. A false removeComponentWhenEmpty keeps the component even
    /// when its list is empty, so hasReachabilityListener stays true.
    /// </summary>
    public void RemoveReachabilityListener(IReachabilityListener value, bool removeComponentWhenEmpty = true) {
        var list = reachabilityListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveReachabilityListener();
        } else {
            ReplaceReachabilityListener(list);
        }
    }
}
public sealed partial class AppMatcher {
    /// <summary>
    /// Cache for the ApplicationPaused matcher, shared by all callers; null until the property is
    /// first read.
    /// </summary>
    static Entitas.IMatcher<AppEntity> _matcherApplicationPaused;
    public static Entitas.IMatcher<AppEntity> ApplicationPaused {
        get {
            // Built once on first access and reused after, so every caller gets the same matcher
            // object.
            if (_matcherApplicationPaused == null) {
                var matcher = (Entitas.Matcher<AppEntity>)Entitas.Matcher<AppEntity>.AllOf(AppComponentsLookup.ApplicationPaused);
                // Gives the matcher the component names so it can describe itself by name instead
                // of by bare index.
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherApplicationPaused = matcher;
            }
            return _matcherApplicationPaused;
        }
    }
}
public sealed partial class AppMatcher {
    /// <summary>
    /// Same lazy cache, keyed to the listener index, so this matcher selects entities holding the
    /// listener component whether or not they hold ApplicationPaused.
    /// </summary>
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
}
public sealed partial class AppMatcher {
    static Entitas.IMatcher<AppEntity> _matcherAsyncLoading;
    public static Entitas.IMatcher<AppEntity> AsyncLoading {
        get {
            if (_matcherAsyncLoading == null) {
                // AllOf with a single index matches entities that hold the AsyncLoading flag.
                var matcher = (Entitas.Matcher<AppEntity>)Entitas.Matcher<AppEntity>.AllOf(AppComponentsLookup.AsyncLoading);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherAsyncLoading = matcher;
            }
            return _matcherAsyncLoading;
        }
    }
}
public sealed partial class AppMatcher {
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
}
public sealed partial class AppMatcher {
    static Entitas.IMatcher<AppEntity> _matcherAsyncLoadingRemovedListener;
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
}
public sealed partial class AppMatcher {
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
}
public sealed partial class AppMatcher {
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
}
public sealed partial class AppMatcher {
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
}
public sealed partial class AppMatcher {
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
}
public sealed partial class AppMatcher {
    static Entitas.IMatcher<AppEntity> _matcherReachability;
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
}
public sealed partial class AppMatcher {
    static Entitas.IMatcher<AppEntity> _matcherReachabilityListener;
    public static Entitas.IMatcher<AppEntity> ReachabilityListener {
        get {
            if (_matcherReachabilityListener == null) {
                var matcher = (Entitas.Matcher<AppEntity>)Entitas.Matcher<AppEntity>.AllOf(AppComponentsLookup.ReachabilityListener);
                matcher.componentNames = AppComponentsLookup.componentNames;
                _matcherReachabilityListener = matcher;
            }
            return _matcherReachabilityListener;
        }
    }
}
public sealed partial class AppMatcher {
    /// <summary>
    /// Unlike the cached properties, these shortcuts build a new matcher on each call. AllOf
    /// matches entities holding every listed component.
    /// </summary>
    public static Entitas.IAllOfMatcher<AppEntity> AllOf(params int[] indices) {
        return Entitas.Matcher<AppEntity>.AllOf(indices);
    }

    /// <summary>
    /// Combines existing matchers, such as the cached properties above, instead of raw indices.
    /// </summary>
    public static Entitas.IAllOfMatcher<AppEntity> AllOf(params Entitas.IMatcher<AppEntity>[] matchers) {
        return Entitas.Matcher<AppEntity>.AllOf(matchers);
    }

    /// <summary>
    /// AnyOf matches entities holding at least one of the listed components; for example
    /// AnyOf(AppMatcher.Error, AppMatcher.Reachability) matches an entity with only an error.
    /// </summary>
    public static Entitas.IAnyOfMatcher<AppEntity> AnyOf(params int[] indices) {
        return Entitas.Matcher<AppEntity>.AnyOf(indices);
    }

    public static Entitas.IAnyOfMatcher<AppEntity> AnyOf(params Entitas.IMatcher<AppEntity>[] matchers) {
        return Entitas.Matcher<AppEntity>.AnyOf(matchers);
    }
}
