/*
 * Runs a timed arithmetic quiz. resh builds a one-digit sum or difference with three choices, pres
 * scores the tapped choice and adjusts the timer, and CountDown runs the timer each frame. Button
 * 4 starts the quiz. When the timer reaches zero, EndGame is set and resh switches to the results
 * screen, keeps the best score and pays money once with an interstitial ad. The running score
 * lives in scr and is copied to the ScrLoc PlayerPrefs key for the results screen.
 */
using UnityEngine;

public class Mini_game_3 : MonoBehaviour {

	int answer;
	int scr;
	/// <summary>
	/// The three choices shown as TextA, TextB and TextC; button n checks Mass[n-1].
	/// </summary>
	public int[] Mass = new int[3];
	float Timer= 10f;
	bool EndGame;
	bool interv;
	bool StartGame;
	 bool Mon;
	GoogleMobileAds.Api.InterstitialAd interstitial;
	GoogleMobileAds.Api.BannerView bannerView;
	const string banner = "ca-app-pub-0000000000000000/1111111111";
	const string interstitialId = "ca-app-pub-0000000000000000/0000000000";
	void Start () {

		// StartGame and EndGame are both still false here, so this call changes nothing; the first
		// problem is built when button 4 is pressed.
		resh ();
		if(PlayerPrefs.GetInt("Sistem") == 1){
			Timer = 16;
		}
		else if(PlayerPrefs.GetInt("Sistem") ==2){
			Timer = 23;
		}
		else{
			Timer = 10;
		}
		Mon = true;
		GameObject.Find ("Game").GetComponent<Canvas> ().enabled = false;
		GameObject.Find ("EndGame").GetComponent<Canvas> ().enabled = false;
		GameObject.Find ("StartM").GetComponent<Canvas> ().enabled = true;

		bannerView = new GoogleMobileAds.Api.BannerView( banner, GoogleMobileAds.Api.AdSize.Banner, GoogleMobileAds.Api.AdPosition.Top);
		GoogleMobileAds.Api.AdRequest request = new GoogleMobileAds.Api.AdRequest.Builder().AddTestDevice(GoogleMobileAds.Api.AdRequest.TestDeviceSimulator).AddTestDevice("TEST_DEVICE_ID").Build();
		bannerView.LoadAd(request);
	}
	void resh(){
		if(StartGame == true &&  EndGame == false) {
			int a,b,e;bool retry;
		
			Mass[0] = -99;
			Mass[1] = -99;
			Mass[2] = -99;
			do {
			retry = false;
			// e first picks the operation, 1 for addition and 0 for subtraction, and is then
			// reused to pick the slot for the right answer.
			e = Random.Range (0, 2);
			a = Random.Range (1, 10);
			b = Random.Range (1, 10);
			
			if (e == 1) {
				answer = a + b;
				GameObject.Find ("Pr").GetComponent<UnityEngine.UI.Text> ().text = a.ToString () + "+" + b.ToString () + "=";
				// e is 0 to 15: 0-5 puts the answer in the middle slot, 6-11 in the first and
				// 12-15 in the last, so the last slot is chosen less often.
				e = Random.Range (0, 16);
			
				if (e >= 0 && e <=5) {
					// Each wrong choice is the answer minus 1 to 3, so no choice exceeds the
					// answer. Equal values set retry, and continue jumps to the loop test, so a
					// whole new problem is drawn. For example, 3+4 gives 7, and if both draws
					// subtract 2, the choices 5, 7, 5 are rejected.
					Mass [2] = answer - Random.Range (1, 4);
					Mass [1] = answer;
					Mass [0] = answer - Random.Range (1, 4);
					if (Mass [1] == Mass [2] || Mass [0] == Mass [2] || Mass [0] == Mass[1]) {
					retry = true; continue;
				} else {
					TextABC ();
				}
				
					
				} else if (e >=6 && e <= 11) {Mass [2] = answer - Random.Range (1, 4);
					Mass [1] = answer - Random.Range (1, 4);
					Mass [0] = answer;
					if (Mass [1] == Mass [2] || Mass [0] == Mass [2] || Mass [0] == Mass[1]) {
					retry = true; continue;
				} else {
					TextABC ();
				}
				}else if (e >=12 && e <= 16) {Mass [2] = answer;
					Mass [1] = answer - Random.Range (1, 4);
					Mass [0] = answer - Random.Range (1, 4);
					if (Mass [1] == Mass [2] || Mass [0] == Mass [2] || Mass [0] == Mass[1]) {
					retry = true; continue;
				} else {
					TextABC ();
				}
				}
					
			}
			if (e == 0) {
				// a and b are 1 to 9, so a difference runs from -8 to 8 and the choices can be
				// negative.
				answer = a - b;
				GameObject.Find ("Pr").GetComponent<UnityEngine.UI.Text> ().text = a.ToString () + "-" + b.ToString () + "=";
				e = Random.Range (0, 16);
			if (e >= 0 && e <= 5) {
				Mass [2] = answer - Random.Range (1, 4);
				Mass [1] = answer;
				Mass [0] = answer - Random.Range (1, 4);
				if (Mass [1] == Mass [2] || Mass [0] == Mass [2] || Mass [0] == Mass[1]) {
					retry = true; continue;
				} else {
					TextABC ();
				}

			} else if (e >=6 && e <= 11) {Mass [2] = answer - Random.Range (1, 4);
				Mass [1] = answer - Random.Range (1, 4);
				Mass [0] = answer;
				if (Mass [1] == Mass [2] || Mass [0] == Mass [2] || Mass [0] == Mass[1]) {
					retry = true; continue;
				} else {
					TextABC ();
				}
			}else if (e >=12 && e <= 16) {Mass [2] = answer;
				Mass [1] = answer - Random.Range (1, 4);
				Mass [0] = answer - Random.Range (1, 4);
				if (Mass [1] == Mass [2] || Mass [0] == Mass [2] || Mass [0] == Mass[1]) {
					retry = true; continue;
				} else {
					TextABC ();
				}
			}
				
			}
			} while (retry);
			// Saved with each new problem so the results screen reads the current score.
			PlayerPrefs.SetInt("ScrLoc",scr);
			GameObject.Find("Scr").GetComponent<UnityEngine.UI.Text>().text = scr.ToString();
		}
		else if(EndGame == true){
			GameObject.Find ("Game").GetComponent<Canvas> ().enabled = false;
			GameObject.Find ("EndGame").GetComponent<Canvas> ().enabled = true;
			if(PlayerPrefs.GetInt("ScrLoc") > PlayerPrefs.GetInt("ScrGl")){
				PlayerPrefs.SetInt("ScrGl",PlayerPrefs.GetInt("ScrLoc"));
			}
			GameObject.Find("ScrLoc").GetComponent<UnityEngine.UI.Text>().text = PlayerPrefs.GetInt("ScrLoc").ToString();
			GameObject.Find("ScrGl").GetComponent<UnityEngine.UI.Text>().text = PlayerPrefs.GetInt("ScrGl").ToString();
			// resh runs every frame once the game ends, so Mon limits the payout and ad request to
			// the first pass.
			if(Mon == true){
				interstitial = new GoogleMobileAds.Api.InterstitialAd( interstitialId );
				GoogleMobileAds.Api.AdRequest request = new GoogleMobileAds.Api.AdRequest.Builder().AddTestDevice(GoogleMobileAds.Api.AdRequest.TestDeviceSimulator).AddTestDevice("TEST_DEVICE_ID").Build();
				interstitial.LoadAd(request);
				interstitial.OnAdLoaded +=OnLoad;
				// With Sistem 2, a bonus of three times the score is added but not shown. The
				// tiers below add 4, 8 or 15 times the score for 1-10, 11-20 and above 20. For
				// example, a score of 12 with Sistem 2 adds 36 + 96 = 132 and shows 96. A score of
				// 0 adds nothing from the tiers and leaves the Money text as it was.
				if(PlayerPrefs.GetInt ("Sistem") == 2){
					PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money") + PlayerPrefs.GetInt ("ScrLoc")*3);
				}
				if (PlayerPrefs.GetInt ("ScrLoc") > 0 && PlayerPrefs.GetInt ("ScrLoc") <= 10) {
					PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money") + PlayerPrefs.GetInt ("ScrLoc") * 4);
					GameObject.Find("Money").GetComponent<UnityEngine.UI.Text>().text = (PlayerPrefs.GetInt ("ScrLoc") * 4).ToString ();
				}
				if (PlayerPrefs.GetInt ("ScrLoc") > 10 && PlayerPrefs.GetInt ("ScrLoc") <= 20) {
					PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money") + PlayerPrefs.GetInt ("ScrLoc") * 8);
					GameObject.Find("Money").GetComponent<UnityEngine.UI.Text>().text = (PlayerPrefs.GetInt ("ScrLoc") * 8).ToString ();
				}
				if (PlayerPrefs.GetInt ("ScrLoc") > 20) {
					PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money") + PlayerPrefs.GetInt ("ScrLoc") * 15);
					GameObject.Find("Money").GetComponent<UnityEngine.UI.Text>().text = (PlayerPrefs.GetInt ("ScrLoc") * 15).ToString ();
				}
				Mon = false;
			}
		}
	}

