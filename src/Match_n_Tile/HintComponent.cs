/*
 * Flag on a piece marking it as hinted, with events for adding and removing it.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;


namespace Match_n_Tile {
    [Game, Event(EventTarget.Self), Event(EventTarget.Self, EventType.Removed)]
    public class HintComponent : IComponent {
    }
}
