/*
 * Runs a timed picture-matching round: a top picture and three slot pictures are cloned from
 * prefabs, and exactly one slot shows the top picture. Start shows the Start canvas and loads a
 * banner ad, and StartS switches to the Game canvas and deals the first set through Go. Update
 * raycasts each click: hitting the matching slot raises the score and adds time, and any other hit
 * lowers both. Every click then goes through Del, which destroys the current clones and calls Go
 * again. The timer Ti drains each frame, and once it falls below zero EndGame sends Go into its
 * results branch, which keeps the best score, pays Money once and shows an interstitial. Scores
 * pass between steps through the PlayerPrefs keys ScrLoc1 and ScrGl1.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.UI;

public class Mini_game_4 : MonoBehaviour
{

		/// <summary>
		/// MP[0] is cloned for the top picture and MP[1] for each of the three slots; M supplies
		/// the sprites, and pictures are compared by their index into M.
		/// </summary>
		public GameObject[] MP;
		public Sprite[] M;
		/// <summary>
		/// Sprite indices into M: topPicture is the top picture; slot1Picture, slot2Picture and
		/// slot3Picture fill the lower slots placed at x -5.25, 5.42 and 0.1.
		/// </summary>
		private int topPicture;
		private int slot1Picture;
		private int slot2Picture;
		private int slot3Picture;

		/// <summary>
		/// Index 0–2 of the slot that shows topPicture, read by Update to judge a click; the int
		/// overload of Random.RandomRange excludes its upper bound, so 3 never occurs.
		/// </summary>
		private int matchSlot;
		private int score;

		/// <summary>
		/// EndGame is set when the timer runs out and switches Go to its results branch; Mon stays
		/// true until the payout and interstitial have run once; StartG keeps the timer frozen
		/// until StartS clears it.
		/// </summary>
		private bool EndGame;
		private bool Mon;
		private bool StartG;

		public Camera cam;
		private const string banner = "YOUR_BANNER_AD_UNIT_ID";
		private const string interstitialId = "YOUR_INTERSTITIAL_AD_UNIT_ID";
		private InterstitialAd interstitial;
		private BannerView bannerView;

		/// <summary>
		/// Seconds left in the round, starting at 7. Clicks add or remove time, and Update drains
		/// it while StartG is false.
		/// </summary>
		private float Ti = 7.0f;

		/// <summary>
		/// Shows only the Start canvas, displays the stored best score ScrGl1 and zeroes the round
		/// score ScrLoc1 before any set is dealt.
		/// </summary>
		private void Start ()
		{
				GameObject.Find ("Start").GetComponent<Canvas> ().enabled = true;
				GameObject.Find ("Game").GetComponent<Canvas> ().enabled = false;
				GameObject.Find ("End").GetComponent<Canvas> ().enabled = false;
				GameObject.Find ("Scr").GetComponent<Text> ().text = PlayerPrefs.GetInt ("ScrGl1").ToString ();
				EndGame = false;
				Mon = true;
				StartG = true;
				PlayerPrefs.SetInt ("ScrLoc1", 0);

				bannerView = new BannerView (banner, AdSize.Banner, AdPosition.Top);
				AdRequest request = new AdRequest.Builder ()
											.AddTestDevice (AdRequest.TestDeviceSimulator)
											.AddTestDevice ("YOUR_TEST_DEVICE_ID")
											.Build ();
				bannerView.LoadAd (request);

		}

		/// <summary>
		/// Deals one set of pictures, or shows the results once EndGame is set; called from StartS
		/// and at the end of every Del.
		/// </summary>
		private void Go ()
		{
			
				if (EndGame == false) {	
						topPicture = Random.RandomRange (0, M.Length);			
			
						GameObject mini = Instantiate (MP [0]);
						// Stripping "(Clone)" gives the top clone the prefab's own name, which Del
						// looks up as M1P.
						mini.name = mini.name.Replace ("(Clone)", string.Empty);
						mini.GetComponent<SpriteRenderer> ().sprite = M [topPicture];
						mini.transform.position = new Vector3 (0.07f, 1.49f, -0.03f);

						// Chosen before the slot loops because each loop's exit test depends on
						// it.
						matchSlot = Random.RandomRange (0, 3);

						// When this slot is the match (matchSlot == 0) the loop exits after one pick
						// and is overwritten with topPicture below. Otherwise it rerolls until the
						// pick differs from topPicture. Without enough distinct sprites in M it cannot
						// finish.
						do {
								slot1Picture = Random.RandomRange (0, M.Length);	
						} while ((slot1Picture == topPicture || slot1Picture == slot2Picture) && matchSlot != 0);

						if (matchSlot == 0)
								slot1Picture = topPicture;
			
						// The cases differ only in the sprite index, so only indices 0–5 produce a
						// clone. The "1" suffix yields the name that Update and Del match as M2P1.
						switch (slot1Picture) {
						case 0:
								GameObject mini1 = Instantiate (MP [1]);
								mini1.name = mini1.name.Replace ("(Clone)", "1");
								mini1.GetComponent<SpriteRenderer> ().sprite = M [0];
								mini1.transform.position = new Vector3 (-5.25f, -3.27f, -0.03f);
								break;
			
			
						case 1:
								GameObject mini2 = Instantiate (MP [1]);
								mini2.name = mini2.name.Replace ("(Clone)", "1");
								mini2.GetComponent<SpriteRenderer> ().sprite = M [1];
								mini2.transform.position = new Vector3 (-5.25f, -3.27f, -0.03f);
								break;
			
			
						case 2:
								GameObject mini3 = Instantiate (MP [1]);
								mini3.name = mini3.name.Replace ("(Clone)", "1");
								mini3.GetComponent<SpriteRenderer> ().sprite = M [2];
								mini3.transform.position = new Vector3 (-5.25f, -3.27f, -0.03f);
								break;
			
			
						case 3:
								GameObject mini4 = Instantiate (MP [1]);
								mini4.name = mini4.name.Replace ("(Clone)", "1");
								mini4.GetComponent<SpriteRenderer> ().sprite = M [3];
								mini4.transform.position = new Vector3 (-5.25f, -3.27f, -0.03f);
								break;
			
			
						case 4:
								GameObject mini5 = Instantiate (MP [1]);
								mini5.name = mini5.name.Replace ("(Clone)", "1");
								mini5.GetComponent<SpriteRenderer> ().sprite = M [4];
								mini5.transform.position = new Vector3 (-5.25f, -3.27f, -0.03f);
								break;
			
			
						case 5:
								GameObject mini6 = Instantiate (MP [1]);
								mini6.name = mini6.name.Replace ("(Clone)", "1");
								mini6.GetComponent<SpriteRenderer> ().sprite = M [5];
								mini6.transform.position = new Vector3 (-5.25f, -3.27f, -0.03f);
								break;

						}

						// A non-matching slot 2 must differ from topPicture and slot1Picture; e.g.
						// with top 4, slot1 1 and matchSlot 2, any draw of 4 or 1 is redrawn.
						do {
								slot2Picture = Random.RandomRange (0, M.Length);	
						} while ((slot2Picture == topPicture || slot2Picture == slot1Picture) && matchSlot != 1);

						if (matchSlot == 1)
								slot2Picture = topPicture;


						switch (slot2Picture) {
						case 0:
								GameObject mini7 = Instantiate (MP [1]);
								mini7.name = mini7.name.Replace ("(Clone)", "2");
								mini7.GetComponent<SpriteRenderer> ().sprite = M [0];
								mini7.transform.position = new Vector3 (5.42f, -3.25f, -0.03f);
								break;
			
			
						case 1:
								GameObject mini8 = Instantiate (MP [1]);
								mini8.name = mini8.name.Replace ("(Clone)", "2");
								mini8.GetComponent<SpriteRenderer> ().sprite = M [1];
								mini8.transform.position = new Vector3 (5.42f, -3.25f, -0.03f);
								break;
			
			
						case 2:
								GameObject mini9 = Instantiate (MP [1]);
								mini9.name = mini9.name.Replace ("(Clone)", "2");
								mini9.GetComponent<SpriteRenderer> ().sprite = M [2];
								mini9.transform.position = new Vector3 (5.42f, -3.25f, -0.03f);
								break;
			
			
						case 3:
								GameObject mini10 = Instantiate (MP [1]);
								mini10.name = mini10.name.Replace ("(Clone)", "2");
								mini10.GetComponent<SpriteRenderer> ().sprite = M [3];
								mini10.transform.position = new Vector3 (5.42f, -3.25f, -0.03f);
								break;
			
			
						case 4:
								GameObject mini11 = Instantiate (MP [1]);
								mini11.name = mini11.name.Replace ("(Clone)", "2");
								mini11.GetComponent<SpriteRenderer> ().sprite = M [4];
								mini11.transform.position = new Vector3 (5.42f, -3.25f, -0.03f);
								break;
			
			
						case 5:
								GameObject mini12 = Instantiate (MP [1]);
								mini12.name = mini12.name.Replace ("(Clone)", "2");
								mini12.GetComponent<SpriteRenderer> ().sprite = M [5];
								mini12.transform.position = new Vector3 (5.42f, -3.25f, -0.03f);
								break;

						}
			
			
						// Unless it is the match, slot 3 excludes all three earlier picks, so no
						// non-matching slot ever repeats the top picture and exactly one slot
						// carries it.
						do {
								slot3Picture = Random.RandomRange (0, M.Length);			
						} while ((slot3Picture == topPicture || slot3Picture == slot1Picture || slot3Picture == slot2Picture) && matchSlot != 2);

						if (matchSlot == 2)
								slot3Picture = topPicture;


						switch (slot3Picture) {
						case 0:
								GameObject mini13 = Instantiate (MP [1]);
								mini13.name = mini13.name.Replace ("(Clone)", "3");
								mini13.GetComponent<SpriteRenderer> ().sprite = M [0];
								mini13.transform.position = new Vector3 (0.1f, -3.25f, -0.03f);
								break;
			
			
						case 1:
								GameObject mini14 = Instantiate (MP [1]);
								mini14.name = mini14.name.Replace ("(Clone)", "3");
								mini14.GetComponent<SpriteRenderer> ().sprite = M [1];
								mini14.transform.position = new Vector3 (0.1f, -3.25f, -0.03f);
								break;
			
			
						case 2:
								GameObject mini15 = Instantiate (MP [1]);
								mini15.name = mini15.name.Replace ("(Clone)", "3");
								mini15.GetComponent<SpriteRenderer> ().sprite = M [2];
								mini15.transform.position = new Vector3 (0.1f, -3.25f, -0.03f);
								break;
			
			
						case 3:
								GameObject mini16 = Instantiate (MP [1]);
								mini16.name = mini16.name.Replace ("(Clone)", "3");
								mini16.GetComponent<SpriteRenderer> ().sprite = M [3];
								mini16.transform.position = new Vector3 (0.1f, -3.25f, -0.03f);
								break;
			
			
						case 4:
								GameObject mini17 = Instantiate (MP [1]);
								mini17.name = mini17.name.Replace ("(Clone)", "3");
								mini17.GetComponent<SpriteRenderer> ().sprite = M [4];
								mini17.transform.position = new Vector3 (0.1f, -3.25f, -0.03f);
								break;
			
			
						case 5:
								GameObject mini18 = Instantiate (MP [1]);
								mini18.name = mini18.name.Replace ("(Clone)", "3");
								mini18.GetComponent<SpriteRenderer> ().sprite = M [5];
								mini18.transform.position = new Vector3 (0.1f, -3.25f, -0.03f);
								break;
			
						}

			
						GameObject.Find ("Score").GetComponent<Text> ().text = score.ToString ();

						// Saved on every deal, so ScrLoc1 already holds the final score when the
						// results branch reads it.
						PlayerPrefs.SetInt ("ScrLoc1", score);

				} else if (EndGame == true) {
						GameObject.Find ("Game").GetComponent<Canvas> ().enabled = false;
						GameObject.Find ("End").GetComponent<Canvas> ().enabled = true;

						// The best score ScrGl1 only ever rises.
						if (PlayerPrefs.GetInt ("ScrLoc1") > PlayerPrefs.GetInt ("ScrGl1")) {
								PlayerPrefs.SetInt ("ScrGl1", PlayerPrefs.GetInt ("ScrLoc1")); 
						}
			
						GameObject.Find ("ScrL").GetComponent<Text> ().text = PlayerPrefs.GetInt ("ScrLoc1").ToString ();
						GameObject.Find ("ScrG").GetComponent<Text> ().text = PlayerPrefs.GetInt ("ScrGl1").ToString ();
			
						if (Mon == true) {
								interstitial = new InterstitialAd (interstitialId);
								AdRequest request = new AdRequest.Builder ()
											.AddTestDevice (AdRequest.TestDeviceSimulator)
											.AddTestDevice ("YOUR_TEST_DEVICE_ID")
											.Build ();
								interstitial.LoadAd (request);
								// OnLoad shows the interstitial when this load completes.
								interstitial.OnAdLoaded += OnLoad;

								// Payout by final score: a negative score is subtracted from Money
								// only while Money exceeds 20; 1–30 pays ×2, 31–70 ×3 and above 70
								// ×5. E.g. a score of 40 adds 120 and shows "120 $".
								if (PlayerPrefs.GetInt ("ScrLoc1") < 0 && PlayerPrefs.GetInt ("Money") > 20) {
										PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") + PlayerPrefs.GetInt ("ScrLoc1"));			
								}

								if (PlayerPrefs.GetInt ("ScrLoc1") > 0 && PlayerPrefs.GetInt ("ScrLoc1") <= 30) {
										PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") + (PlayerPrefs.GetInt ("ScrLoc1") * 2));
										GameObject.Find ("Money").GetComponent<Text> ().text = (PlayerPrefs.GetInt ("ScrLoc1") * 2).ToString ();
								}
				
								if (PlayerPrefs.GetInt ("ScrLoc1") > 30 && PlayerPrefs.GetInt ("ScrLoc1") <= 70) {
										PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") + (PlayerPrefs.GetInt ("ScrLoc1") * 3));
										GameObject.Find ("Money").GetComponent<Text> ().text = (PlayerPrefs.GetInt ("ScrLoc1") * 3).ToString ();
								}
				
								if (PlayerPrefs.GetInt ("ScrLoc1") > 70) {
										PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") + (PlayerPrefs.GetInt ("ScrLoc1") * 5));
										GameObject.Find ("Money").GetComponent<Text> ().text = (PlayerPrefs.GetInt ("ScrLoc1") * 5).ToString ();
								}
			
								// Runs for every score, so after a zero or negative score the text
								// only gains " $" on whatever it already held.
								GameObject.Find ("Money").GetComponent<Text> ().text += " $";

								Mon = false;
						}
			
				}
		}


		public void OnLoad (object Send, System.EventArgs arg)
		{
				interstitial.Show ();
		}

		/// <summary>
		/// The banner always exists after Start, but the interstitial exists only if the results
		/// branch ran, hence the null check.
		/// </summary>
		private void OnDestroy ()
		{
				bannerView.Destroy ();
				if (interstitial != null)
						interstitial.Destroy ();
		}

		private void Update ()
		{
				// A click that hits nothing changes nothing. Physics.Raycast only finds 3D
				// colliders, so the clones need them.
				if (Input.GetMouseButtonDown (0)) {
						RaycastHit hit;
						Ray ray = cam.ScreenPointToRay (Input.mousePosition);

			
			
						if (Physics.Raycast (ray, out hit)) {
								// A hit on the matching slot's clone adds a point and 0.1–1.2 s.
								// Any other hit, the top picture included, costs a point and
								// 1.0–2.5 s. Either way Del deals a new set.
								if (matchSlot == 0 && hit.collider.name == "M2P1") {
										score = score + 1;
										Del ();
										Ti = Ti + Random.RandomRange (0.1f, 1.2f);
								} else if (matchSlot == 1 && hit.collider.name == "M2P2") {
										score = score + 1;
										Del ();
										Ti = Ti + Random.RandomRange (0.1f, 1.2f);
								} else if (matchSlot == 2 && hit.collider.name == "M2P3") {
										score = score + 1;
										Del ();
										Ti = Ti + Random.RandomRange (0.1f, 1.2f);
								} else {
										score = score - 1;
										Del ();
										Ti = Ti - Random.RandomRange (1.0f, 2.5f);
								}
						}
				}


				// Drain per Update call: 0.014 at or below 10, 0.022 above 8, and both between 8
				// and 10. E.g. Ti 9 → 8.964; Ti 12 → 11.978; Ti 5 → 4.986.
				if (StartG == false) {
						if (Ti <= 10.0f) {
								Ti = Ti - 0.014f;		
						}
						if (Ti > 8.0f) {
								Ti = Ti - 0.022f;	
						}
						
						GameObject.Find ("Timer").GetComponent<Text> ().text = Mathf.Round (Ti).ToString ();
				
						// Ti keeps falling, so this block runs on every later frame as well.
						if (Ti < 0.0f) {
								EndGame = true;
								GameObject.Find ("End").GetComponent<Canvas> ().enabled = true;
								GameObject.Find ("Game").GetComponent<Canvas> ().enabled = false;
								Del ();
						}
				}
		}


		/// <summary>
		/// Leaves the start screen, unfreezes the timer by clearing StartG and deals the first set.
		/// </summary>
		public void StartS ()
		{
				GameObject.Find ("Start").GetComponent<Canvas> ().enabled = false;
				GameObject.Find ("Game").GetComponent<Canvas> ().enabled = true;
				StartG = false;
				Go ();
		}

		/// <summary>
		/// Destroys the four clones by name, then deals a new set. The names must match what Go
		/// assigns, or old clones stay on screen beside the new ones.
		/// </summary>
		private void Del ()
		{
				if (GameObject.Find ("M1P") != null) {
						Destroy (GameObject.Find ("M1P"));	
				}
		
				if (GameObject.Find ("M2P1") != null) {
						Destroy (GameObject.Find ("M2P1"));	
				}
		
				if (GameObject.Find ("M2P2") != null) {
						Destroy (GameObject.Find ("M2P2"));	
				}
		
				if (GameObject.Find ("M2P3") != null) {
						Destroy (GameObject.Find ("M2P3"));	
				}

				Go ();
		}

		/// <summary>
		/// Loading another scene destroys this object, so OnDestroy releases the ads.
		/// </summary>
		public void Back ()
		{
				Application.LoadLevel ("Play");
		}
}