	public void OnLoad(object Send, System.EventArgs arg){
		interstitial.Show ();
	}
	void OnDestroy(){
		bannerView.Destroy ();
		if (interstitial != null)
			interstitial.Destroy ();
	}
	void Update () {
		CountDown();
	}
	/// <summary>
	/// Buttons 1 to 3 answer: a right answer adds a point and 0.1 to 1 second, and a wrong one
	/// takes a point and 1.5 seconds. resh runs before the timer changes. Button 4 starts the quiz,
	/// and button 5 loads the Play scene even after the game has ended.
	/// </summary>
	public void pres(int btn){
		if(EndGame == false){
			if (btn ==1) {
				if (answer == Mass [0]) {
					scr++;
					resh ();
					Timer +=Random.RandomRange(0.1f,1f);
				} else {
					Timer -=1.5f;
					scr--;
					resh();
				}
			}
			if (btn ==2) {
				if (answer == Mass [1]) {
					scr++;
					resh ();
					Timer +=Random.RandomRange(0.1f,1f);
				} else {
					Timer -=1.5f;
					scr--;
					resh();
				}
			}
			if (btn ==3) {
				if (answer == Mass [2]) {
					scr++;
					resh ();
					Timer +=Random.RandomRange(0.1f,1f);
				} else {
					Timer -=1.5f;
					scr--;
					resh();
				}
			}
			if(btn ==4){
				StartGame = true;
				GameObject.Find ("Game").GetComponent<Canvas> ().enabled = true;
				GameObject.Find ("StartM").GetComponent<Canvas> ().enabled = false;
				resh();
			}
		}
		if (btn == 5) {
			Application.LoadLevel("Play");
		}
	}
	
	void TextABC(){
		GameObject.Find ("TextA").GetComponent<UnityEngine.UI.Text>().text = Mass[0].ToString();
		GameObject.Find ("TextB").GetComponent<UnityEngine.UI.Text>().text = Mass[1].ToString();
		GameObject.Find ("TextC").GetComponent<UnityEngine.UI.Text>().text = Mass[2].ToString();
	}
	void CountDown(){
		if(StartGame == true){
			// Falls by the seconds that the frame took.
			Timer = Timer - Time.deltaTime;
			// Clamps the score here and not in pres, so a wrong answer at zero shows -1 until this
			// frame, which clamps the saved score too.
			if (scr < 0){
				scr = 0;
				PlayerPrefs.SetInt("ScrLoc",scr);
				
			}
			

			GameObject.Find("Timer").GetComponent<UnityEngine.UI.Text>().text = Mathf.Round(Timer).ToString();
		}
		// The timer only falls once StartGame is set; after that it stays at or below zero, so
		// EndGame stays set and resh refreshes the results screen every frame.
		if (Timer <=0 ){
			EndGame = true;
			resh();
		}
	}
}
