// Stand-in for Data Bind for Unity (Slash.Unity.DataBind): a data context base class, bindable properties and the component holding a context.
namespace Slash.Unity.DataBind.Core.Data {
	/// <summary>Base class of data contexts.</summary>
	public class Context {
		public Context() {
		}
	}

	/// <summary>A bindable value.</summary>
	public class Property<T> {
		public Property() {
		}

		public T Value { get; set; }
	}
}

namespace Slash.Unity.DataBind.Core.Presentation {
	/// <summary>Component that holds the data context of its GameObject.</summary>
	public class ContextHolder : UnityEngine.MonoBehaviour {
		public Slash.Unity.DataBind.Core.Data.Context Context { get; set; }
	}
}
