// Stand-in for TextMesh Pro and its base in Unity's UI: a text component that keeps the text it is
// given; nothing is drawn.
namespace UnityEngine.UI
{
    public class MaskableGraphic : MonoBehaviour { }
}

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.UI.MaskableGraphic
    {
        public string text;
        public void SetText(string sourceText) => text = sourceText;
    }
}
