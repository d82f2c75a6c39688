/*
 * At start-up, converts Unity's safe-area rectangle into per-edge pixel insets and stores them
 * with the configured banner height and position. AbstractSafeArea turns these back into a
 * rectangle. The int casts truncate fractional coordinates.
 */
using Entitas;
using UnityEngine;

namespace Match_n_Tile {
    public sealed class SafeAreaSystem : IInitializeSystem {
        readonly Contexts _contexts;
        
        static ConfigService configService => AppServices.configService;

        public SafeAreaSystem(Contexts contexts) {
            _contexts = contexts;
        }

        public void Initialize() {
            Rect safeArea = Screen.safeArea;

            _contexts.gameState.SetSafeArea(Screen.height - (int) safeArea.yMax,
                (int) safeArea.yMin,
                (int) safeArea.xMin,
                Screen.width - (int) safeArea.xMax,
                configService.viewConfig.bannerHeight,
                configService.viewConfig.bannerPosition);
        }
    }
}
