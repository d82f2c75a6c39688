/*
 * Turns the stored safe-area insets into a screen rectangle and passes it to the subclass's
 * UpdateLayout. Awake registers this object as a safe-area listener on a new game-state entity. If
 * a safe area is already stored, Awake applies it at once, so objects created later still get the
 * current insets. OnDestroy destroys that listener entity.
 */
using Entitas;
using UnityEngine;

namespace Match_n_Tile {
    public abstract class AbstractSafeArea : MonoBehaviour, ISafeAreaListener {
        protected Contexts _contexts;
        GameStateEntity _safeAreaListener;

        protected abstract void UpdateLayout(Rect area);

        protected virtual void Awake() {
            _contexts = Contexts.sharedInstance;

            _safeAreaListener = _contexts.gameState.CreateEntity();
            _safeAreaListener.AddSafeAreaListener(this);

            if (_contexts.gameState.hasSafeArea) {
                SafeAreaComponent safeArea = _contexts.gameState.safeArea;
                OnSafeArea(_contexts.gameState.safeAreaEntity, safeArea.top, safeArea.bottom, safeArea.left,
                    safeArea.right, safeArea.bannerSize, safeArea.bannerPosition);
            }
        }

        protected virtual void OnDestroy() {
            _safeAreaListener.Destroy();
        }

        public void OnSafeArea(GameStateEntity entity, int top, int bottom, int left, int right, int bannerSize,
            BannerPosition bannerPosition) {
            Rect safeArea = new Rect();
            // Insets are pixels measured from each screen edge; e.g. with height 2000 and top 80,
            // yMax is 1920. The banner then shrinks the side it sits on.
            safeArea.yMax = Screen.height - top;
            safeArea.yMin = bottom;
            safeArea.xMin = left;
            safeArea.xMax = Screen.width - right;

            switch (bannerPosition) {
                case BannerPosition.Top:
                    safeArea.yMax -= bannerSize;
                    break;
                case BannerPosition.Bottom:
                    safeArea.yMin += bannerSize;
                    break;
            }

            UpdateLayout(safeArea);
        }
    }
}
