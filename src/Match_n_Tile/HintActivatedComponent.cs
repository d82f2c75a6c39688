/*
 * Unique game-state flag marking that a hint is active, with self events.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;


namespace Match_n_Tile {
    [GameState, Unique]
    [Event(EventTarget.Self)]
    public class HintActivatedComponent : IComponent {
    }
}
