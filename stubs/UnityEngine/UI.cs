// Stand-in for the Unity engine's UI (UnityEngine.UI) and the namespaces the scripts import but do not use.
// The start calls a button's wired method the way a tap would.
namespace UnityEngine.UI
{
	public class Graphic : Behaviour { }
	public class Text : Graphic { public string text = ""; }
	public class Image : Graphic { public Sprite sprite; }
	public class Selectable : Behaviour { public bool interactable = true; }
	public class Button : Selectable { }
	public class Toggle : Selectable { public bool isOn; }
}
namespace UnityEngine.SceneManagement { internal static class Imported { } }
namespace UnityEngine.EventSystems { internal static class Imported { } }
