using UnityEngine;

//! Class of the end menu on the gameplay object.
public class MainMenu : MonoBehaviour
{
	/// <summary>
	/// The end menu object.
	/// </summary>
	public GameObject menuKonec;

	//! The method that freezes the finished round and shows the end menu.
	public void ukazPauzuProRTM2()
	{
		Time.timeScale = 0;
		GetComponent<SongPlayer>().Pause();
		menuKonec.SetActive(true);
	}
}
