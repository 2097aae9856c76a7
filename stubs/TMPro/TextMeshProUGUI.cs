// Stand-in for TextMesh Pro (TMPro): a UI text graphic holding its text.
namespace TMPro {
	public class TextMeshProUGUI : UnityEngine.UI.Graphic {
		public string text { get; set; }
	}
}
