/*
 * Unique game-state record of the pixel insets from each screen edge, plus the banner's height and
 * side.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Match_n_Tile {
    [GameState, Unique]
    [Event(EventTarget.Any)]
    public sealed class SafeAreaComponent : IComponent {
        public int top;
        public int bottom;
        public int left;
        public int right;
        public int bannerSize;
        public BannerPosition bannerPosition;
    }
}
