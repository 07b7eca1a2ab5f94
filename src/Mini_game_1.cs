/*
 * Runs a timed catching round. Start shows the Pause canvas and resets the saved counters, and
 * GoPlay starts play. Each Update then spawns objects, moves the player and the PackObj catcher,
 * counts Ti down and shows the PlayerPrefs counters that MiniGame1_PackObj writes. The shared
 * field a counts objects in play: spawning adds one, and catching or falling out of view removes
 * one. The round ends when Pack reaches 15 or Ti drops below zero; leftovers are then removed, the
 * best score is kept and money is paid once with an interstitial ad.
 */
using UnityEngine;

public class Mini_game_1 : MonoBehaviour {
	
	public GameObject[] Money;
	public float Ti;
	public Camera cam;
	float blink=0.01f;
	int score;
	int monS;
	int roll;
	/// <summary>
	/// While a is below s, GoMoney spawns one object per frame.
	/// </summary>
	public int a = 1;
	public int s = 2;
	bool pause;
	bool gmov;
	bool paid;
	const string interstitialId = "ca-app-pub-0000000000000000/0000000000";
	GoogleMobileAds.Api.InterstitialAd interstitial;
	void Start () {
		paid = false;
		pause = true;
		gmov = false;
		GameObject.Find ("Canvas").GetComponent<Canvas> ().enabled = false;
		GameObject.Find ("Pause").GetComponent<Canvas> ().enabled = true;
		GameObject.Find ("GmOv").GetComponent<Canvas> ().enabled = false;
		GameObject.Find ("OutB").GetComponent<Canvas> ().enabled = false;

		if (PlayerPrefs.GetInt ("Book") == 1) {
			Ti = 15f;
		} else {
			Ti = 10f;
		}
		// Cleared so the counters shown in Update start from zero whatever an earlier round saved.
		PlayerPrefs.SetInt ("ScoreM1", 0);
		PlayerPrefs.SetInt ("Pack", 0);
		Time.timeScale = 1;
	}
	void Update () {

		if(pause == true) {
			// Alpha swings from 0 to 1 and back every two seconds.
			blink = Mathf.PingPong(Time.time, 1f);	
			GameObject.Find("Start").GetComponent<UnityEngine.UI.Text>().color = new Color(0,0,0,Mathf.PingPong(blink,1f));
		}
		if (pause == false && gmov ==false) {
			GoMoney();
			GameObject.Find("PackScore").GetComponent<UnityEngine.UI.Text>().text = PlayerPrefs.GetInt("Pack").ToString()+"/15";
			GameObject.Find("Score").GetComponent<UnityEngine.UI.Text>().text = PlayerPrefs.GetInt("ScoreM1").ToString();
			// The catcher follows the player's x and y but stays at depth 80, where objects spawn,
			// while Player is kept at 70.
			GameObject.Find ("PackObj").GetComponent<Transform> ().position = new Vector3 (GameObject.Find ("Player").GetComponent<Transform> ().position.x,GameObject.Find ("Player").GetComponent<Transform> ().position.y , 80);
			if(PlayerPrefs.GetInt ("Pack") >=15){
				gmov = true;
				GameObject.Find ("Canvas").GetComponent<Canvas> ().enabled = false;
				GameObject.Find ("GmOv").GetComponent<Canvas> ().enabled = true;
			}
		}
		// Runs every frame once the round is over; the paid flag makes the payout and ad request
		// happen only once.
		if (gmov == true) {
			Delet ();
			if(PlayerPrefs.GetInt("ScoreM1")>PlayerPrefs.GetInt("ScoreM2")){
				PlayerPrefs.SetInt("ScoreM2", PlayerPrefs.GetInt("ScoreM1"));
			}
			GameObject.Find("ScoreR").GetComponent<UnityEngine.UI.Text>().text = PlayerPrefs.GetInt("ScoreM2").ToString();

			if(paid == false){
				interstitial = new GoogleMobileAds.Api.InterstitialAd( interstitialId );
				GoogleMobileAds.Api.AdRequest request = new GoogleMobileAds.Api.AdRequest.Builder().AddTestDevice(GoogleMobileAds.Api.AdRequest.TestDeviceSimulator).AddTestDevice("TEST_DEVICE_ID").Build();
				interstitial.LoadAd(request);
				interstitial.OnAdLoaded +=OnLoad;
				roll = UnityEngine.Random.RandomRange(1,7);
				// roll is 1 to 6, so with Book set to 1 there is a one in six chance of double
				// pay; for example a score of 7 then adds 14 instead of 7.
				if(PlayerPrefs.GetInt("Book")==1 && roll == 4){
					PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money") + (PlayerPrefs.GetInt ("ScoreM1") *2));
					GameObject.Find("MnS").GetComponent<UnityEngine.UI.Text>().text = (PlayerPrefs.GetInt ("ScoreM1") *2).ToString();
				}
				else{
					PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money") + PlayerPrefs.GetInt ("ScoreM1"));
					GameObject.Find("MnS").GetComponent<UnityEngine.UI.Text>().text =  PlayerPrefs.GetInt ("ScoreM1").ToString();
				}
				paid = true;
			}
		}
		
	}
	public void OnLoad(object Send, System.EventArgs arg){
		interstitial.Show ();
	}
	void OnDestroy(){
		if (interstitial != null)
			interstitial.Destroy ();
	}
	void Arm(bool active, float x){
		if (active == true) {
				GameObject.Find ("Player").GetComponent<Transform> ().position = new Vector3 (x, GameObject.Find ("Player").GetComponent<Transform> ().position.y, 70);
		}
	}
	void GoMoney(){
		// The player moves only while the button is held and the ray lands on the Player collider;
		// its x then jumps to the hit point.
		if(Input.GetMouseButton(0)){
			RaycastHit hit;
			Ray ray = cam.ScreenPointToRay(Input.mousePosition);
			if(Physics.Raycast(ray,out hit))
			{
				if(hit.collider.name == "Player"){
				Arm(true,hit.point.x);
				}
			}
			else{
				Arm(false,hit.point.x);
			}
		}
		monS = Random.Range (0,Money.Length);
		if(a <s){
			// On these listed screen sizes objects spawn in a narrower x range, -3.3 to 3.5, than
			// the -6 to 6.5 used otherwise.
			if (Screen.width == 800 && Screen.height == 1280 || Screen.width == 600 && Screen.height == 1024 ||Screen.width == 480 && Screen.height == 800 ||Screen.width == 320 && Screen.height == 480 || Screen.width == 480 && Screen.height == 854) {
				GameObject ob = Instantiate (Money [monS]);
				ob.GetComponent<Transform> ().position = new Vector3 (Random.Range (-3.3f, 3.5f), Random.Range (8, 16), 80);
				// Dropping the "(Clone)" suffix gives the copy the prefab's plain name, which
				// MiniGame1_PackObj and Delet match against.
				ob.name = Money [monS].name.Replace ("(Clone)", string.Empty);
				a++;
				s = Random.Range (2, 7);
			} 
			else{
			GameObject ob1 = Instantiate (Money [monS]);
			ob1.GetComponent<Transform> ().position = new Vector3 (Random.Range (-6, 6.5f), Random.Range (8, 16), 80);
			ob1.name = Money [monS].name.Replace ("(Clone)", string.Empty);
			Money [monS].name = Money [monS].name.Replace ("(Clone)", string.Empty);
			a++;
			s = Random.Range (2, 7);
			}
		} 
		// Only one tagged object is checked per frame; once it falls below y -6 it is removed and
		// no longer counts toward a.
		if(GameObject.FindGameObjectWithTag ("MiniMoney").GetComponent<Transform>().position.y < -6){
			Destroy(GameObject.FindGameObjectWithTag ("MiniMoney"));
			a--;
		}
		// The timer falls by the seconds that the frame took.
		Ti -= Time.deltaTime;
		GameObject.Find("Timer").GetComponent<UnityEngine.UI.Text>().text = Mathf.Round(Ti).ToString();
		if(Ti < 0){
			gmov = true;
			GameObject.Find ("Canvas").GetComponent<Canvas> ().enabled = false;
			GameObject.Find ("GmOv").GetComponent<Canvas> ().enabled = true;
		}
	}
	public void GoPlay(){
		GameObject.Find ("Canvas").GetComponent<Canvas> ().enabled = true;
		GameObject.Find ("Pause").GetComponent<Canvas> ().enabled = false;
		pause = false;
	}
	/// <summary>
	/// 0 shows the OutB canvas, 1 loads the Play scene and 2 hides OutB again.
	/// </summary>
	public void Back(int a){
		switch(a)
		{
			case 0:GameObject.Find ("OutB").GetComponent<Canvas> ().enabled = true;break;
			case 1:Application.LoadLevel("Play");break;
			case 2:GameObject.Find ("OutB").GetComponent<Canvas> ().enabled = false;break;
		}
	}
	void Delet(){
		// Called every frame after the round ends, so while any object named Money remains it
		// removes one object of each listed name per frame.
		if(GameObject.Find ("Money")!=null){
		Destroy(GameObject.Find ("Money"));
		Destroy(GameObject.Find ("Eat1"));
		Destroy(GameObject.Find ("Eat2"));
		Destroy(GameObject.Find ("Rock"));
		Destroy(GameObject.Find ("Rubish1"));
		Destroy(GameObject.Find ("Rubish2"));
		}
	}
}
