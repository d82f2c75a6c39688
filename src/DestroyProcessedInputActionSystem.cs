/*
 * Destroys every input-action entity flagged Processed when cleanup runs.
 */
using System.Collections.Generic;
using Entitas;

public sealed class DestroyProcessedInputActionSystem : ICleanupSystem
{
    readonly IGroup<InputActionEntity> _group;
    readonly List<InputActionEntity> _buffer = new List<InputActionEntity>();

    public DestroyProcessedInputActionSystem(Contexts contexts)
    {
        _group = contexts.inputAction.GetGroup(InputActionMatcher.Processed);
    }

    public void Cleanup()
    {
        // Iterates a copy held in the reused buffer, because destroying an entity removes it from
        // the group.
        foreach (var entity in _group.GetEntities(_buffer))
        {
            entity.Destroy();
        }
    }
}
