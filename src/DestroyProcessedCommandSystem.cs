/*
 * During the cleanup phase, destroys every command entity flagged Processed. Entities are copied
 * into a reused buffer first, because destroying one removes it from the group being iterated.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class DestroyProcessedCommandSystem : ICleanupSystem
{

    readonly IGroup<CommandEntity> _group;
    readonly List<CommandEntity> _buffer = new List<CommandEntity>();

    public DestroyProcessedCommandSystem(Contexts contexts)
    {
        _group = contexts.command.GetGroup(CommandMatcher.Processed);
    }

    public void Cleanup()
    {
        foreach (var command in _group.GetEntities(_buffer))
        {
            command.Destroy();
        }
    }

}
