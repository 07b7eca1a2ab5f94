/*
 * Rebuilds the room from saved state. Start first clears earlier item objects, then copies saved
 * stats into the Buy component on "BuyB" and refreshes it. For each item category it reads a saved
 * level from PlayerPrefs and spawns that category's prefab with the level's sprite, scale and
 * position. It ends by showing only the home canvas and starting the tutorial when it is not
 * marked done. Gmov resets the stored progress to starting values and switches to the game-over
 * canvas.
 */
using UnityEngine;

public class SaveLoad : MonoBehaviour 
{
	/// <summary>
	/// Saved item levels, filled in Start; each picks a case below, and a missing key reads as 0.
	/// </summary>
	public int Monitor;
	public int Key;
	public int Mouse;
	public int Cheir;
	public int Sistem;

	public GameObject MonPref;
	public Sprite[] MonSp;

	public GameObject KeyPref;
	public Sprite[] KeySp;

	public GameObject MousePref;
	public Sprite[] MouseSp;

	public GameObject CheirPref;
	public Sprite[] CheirSp;

	public GameObject SistemPref;
	public Sprite[] SistemSp;

	public void Start()
	{
		// Runs before anything is spawned, so a repeated Start replaces the item objects rather
		// than adding to them.
		Delete ();

		// Missing keys read as 0. boost is never saved and restarts at 0, and UpdStat comes last
		// so it sees the loaded values.
		GameObject.Find ("BuyB").GetComponent <Buy>().Money = PlayerPrefs.GetInt ("Money");
		GameObject.Find ("BuyB").GetComponent <Buy>().Eat = PlayerPrefs.GetInt ("Eat");
		GameObject.Find ("BuyB").GetComponent <Buy>().Stat = PlayerPrefs.GetInt ("Stat");
		GameObject.Find ("BuyB").GetComponent <Buy>().Stat1 = PlayerPrefs.GetInt ("Stat1");
		GameObject.Find ("BuyB").GetComponent <Buy>().Stat2 = PlayerPrefs.GetInt ("Stat2");
		GameObject.Find ("BuyB").GetComponent <Buy>().st1 = PlayerPrefs.GetFloat ("st1");
		GameObject.Find ("BuyB").GetComponent <Buy>().st2 = PlayerPrefs.GetFloat ("st2");
		GameObject.Find ("BuyB").GetComponent <Buy>().boost = 0.0f;
		GameObject.Find ("BuyB").GetComponent <Buy>().UpdStat ();

		Monitor = PlayerPrefs.GetInt ("Monitor");
		// Levels 0–2 are handled; any other stored value spawns no object for this category.
		switch (Monitor) 
		{
		case 0: 
			GameObject Mon1 = Instantiate (MonPref);
			Mon1.GetComponent <SpriteRenderer>().sprite = MonSp[0];
			Mon1.GetComponent <Transform>().localScale = new Vector3 (0.54f, 0.54f, 0.54f);
			Mon1.transform.position = new Vector3(1.01f,	0.81f,	-1.0f);
		break;
		case 1: 
			GameObject Mon2 = Instantiate (MonPref);
			Mon2.GetComponent <SpriteRenderer>().sprite = MonSp[1];
			Mon2.GetComponent <Transform>().localScale = new Vector3 (1.1f, 1.1f, 1.1f);
			Mon2.transform.position = new Vector3(0.88f	,0.79f	,-1.0f);
				break;
		case 2: 
			GameObject Mon3 = Instantiate (MonPref);
			Mon3.GetComponent <SpriteRenderer>().sprite = MonSp[2];
			Mon3.GetComponent <Transform>().localScale = new Vector3 (1.1f, 1.1f, 1.1f);
			Mon3.transform.position = new Vector3(0.939f	,1.002f	,-1.0f);
				break;
		}		

		Key = PlayerPrefs.GetInt ("Key");
		// Levels 0 and 1 differ in sprite and position but share a scale.
		switch (Key) 
		{
		case 0: 
			GameObject Key1 = Instantiate (KeyPref);
			Key1.GetComponent <SpriteRenderer>().sprite = KeySp[0];
			Key1.GetComponent <Transform>().localScale = new Vector3 (1.387f, 1.387f, 1.387f);
			Key1.transform.position = new Vector3(1.338f,	-0.131f,	-0.970f);
			break;
		case 1: 
			GameObject Key2 = Instantiate (KeyPref);
			Key2.GetComponent <SpriteRenderer>().sprite = KeySp[1];
			Key2.GetComponent <Transform>().localScale = new Vector3 (1.387f, 1.387f, 1.387f);
			Key2.transform.position = new Vector3(0.981f ,	-0.182f	,-0.970f);
			break;
		}


		Mouse = PlayerPrefs.GetInt ("Mouse");
		// Both levels share position and scale; only the sprite changes.
		switch (Mouse) 
		{
		case 0: 
			GameObject Mouse1 = Instantiate (MousePref);
			Mouse1.GetComponent <SpriteRenderer>().sprite = MouseSp[0];
			Mouse1.GetComponent <Transform>().localScale = new Vector3 (1.387f, 1.387f, 1.387f);
			Mouse1.transform.position = new Vector3(-0.314f,	0.152f	,-0.970f);
			break;
		case 1: 
			GameObject Mouse2 = Instantiate (MousePref);
			Mouse2.GetComponent <SpriteRenderer>().sprite = MouseSp[1];
			Mouse2.GetComponent <Transform>().localScale = new Vector3 (1.387f, 1.387f, 1.387f);
			Mouse2.transform.position = new Vector3(-0.314f,	0.152f	,-0.970f);
			break;
		}


		Cheir = PlayerPrefs.GetInt ("Cheir");
		// Only level 0 is handled here.
		switch (Cheir) 
		{
		case 0: 
			GameObject Cheir1 = Instantiate (CheirPref);
			Cheir1.GetComponent <SpriteRenderer>().sprite = CheirSp[0];
			Cheir1.GetComponent <Transform>().localScale = new Vector3 (1.387f, 1.387f, 1.387f);
			Cheir1.transform.position = new Vector3(0.050f	,-1.940f	,-0.980f);
			break;
		}

		Sistem = PlayerPrefs.GetInt ("Sistem");
		// Levels 0–2 each have their own sprite and scale, and level 2 is also shifted slightly.
		switch (Sistem) 
		{
		case 0: 
			GameObject Sistem1 = Instantiate (SistemPref);
			Sistem1.GetComponent <SpriteRenderer>().sprite = SistemSp[0];
			Sistem1.GetComponent <Transform>().localScale = new Vector3 (1.387f, 1.387f, 1.387f);
			Sistem1.transform.position = new Vector3(2.370f	,-2.030f	,-0.900f);
			break;
		case 1: 
			GameObject Sistem2 = Instantiate (SistemPref);
			Sistem2.GetComponent <SpriteRenderer>().sprite = SistemSp[1];
			Sistem2.GetComponent <Transform>().localScale = new Vector3 (1.5f, 1.5f, 1.5f);
			Sistem2.transform.position = new Vector3(2.370f	,-2.030f	,-0.900f);
			break;
		case 2: 
			GameObject Sistem3 = Instantiate (SistemPref);
			Sistem3.GetComponent <SpriteRenderer>().sprite = SistemSp[2];
			Sistem3.GetComponent <Transform>().localScale = new Vector3 (1.2f, 1.2f, 1.2f);
			Sistem3.transform.position = new Vector3(2.460f	,-1.980f	,-0.900f);
				break;
		}


		// Only the home canvas stays visible, and the Static button component is re-enabled.
		GameObject.Find ("Pokaz").GetComponent<Canvas>().enabled = false;
		GameObject.Find ("Stat").GetComponent<Canvas>().enabled = false;
		GameObject.Find ("BuyTexn").GetComponent<Canvas>().enabled = false;
		GameObject.Find ("BuyMain").GetComponent<Canvas>().enabled = false;
		GameObject.Find ("HomeG").GetComponent<Canvas>().enabled = true;
		GameObject.Find ("Static").GetComponent<UnityEngine.UI.Button>().enabled = true;


		// A missing Tutorial key reads as 0, so a fresh save starts the tutorial.
		if (PlayerPrefs.GetInt ("Tutorial") != 1) {
			GameObject.Find ("BuyB").GetComponent <Buy>().StartTutorial(1);
		}
	}

