/*
 * Bundles the game and game-state event systems into one feature, game first.
 */
using System.Runtime.CompilerServices;
using UnityEngine.Scripting;

public sealed class EventSystems : Feature
{
    public EventSystems(Contexts contexts)
    {
        Add(new GameEventSystems(contexts));
        Add(new GameStateEventSystems(contexts));
    }
}
