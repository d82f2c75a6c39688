/*
 * Creates an entity in the command context with the CleanupPreviousRound flag plus the Command
 * marker, which CleanupPreviousRoundCommandSystem then reacts to.
 */
using Entitas;
using UnityEngine;

public static class CleanupPreviousRoundCommandContextExtension
{

    public static CommandEntity CreateCleanupPreviousRound(this CommandContext context)
    {
        var entity = context.CreateEntity();
        entity.isCleanupPreviousRound = true;
        entity.isCommand = true;
        return entity;
    }
}
