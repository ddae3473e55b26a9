// Stand-in for the NGUI interface kit: only the members that the scripts, the example and the
// tests call. Nothing is drawn; the widgets keep their values.
using UnityEngine;

public class UISlider : MonoBehaviour {
	private float mValue;

	/// <summary>
	/// Kept within 0..1; setting it, as a drag does, sends OnSliderChange to the slider's object.
	/// </summary>
	public float sliderValue {
		get { return mValue; }
		set {
			mValue = value < 0 ? 0 : value > 1 ? 1 : value;
			gameObject.SendMessage("OnSliderChange", mValue);
		}
	}
}

public class UIPanel : MonoBehaviour {
	public Vector4 clipRange;
}

public class UIGrid : MonoBehaviour {
	public float cellWidth;
}

public class UIAtlas : MonoBehaviour {
	public UIAtlas replacement;
}

public class UIFont : MonoBehaviour {
	public UIFont replacement;
}

public class UILabel : MonoBehaviour {
	public string text;
}

public class UIFilledSprite : MonoBehaviour {
}

public static class NGUITools {
	public static void SetActive(GameObject go, bool state) {
		go.SetActive(state);
	}
}
