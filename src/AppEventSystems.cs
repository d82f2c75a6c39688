/// <summary>
/// Bundles six event systems into one Feature, each built from the same Contexts, and runs them in
/// the order they are added here.
/// </summary>
public sealed class AppEventSystems: Feature {

    public AppEventSystems(Contexts contexts) {
        Add(new InitializedEventSystem(contexts));
        Add(new ApplicationPausedEventSystem(contexts));
        Add(new AsyncLoadingEventSystem(contexts));
        Add(new AsyncLoadingRemovedEventSystem(contexts));
        Add(new ErrorEventSystem(contexts));
        Add(new ReachabilityEventSystem(contexts));
    }
}
