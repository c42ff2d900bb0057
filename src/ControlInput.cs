using UnityEngine;

//! Class that reads the player's input on the five strings.
/*! It sits on the "Guitar" object; string i has the button object "StringButton" + (i + 1).
 */
public class ControlInput : MonoBehaviour
{
	/// <summary>
	/// The string button objects.
	/// </summary>
	private GameObject[] tlacitka;

	//! The method that finds the string buttons.
	void Awake()
	{
		tlacitka = new GameObject[5];
		for (int i = 0; i < 5; ++i)
		{
			tlacitka[i] = GameObject.Find("StringButton" + (i + 1).ToString());
		}
	}

	//! The method that returns the button object of the string.
	public GameObject GetStringButton(int index)
	{
		return tlacitka[index];
	}

	//! The method that returns whether the string's key is held.
	public bool IsButtonPressed(int index)
	{
		return Input.GetKey(tlacitka[index].GetComponent<StringButton>().Key);
	}

	//! The method that returns whether the string's key was pressed this frame.
	public bool WasButtonJustPressed(int index)
	{
		return Input.GetKeyDown(tlacitka[index].GetComponent<StringButton>().Key);
	}
}
