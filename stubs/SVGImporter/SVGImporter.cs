// Stand-in for SVG Importer (SVGImporter): vector assets, the UI and world components that show them, and a frame animator.
using UnityEngine;

namespace SVGImporter {
	/// <summary>A named vector graphic asset.</summary>
	public class SVGAsset : UnityEngine.Object {
	}

	/// <summary>UI graphic that shows an SVGAsset.</summary>
	public class SVGImage : UnityEngine.UI.Graphic {
		public SVGAsset vectorGraphics { get; set; }
	}

	/// <summary>World-space renderer that shows an SVGAsset with a tint colour and material.</summary>
	public class SVGRenderer : Component {
		public SVGAsset vectorGraphics { get; set; }
		public Color color { get; set; } = new Color(1f, 1f, 1f, 1f);
		public Material opaqueMaterial { get; set; }
	}

	/// <summary>Holds frames; setting frameIndex shows that frame on the SVGImage or SVGRenderer of the same GameObject.</summary>
	public class SVGFrameAnimator : MonoBehaviour {
		public SVGAsset[] frames;

		float mFrameIndex;

		public float frameIndex {
			get { return mFrameIndex; }
			set {
				mFrameIndex = value;
				ShowFrame();
			}
		}

		void ShowFrame() {
			if (frames == null || frames.Length == 0 || gameObject == null) {
				return;
			}
			int index = (int)mFrameIndex;
			if (index < 0) index = 0;
			if (index > frames.Length - 1) index = frames.Length - 1;
			SVGAsset frame = frames[index];

			SVGImage image = gameObject.GetComponent<SVGImage>();
			if (image != null) {
				image.vectorGraphics = frame;
			}
			SVGRenderer renderer = gameObject.GetComponent<SVGRenderer>();
			if (renderer != null) {
				renderer.vectorGraphics = frame;
			}
		}
	}
}
