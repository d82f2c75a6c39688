// Stand-in for TextMesh Pro (TMPro): TextMeshProUGUI holds text, colour and font; TMP_FontAsset is opaque.
using UnityEngine;

namespace TMPro
{
    public class TMP_FontAsset : ScriptableObject
    {
    }

    public class TextMeshProUGUI : MonoBehaviour
    {
        public string text { get; set; } = "";
        public Color color { get; set; } = Color.white;
        public TMP_FontAsset font { get; set; }
    }
}
