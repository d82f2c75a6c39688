/*
 * Unique game-state score multiplier, with an event for any listener.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Match_n_Tile {
    
    [GameState, Unique]
    [Event(EventTarget.Any)]
    public sealed class ScoreMultiplierComponent : IComponent
    {
        public int value;
    }
}
