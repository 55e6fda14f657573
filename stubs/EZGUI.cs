// Stand-in for the EZ GUI plug-in (UIManager, UIPanel, UISlider, PackedSprite, UIScrollList,
// UIButton): not EZ GUI; nothing is drawn. A button's tap, from the host's "click", calls the
// script and method set on it, as EZ GUI's inspector does.
using UnityEngine;

public class UIManager : MonoBehaviour
{
	public static UIManager instance;
	public bool blockInput;
	void Awake () { instance = this; }
}

public class UIPanelManager
{
	public enum SHOW_MODE { BringInBack }
}

public class UIPanel : MonoBehaviour
{
	public void StartTransition (UIPanelManager.SHOW_MODE mode) { gameObject.SetActive (true); }
}

public class UISlider : MonoBehaviour
{
	public float Value;
}

public class PackedSprite : MonoBehaviour
{
	// The animation frame shown.
	public int frame;
	public void PlayAnim (int index) { frame = index; }
}

public class UIScrollList : MonoBehaviour
{
	public float itemSpacing = 3;
	int count;
	public void AddItem (GameObject item)
	{
		item.transform.parent = transform;
		item.transform.localPosition = new Vector3 (count++ * itemSpacing, 0, 0);
	}
}

public class UIButton : MonoBehaviour
{
	public enum CONTROL_STATE { NORMAL, DISABLED }
	public MonoBehaviour scriptWithMethodToInvoke;
	public string methodToInvoke = "";
	public CONTROL_STATE controlState;

	public void SetControlState (CONTROL_STATE state) { controlState = state; }

	// False when the button is disabled and ignores the tap.
	public bool Tap ()
	{
		if (controlState == CONTROL_STATE.DISABLED)
			return false;
		if (scriptWithMethodToInvoke != null)
			Engine.Call (scriptWithMethodToInvoke, methodToInvoke, null);
		return true;
	}
}
