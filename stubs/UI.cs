// Stand-in for the UnityEngine.UI namespace: Node.cs imports it and uses none of its members.
namespace UnityEngine.UI {

	public class Text : Component {
	}
}
