/*
 * Bundles the game and game-state cleanup systems into one feature, game first.
 */
using System.Runtime.CompilerServices;
using UnityEngine.Scripting;

public sealed class CleanupSystems : Feature
{
    public CleanupSystems(Contexts contexts)
    {
        Add(new GameCleanupSystems(contexts));
        Add(new GameStateCleanupSystems(contexts));
    }
}
