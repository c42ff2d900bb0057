using UnityEngine;

//! Class of the in-game menu on the gameplay object.
public class InGameMenu : MonoBehaviour
{
	/// <summary>
	/// The in-game GUI objects; [3] is the pause button.
	/// </summary>
	public GameObject[] guiVeci;

	//! The method that resumes the game after a pause.
	/*! Shows again what the pause hid and starts the song with the difficulty's time scale.
	 */
	public void resume2()
	{
		GuitarGameplay hra = GetComponent<GuitarGameplay>();
		guiVeci[3].SetActive(true);
		hra.nguiLabely[0].SetActive(true);
		hra.kamera[1].SetActive(true);
		gameObject.SendMessage("startHry");
	}
}
