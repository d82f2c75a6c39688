/*
 * Runs the hint systems in order: start, reset, mark pieces, then clear the marks.
 */
namespace Match_n_Tile {
    public sealed class HintSystems : Feature {
        public HintSystems(Contexts contexts) {
            Add(new StartHintSystem(contexts));
            Add(new ResetHintSystem(contexts));
            Add(new AddHintToPiecesSystem(contexts));
            Add(new RemoveHintsSystem(contexts));
        }
    }
}
