// Stand-in for NGUI (the UI kit the game's scenes use): UILabel, UIToggle and TweenScale, with the
// members the game's scripts call. Not NGUI: nothing is drawn and no tween plays.
using UnityEngine;

//! A text label.
public class UILabel : MonoBehaviour
{
	public string text = "";
}

//! A check box; a tap flips value.
public class UIToggle : MonoBehaviour
{
	public bool value;
}

//! Scales its object over a tween; ResetToBeginning puts the tween back at its start.
public class TweenScale : MonoBehaviour
{
	public float tweenFactor;

	public void ResetToBeginning()
	{
		tweenFactor = 0;
	}
}
