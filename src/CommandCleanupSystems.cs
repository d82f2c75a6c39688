/// <summary>
/// Groups command cleanup into one feature; its constructor adds a single
/// DestroyProcessedCommandSystem built from the given contexts.
/// </summary>
public sealed class CommandCleanupSystems : Feature {
    public CommandCleanupSystems(Contexts contexts) {
        Add(new DestroyProcessedCommandSystem(contexts));
    }
}
