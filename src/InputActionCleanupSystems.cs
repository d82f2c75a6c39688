/*
 * Feature that runs the cleanup that destroys Processed input-action entities.
 */
using Entitas;

public sealed class InputActionCleanupSystems : Feature
{
    public InputActionCleanupSystems(Contexts contexts)
    {
        Add(new DestroyProcessedInputActionSystem(contexts));
    }
}
