/*
 * Creates a command entity that carries PauseGame(silent), which PauseGameCommandSystem copies
 * into the game-state pause component.
 */
using Entitas;
using UnityEngine;

public static class PauseGameCommandContextExtension
{

    public static CommandEntity CreatePauseGame(this CommandContext context, bool silent)
    {
        var entity = context.CreateEntity();
        entity.AddPauseGame(silent);
        entity.isCommand = true;
        return entity;
    }
}
