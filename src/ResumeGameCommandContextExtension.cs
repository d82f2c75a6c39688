/*
 * Creates a command entity tagged with the ResumeGame flag and the Command marker, and returns it.
 */
using Entitas;
using UnityEngine;

public static class ResumeGameCommandContextExtension
{

    public static CommandEntity CreateResumeGame(this CommandContext context)
    {
        var entity = context.CreateEntity();
        entity.isResumeGame = true;
        entity.isCommand = true;
        return entity;
    }
}
