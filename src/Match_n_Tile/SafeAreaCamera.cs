/*
 * Fits the main orthographic camera to a target width, then enlarges and shifts it so the view
 * stays clear of the unsafe screen insets.
 */
using UnityEngine;

namespace Match_n_Tile {
    [ExecuteInEditMode]
    [RequireComponent(typeof(Camera))]
    public class SafeAreaCamera : AbstractSafeArea {
        [SerializeField]
        private float _minSize;

        [SerializeField]
        private float _targetWidth;
        
        private Vector3 _position;

        protected override void Awake() {
            _position = transform.position;

            base.Awake();
        }

        private void updateWidth() {
            Camera.main.orthographicSize = Mathf.Max(_targetWidth / Camera.main.aspect, _minSize);
        }
        
        protected override void UpdateLayout(Rect safeArea) {
            updateWidth();
            
            // offsetY is the top inset minus the bottom inset, and totalInsetY is their sum, in
            // pixels; e.g. top 100 and bottom 40 give an offset of 60 and a total of 140.
            var offsetY = Screen.height - safeArea.yMax - safeArea.yMin;
            var totalInsetY = Screen.height - safeArea.yMax + safeArea.yMin;
            
            Camera.main.orthographicSize += totalInsetY * (Camera.main.orthographicSize / Screen.height);

            var unitRatio = Camera.main.orthographicSize / Screen.height;

            transform.position = _position + new Vector3(0, offsetY * unitRatio, 0);
        }
    }
}