	/// <summary>
	/// Only Money and Eat change on the live Buy component. The other stats and item levels are
	/// reset in PlayerPrefs and take effect the next time Start reads them, since nothing is
	/// respawned here.
	/// </summary>
	public void Gmov()
	{
		GameObject.Find ("BuyB").GetComponent <Buy>().Money = 5;
		GameObject.Find ("BuyB").GetComponent <Buy>().Eat = 10;

		Monitor = 0;
		Key = 0;
		Mouse = 0;
		Sistem = 0;
		PlayerPrefs.SetInt("Mouse", Mouse);
		PlayerPrefs.SetInt("Monitor", Monitor);
		PlayerPrefs.SetInt("Key", Key);
		PlayerPrefs.SetInt("Sistem", Sistem);
		PlayerPrefs.SetInt("Compan", 0);
		PlayerPrefs.SetInt("Book", 0);
		PlayerPrefs.SetInt("Bas", 0);
		PlayerPrefs.SetInt("Clock", 0);
		PlayerPrefs.SetInt("Clot", 0);

		PlayerPrefs.SetInt ("Eat", 10);
		PlayerPrefs.SetInt ("Money", 5);
		PlayerPrefs.SetInt("Compan", 0);
		PlayerPrefs.SetInt ("Stat", 0);
		PlayerPrefs.SetInt ("Stat1", 0);
		PlayerPrefs.SetInt ("Stat2", 0);
		PlayerPrefs.SetFloat ("st1", 0);
		PlayerPrefs.SetFloat ("st2", 0);



		// Shows the game-over canvas and hides the home canvas and every panel.
		GameObject.Find ("GameO").GetComponent<Canvas>().enabled = true;

		GameObject.Find ("HomeG").GetComponent<Canvas>().enabled = false;


		GameObject.Find ("Pokaz").GetComponent<Canvas>().enabled = false;
		GameObject.Find ("Stat").GetComponent<Canvas>().enabled = false;
		GameObject.Find ("BuyTexn").GetComponent<Canvas>().enabled = false;
		GameObject.Find ("BuyMain").GetComponent<Canvas>().enabled = false;
		GameObject.Find ("WorkM").GetComponent<Canvas>().enabled = false;
	}

	/// <summary>
	/// FindGameObjectWithTag returns one object, so each call destroys at most one instance per
	/// tag, and Destroy completes at the end of the frame.
	/// </summary>
	private void Delete()
	{
		Destroy(GameObject.FindGameObjectWithTag ("Sistem"));

		Destroy(GameObject.FindGameObjectWithTag ("Mouse"));

		Destroy(GameObject.FindGameObjectWithTag ("Monitor"));

		Destroy(GameObject.FindGameObjectWithTag ("Keyboard"));

		Destroy(GameObject.FindGameObjectWithTag ("Cheir"));
	}

}
