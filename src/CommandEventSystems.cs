/// <summary>
/// Wraps a single event system, built from the shared Contexts, as a Feature.
/// </summary>
public sealed class CommandEventSystems: Feature {

    public CommandEventSystems(Contexts contexts) {
        Add(new CommandLinkEventSystem(contexts));
    }
}
