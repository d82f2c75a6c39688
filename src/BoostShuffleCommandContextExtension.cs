/*
 * Creates an entity in the command context with the BoostShuffle flag and the shared Command
 * marker, and returns it to the caller.
 */
using Entitas;
using UnityEngine;

public static class BoostShuffleCommandContextExtension
{

    public static CommandEntity CreateBoostShuffle(this CommandContext context)
    {
        var entity = context.CreateEntity();
        entity.isBoostShuffle = true;
        entity.isCommand = true;
        return entity;
    }
}
