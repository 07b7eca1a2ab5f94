/*
 * Runs the home and shop screen of the game. It shows a bottom banner ad, steps through a
 * first-run tutorial, sells computer parts, household items and food, runs work actions that trade
 * food for money and status progress, and promotes the player's status. Money and Eat live in
 * public fields that Update writes to PlayerPrefs every frame. Ownership, ranks, progress and
 * flags live only in PlayerPrefs keys, which the purchase checks, the job gates and the boost sums
 * all share. Screens are switched by enabling one Canvas and disabling another, and Update reads
 * those Canvas flags to decide what to refresh.
 */
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;
using UnityEngine.SocialPlatforms;

public class Buy : MonoBehaviour
{

	/// <summary>
	/// Blur and TutorClick are scene objects that the tutorial shows, hides and moves; Start hides
	/// both when the tutorial is already finished.
	/// </summary>
	public GameObject Blur, TutorClick;

	/// <summary>
	/// Money and Eat are the live amounts that Update saves under "Money" and "Eat". Stat1 and
	/// Stat2 are the ranks on the two status branches, which StatS sets from 0 to 2 and from 0 to
	/// 3. Stat is the combined status index 0 to 5 that StatS derives and UpdStat displays.
	/// </summary>
	public int	Money, Eat, Stat1, Stat2, Stat;
	/// <summary>
	/// Progress points toward the next rank on each branch; WorkGl adds to them and saves them as
	/// "st1" and "st2", and StatS reloads them from PlayerPrefs before comparing with the
	/// thresholds.
	/// </summary>
	public float st1, st2;
	/// <summary>
	/// Alpha phase for the blinking warning text; it is overwritten on each frame that the warning
	/// shows.
	/// </summary>
	private float blink = 0.1f;
	/// <summary>
	/// Bonuses that Booster recomputes on each GoWork call: boost, from computer parts, is added to
	/// st1 gains, and boosts, from household items, is added to st2 gains, so WorkGl uses the
	/// values from the last GoWork.
	/// </summary>
	public float boost , boosts;

	private Animator AnimEat, AnimMon;

	/// <summary>
	/// shagB counts a == 2 work actions in this instance only, is not saved, and reports an
	/// achievement from 100 on. dead counts the work actions left while Eat is below zero; it is
	/// loaded from "Dead" and written back every frame.
	/// </summary>
	private int shagB, shagW , dead;	
	/// <summary>
	/// Tutorial step index; it starts at 0, so the -1 from Start makes it -1 and the first +1 call
	/// shows step 0.
	/// </summary>
	private int TutI;
	/// <summary>
	/// Identifiers passed to GetA for the achievements and, for banner, to the BannerView.
	/// </summary>
	private const string ach1 = "YOUR_ACHIEVEMENT_ID_1";
	private const string ach2 = "YOUR_ACHIEVEMENT_ID_2";
	private const string ach3 = "YOUR_ACHIEVEMENT_ID_3";
	private const string ach4 = "YOUR_ACHIEVEMENT_ID_4";
	private const string ach5 = "YOUR_ACHIEVEMENT_ID_5";
	private const string ach6 = "YOUR_ACHIEVEMENT_ID_6";
	private const string banner = "YOUR_AD_UNIT_ID";
	private bool statsShown;
	/// <summary>
	/// Created in Start and destroyed in OnDestroy.
	/// </summary>
	private BannerView bannerView;

	/// <summary>
	/// Looks up the two animators, loads the dead counter, requests the banner ad, then either
	/// begins the tutorial or hides its canvas and helpers.
	/// </summary>
	void Start () 
	{

		AnimEat = GameObject.Find ("EatScM").GetComponent <Animator>();
		AnimMon = GameObject.Find ("DollarsM").GetComponent <Animator>();
		// PlayerPrefs.GetInt returns 0 when "Dead" was never stored; Update resets dead to 5 in
		// any frame where Eat is above 0.
		dead = PlayerPrefs.GetInt("Dead");

		bannerView = new BannerView (banner, AdSize.Banner, AdPosition.Bottom);
		// The test-device entries make the request use test ads on the simulator and on the listed
		// device.
		AdRequest request = new AdRequest.Builder().AddTestDevice(AdRequest.TestDeviceSimulator).AddTestDevice("YOUR_TEST_DEVICE_ID").Build();
		bannerView.LoadAd (request);

		if (PlayerPrefs.GetInt ("Tutorial") != 1) {

				// With TutI at 0 this makes it -1, which matches no case, so the call only
				// disables the main buttons and the tutorial scroll view until the first +1 call
				// shows step 0.
				StartTutorial(-1);
		} 

			else
		{
			GameObject.Find("Tutorial").GetComponent<Canvas>().enabled = false;
			TutorClick.GetComponent<SpriteRenderer>().enabled = false;
			Blur.GetComponent<MeshRenderer>().enabled = false;
		}
	}

	void OnDestroy ()
	{
		// The banner belongs to this component, so it is torn down together with it.
		bannerView.Destroy ();
	}

	/// <summary>
	/// Runs every frame: shows the hunger warning, saves and applies the dead counter, refreshes
	/// labels and the layout for the screen orientation, refreshes shop colors while the shop is
	/// open, and saves Money and Eat.
	/// </summary>
	void Update () 
	{

			// The warning appears only while Eat is below zero and the work screen is shown; an
			// Eat of exactly 0 shows nothing.
			if(Eat < 0 && GameObject.Find("WorkM").GetComponent<Canvas>().enabled == true)
			{
				GameObject.Find("Stop!").GetComponent<Text>().enabled = true;
				// Mathf.PingPong(Time.time, 1) rises from 0 to 1 and back over two seconds.
				// Because that result already lies in 0..1, the second PingPong on the next line
				// returns it unchanged as the alpha.
				blink = Mathf.PingPong(Time.time,1f);
				GameObject.Find("Stop!").GetComponent<Text>().color = new Color(250,0,0,Mathf.PingPong(blink,1));
			} else GameObject.Find("Stop!").GetComponent<Text>().enabled = false;

		GameObject.Find("DeadS").GetComponent<Text>().text = dead.ToString ();
		// The counter is saved before the reset below, so the stored value lags the field by one
		// frame.
		PlayerPrefs.SetInt ("Dead", dead);

		// Any positive Eat restores the five-action allowance. This runs before the check below,
		// so a frame with Eat above 0 never reaches Gmov.
		if (Eat > 0)
						dead = 5;

		// Gmov on the SaveLoad component of Home is called on every frame while dead stays at or
		// below 0.
		if(dead <= 0)
						GameObject.Find("Home").GetComponent<SaveLoad>().Gmov();

		if (GameObject.Find ("BuyMain").GetComponent<Canvas> ().enabled == true)
		{
			// The company label shows the founding price until "Compan" is 1, then the founded
			// text.
			if(PlayerPrefs.GetInt("Compan") != 1)
				GameObject.Find("ComN").GetComponent<Text>().text = "Основать-10000$";
			else							
				GameObject.Find("ComN").GetComponent<Text>().text = "Основана!";
		}

		// These labels are read from PlayerPrefs before Money and Eat are saved below, so a change
		// to the fields appears here one frame later.
		GameObject.Find ("DollarsM").GetComponent <Text>().text = PlayerPrefs.GetInt ("Money").ToString();
		GameObject.Find ("EatScM").GetComponent <Text>().text = PlayerPrefs.GetInt ("Eat").ToString();

		// In portrait the right edge of Static and the left edge of BuyB get offsets of 134 and
		// -120; in landscape both return to 0. The other coordinate of each offset is kept as it
		// was.
		if (Screen.width < Screen.height)
		{
			GameObject.Find ("Static").GetComponent <RectTransform>().offsetMax = new Vector2(134,GameObject.Find("Static").GetComponent<RectTransform>().offsetMax.y);
			GameObject.Find ("BuyB").GetComponent <RectTransform>().offsetMin = new Vector2(-120,GameObject.Find("BuyB").GetComponent<RectTransform>().offsetMin.y);
		}
		else
		{
			GameObject.Find ("Static").GetComponent <RectTransform>().offsetMax = new Vector2(0,GameObject.Find("Static").GetComponent<RectTransform>().offsetMax.y);
			GameObject.Find ("BuyB").GetComponent <RectTransform>().offsetMin = new Vector2(0,GameObject.Find("BuyB").GetComponent<RectTransform>().offsetMin.y);

		}

				// UpdBuy runs every frame the shop is open, so its label colors follow Money live,
				// and its Eat clamp and achievement checks also repeat each frame.
				if (GameObject.Find ("BuyMain").GetComponent<Canvas> ().enabled == true)
						UpdBuy ();
				GameObject.Find ("Dollars").GetComponent <Text> ().text = Money.ToString ();
				// Saving every frame is what persists the changes that buttons make to the Money
				// and Eat fields.
				PlayerPrefs.SetInt ("Money", Money);
				GameObject.Find ("EatSc").GetComponent <Text> ().text = Eat.ToString ();
				PlayerPrefs.SetInt ("Eat", Eat);
		
		}

		/// <summary>
		/// Adds a to TutI and applies that step's changes to the scene; BuyShop and GoStat pass 1
		/// to advance. Many steps move objects relative to where they are: Blur shifts +6 at step 7
		/// and back at step 12, and the content shifts left at steps 8 to 11. Each step must
		/// therefore run once and in order, or those objects end up offset. Step 17 stores
		/// "Tutorial" as 1, and step 18 reloads the Play scene.
		/// </summary>
		public void StartTutorial(int a)
	{
		TutI += a;
		// Every call, whatever the step, disables these five buttons and the scroll view; nothing
		// in this method turns them back on before step 18 reloads the scene.
		GameObject.Find ("BuyCompC").GetComponent<Button> ().enabled = false;
		GameObject.Find ("BuyOutC").GetComponent<Button> ().enabled = false;
		GameObject.Find ("BuyEatC").GetComponent<Button> ().enabled = false;
		GameObject.Find ("Work").GetComponent<Button> ().enabled = false;
		GameObject.Find ("Compani").GetComponent<Button> ().enabled = false;
		Text T = GameObject.Find ("TutorText").GetComponent<Text> ();
		Button bB = GameObject.Find ("BuyB").GetComponent <Button>();
		Button Sb = GameObject.Find ("Static").GetComponent <Button>();
		Text Ds = GameObject.Find ("Dollars").GetComponent <Text>();
		Text Es = GameObject.Find ("EatSc").GetComponent <Text>();
		Image eatImage = GameObject.Find ("EatImg").GetComponent <Image>();
		Image dollarImage = GameObject.Find ("DollarImage").GetComponent <Image>();
		Transform content = GameObject.Find ("ContentT").GetComponent<Transform>();
		GameObject.Find ("ScrollViewT").GetComponent <ScrollRect> ().enabled = false;
		switch(TutI)
		{
		// Step 0 hides the home canvas behind the blur, with no pointer shown.
		case 0:
			T.color = new Color(1,1,1,1);
			Blur.GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find ("HomeG").GetComponent<Canvas>().enabled = false;
			TutorClick.GetComponent<SpriteRenderer>().enabled = false;
			T.text = ("Это маленькое обучение поможет разобраться в основах, для комфортной игры.Нажите кнопку 'Далее' для продолжения.");
				break;
		case 1:
			Blur.GetComponent<MeshRenderer>().enabled = false;
			T.text = ("Это ваша комната,здесь можно посмотреть на нее со стороны.Нажите кнопку 'Далее' для продолжения.");
			break;
		// Step 2 restores the home canvas but hides the money and food readouts and the buy and
		// stats buttons, so the pointer can highlight each part in turn.
		case 2:
			GameObject.Find ("HomeG").GetComponent<Canvas>().enabled = true;
			GameObject.Find ("Exit").GetComponent <Button>().enabled = false;
			Ds.enabled = false;
			Es.enabled = false;
			eatImage.enabled = false;
			dollarImage.enabled = false;
			bB.enabled = false;
			bB.GetComponent<Image>().enabled = false;
			Sb.enabled = false;
			Sb.GetComponent<Image>().enabled = false;
			TutorClick.GetComponent<SpriteRenderer>().enabled = true;
			T.text =("Интерфейс состоит из кнопки выхода из игры....Нажите кнопку 'Далее' для продолжения.");
			break;
		case 3:
			GameObject.Find ("Exit").GetComponent<Image>().enabled = false;
			Sb.GetComponent<Image>().enabled = true;
			// The pointer keeps its x and z and only moves down to the height of the stats button.
			TutorClick.transform.position = new Vector3(TutorClick.transform.position.x,-2.17F,TutorClick.transform.position.z);
			T.text =("статистики школьника....Нажите кнопку 'Далее' для продолжения.");
			break;
		case 4:
			Ds.enabled = true;
			Es.enabled = true;
			eatImage.enabled = true;
			dollarImage.enabled = true;
			Sb.GetComponent<Image>().enabled = false;
			TutorClick.transform.position = new Vector3(6.1f ,2.12F,TutorClick.transform.position.z);
			T.text =("показателей жизней и денег игрока....Нажите кнопку 'Далее' для продолжения.");
			break;
		// Step 5 hides the Next button, so the player continues by pressing the buy button, whose
		// BuyShop call advances the tutorial while it is unfinished.
		case 5:
			Ds.enabled = false;
			Es.enabled = false;
			eatImage.enabled = false;
			dollarImage.enabled = false;
			bB.GetComponent<Image>().enabled = true;
			bB.enabled = true;
			TutorClick.transform.localScale = new Vector3(-2.6f,TutorClick.transform.localScale.y,TutorClick.transform.localScale.z);
			GameObject.Find("TutorB").GetComponent<Image>().enabled = false;
			GameObject.Find("TutorB").GetComponent<Button>().enabled = false;
			GameObject.Find("TextTutB").GetComponent<Text>().enabled = false;
			T.text =("и основной кнопки покупок и работы.Нажите на нее для продолжения.");
			break;
		case 6:
			T.color = new Color(1,0.4F,0.4f,1F);
			GameObject.Find("TutorB").GetComponent<Image>().enabled = true;
			GameObject.Find("TutorB").GetComponent<Button>().enabled = true;
			GameObject.Find("TextTutB").GetComponent<Text>().enabled = true;
			TutorClick.GetComponent<SpriteRenderer>().enabled = false;
			Blur.GetComponent<MeshRenderer>().enabled = true;
			// Turning off the shop's raycaster keeps its buttons from reacting while the sections
			// are explained.
			GameObject.Find("BuyMain").GetComponent<GraphicRaycaster>().enabled = false;
			T.text=("Здесь находятся основные разделы для игры.Нажите кнопку 'Далее' для продолжения.");
			break;
		case 7:
			Blur.GetComponent<MeshRenderer>().enabled = true;
			// The blur moves right by 6 here and back by 6 at step 12; the two moves must stay
			// paired.
			Blur.transform.position = new Vector3(Blur.transform.position.x+6,Blur.transform.position.y,Blur.transform.position.z);
			TutorClick.GetComponent<SpriteRenderer>().enabled = true;
			TutorClick.transform.localScale = new Vector3(2.6f,TutorClick.transform.localScale.y,TutorClick.transform.localScale.z);
			TutorClick.transform.position = new Vector3(-1.2F,-3.9F,TutorClick.transform.position.z);

			T.text = ("В этом разделе ('Компьютер') ты сможешь прокачать свой компьютер, это даст бонусы в работе за ним.Нажите кнопку 'Далее' для продолжения.");
			break;
		case 8:
			// Steps 8 to 11 scroll the section list left by 5.7, 5.6, 5.4 and 5.4 from its current
			// place, 22.1 in total.
			content.position = new Vector3(content.position.x-5.7f,content.position.y,content.position.z);
			T.text = ("В этом разделе ('Хоз товары') ты сможешь прикупить книги,велосипед и т.д. , это даст бонусы к некоторым видам работ.Нажите кнопку 'Далее' для продолжения.");
			break;
		case 9:
			content.position = new Vector3(content.position.x-5.6f,content.position.y,content.position.z);
			T.text=("В этом разделе ('Еда/Вода') ты сможешь купить еду и воду,чтобы восполнить показатели школьника и не дать ему проиграть.Нажите кнопку 'Далее' для продолжения.");
			break;
		case 10:
			content.position = new Vector3(content.position.x-5.4f,content.position.y,content.position.z);
			T.text=("В этом разделе ('Работа') ты сможешь заработать немного денег.Нажите кнопку 'Далее' для продолжения.");
			break;
		case 11:
			content.position = new Vector3(content.position.x-5.4f,content.position.y,content.position.z);
			T.text=("В этом разделе ('Компания') ты сможешь основать свою компанию и мечта школьника сбудится.Нажите кнопку 'Далее' для продолжения.");
			break;
		// Step 12 hides Next again and restores the shop's raycaster, so the shop buttons work
		// again.
		case 12:
			GameObject.Find("TutorB").GetComponent<Image>().enabled = false;
			GameObject.Find("TutorB").GetComponent<Button>().enabled = false;
			GameObject.Find("TextTutB").GetComponent<Text>().enabled = false;
			TutorClick.transform.position = new Vector3(-4,3.8F,TutorClick.transform.position.z);
			TutorClick.transform.localRotation = Quaternion.AngleAxis(10, Vector3.right);
			// Undoes the +6 from step 7 and also lowers the blur by 2.
			Blur.transform.position = new Vector3(Blur.transform.position.x-6,Blur.transform.position.y-2,Blur.transform.position.z);
			GameObject.Find("BuyMain").GetComponent<GraphicRaycaster>().enabled = true;
			T.text=("Показатель ходов до конца игры,он будет кончаться,если еды меньше 100,и пополняться,если больше.Нажите кнопку 'Назад' для продолжения.");
			break;
		// Step 13 enables the stats button; GoStat advances the tutorial while it is unfinished.
		case 13:
			T.color = new Color(1,1,1,1);
			Blur.GetComponent<MeshRenderer>().enabled = false;
			bB.GetComponent<Image>().enabled = false;
			Sb.GetComponent<Image>().enabled = true;
			Sb.enabled = true;
			TutorClick.transform.position = new Vector3(-4.2f,1.3F,TutorClick.transform.position.z);
			TutorClick.transform.localRotation = Quaternion.AngleAxis(160, Vector3.back);
			T.text=("Теперь можно зайти в статистику школьника.Нажите кнопку статистики для продолжения.");
			break;
		case 14:
			// Raycasting on the stats canvas stays off from here until step 16 turns it back on.
			GameObject.Find("Stat").GetComponent<GraphicRaycaster>().enabled = false;
			GameObject.Find("TutorB").GetComponent<Image>().enabled = true;
			GameObject.Find("TutorB").GetComponent<Button>().enabled = true;
			GameObject.Find("TextTutB").GetComponent<Text>().enabled = true;
			TutorClick.transform.position = new Vector3(-5.7F,2,TutorClick.transform.position.z);
			TutorClick.transform.localRotation = Quaternion.AngleAxis(0, Vector3.forward);
			Blur.GetComponent<MeshRenderer>().enabled = true;
			Blur.transform.position = new Vector3(Blur.transform.position.x,Blur.transform.position.y-2,Blur.transform.position.z);

			T.text=("Статистика включет в себя статус школьника.Статус делится на 2 ветки,ветки прокачиваются работая,Статус влияет на работу, например: умник не сможет работать курьером,а промоутер - хакером,цифры сверху - прогресс до получения статуса.Нажите кнопку 'Далее' для продолжения.");
			break;
		case 15:
			TutorClick.transform.position = new Vector3(-2,-1.1f,TutorClick.transform.position.z);
			TutorClick.transform.localRotation = Quaternion.AngleAxis(90, Vector3.forward);
			// Unlike the other relative moves, this sets an absolute y of -5.2.
			Blur.transform.position = new Vector3(Blur.transform.position.x,-5.2f,Blur.transform.position.z);
			GameObject.Find("TutorTextStat").GetComponent<Text>().text = ("Компания школьника.Нажите кнопку 'Далее' для продолжения.");
			// From this step the text appears on the stats canvas label, so the main tutorial text
			// is cleared.
			T.text = "";
			break;
		case 16:
			Blur.GetComponent<MeshRenderer>().enabled = false;
			TutorClick.GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("TutorB").GetComponent<Image>().enabled = false;
			GameObject.Find("TutorB").GetComponent<Button>().enabled = false;
			GameObject.Find("TextTutB").GetComponent<Text>().enabled = false;
			GameObject.Find("Stat").GetComponent<GraphicRaycaster>().enabled = true;
			GameObject.Find("TutorTextStat").GetComponent<Text>().text = ("Очки школьника,которые можно получить на работе.Нажите кнопку 'Назад' для продолжения.");
			break;
		// Step 17 marks the tutorial finished before the last click, so Start, BuyShop and GoStat
		// no longer advance it, and Start hides the tutorial on any later load.
		case 17:
			Blur.GetComponent<MeshRenderer>().enabled = true;
			// An absolute reset of the blur to the origin, discarding the earlier relative shifts.
			Blur.transform.position = new Vector3(0,0,Blur.transform.position.z);
			GameObject.Find("TutorTextStat").GetComponent<Text>().text = "";
			T.text = ("Теперь ты готов к игре!");
			Sb.GetComponent<Image>().enabled = false;
			GameObject.Find("TutorB").GetComponent<Image>().enabled = true;
			GameObject.Find("TutorB").GetComponent<Button>().enabled = true;
			GameObject.Find("TextTutB").GetComponent<Text>().enabled = true;
			PlayerPrefs.SetInt("Tutorial",1);
			break;
		case 18:
			// Reloading the scene discards TutI and every change the tutorial made to the scene.
			Application.LoadLevel("Play");
			break;
		}
		
	}

		/// <summary>
		/// Opens the shop over the home screen and disables the stats button; while the tutorial is
		/// unfinished, each call also advances it one step.
		/// </summary>
		public void BuyShop()
		{
		GameObject.Find ("Pokaz").GetComponent <Canvas> ().enabled = true;
				GameObject.Find ("HomeG").GetComponent <Canvas> ().enabled = false;
				GameObject.Find ("BuyMain").GetComponent <Canvas> ().enabled = true;	
				GameObject.Find ("Static").GetComponent <Button> ().enabled = false;	
				if(PlayerPrefs.GetInt("Tutorial") != 1)
				StartTutorial(1);
		}

		/// <summary>
		/// Returns to the home screen, calls Start on the SaveLoad component of Home as an ordinary
		/// method, and hides the canvas tagged BackM. BuyMain is left enabled, so Update keeps
		/// running UpdBuy each frame.
		/// </summary>
		public void BackShop ()
		{
		GameObject.Find ("Pokaz").GetComponent <Canvas> ().enabled = false;
				GameObject.Find ("HomeG").GetComponent <Canvas> ().enabled = true;
		GameObject.Find("Home").GetComponent<SaveLoad>().Start();
		GameObject.FindGameObjectWithTag ("BackM").GetComponent <Canvas> ().enabled = false;		
		GameObject.Find ("BuyMain").GetComponent <Canvas> ().enabled = true;
		}

		/// <summary>
		/// OutTexn, GoTexn, GoOut and BackOut each swap one sub-canvas with the shop's main canvas,
		/// showing one and hiding the other.
		/// </summary>
		public void OutTexn ()
		{
				GameObject.Find ("BuyTexn").GetComponent <Canvas> ().enabled = false;
				GameObject.Find ("BuyMain").GetComponent <Canvas> ().enabled = true;
		}

		public void GoTexn ()
		{
				GameObject.Find ("BuyTexn").GetComponent <Canvas> ().enabled = true;
				GameObject.Find ("BuyMain").GetComponent <Canvas> ().enabled = false;
		}

		public void GoOut ()
		{
				GameObject.Find ("BuyOut").GetComponent <Canvas> ().enabled = true;
				GameObject.Find ("BuyMain").GetComponent <Canvas> ().enabled = false;
		}

		public void BackOut ()
		{
				GameObject.Find ("BuyOut").GetComponent <Canvas> ().enabled = false;
				GameObject.Find ("BuyMain").GetComponent <Canvas> ().enabled = true;
		}

		/// <summary>
		/// The basic system is sold only at level 0, for 700; UpdBuy then refreshes the labels at
		/// once instead of waiting for the next frame.
		/// </summary>
		public void BuySistN ()
		{
				if (Money >= 700 && PlayerPrefs.GetInt ("Sistem") == 0) {
						PlayerPrefs.SetInt("Sistem",1);
						Money -= 700;
						UpdBuy();
				}

		}

		/// <summary>
		/// The high system is sold at any level other than 2. From level 0 it can be bought
		/// directly for 1400, and from level 1 the full 1400 is charged again. The purchase also
		/// reports an achievement.
		/// </summary>
		public void BuySistH ()
		{
				if (Money >= 1400 && PlayerPrefs.GetInt ("Sistem") != 2) {
						PlayerPrefs.SetInt("Sistem",2);
						Money -= 1400;
						UpdBuy();
						GetA(ach4);
				}
		}

		/// <summary>
		/// The monitor uses the same two-level scheme: 200 buys level 1, from level 0 only, and 600
		/// buys level 2 from any other level.
		/// </summary>
		public void BuyMonN ()
		{
				if (Money >= 200 && PlayerPrefs.GetInt ("Monitor") == 0) {
						PlayerPrefs.SetInt ("Monitor",1);
						Money -= 200;
						UpdBuy();
				}
		}

		public void BuyMonH ()
		{
				if (Money >= 600 && PlayerPrefs.GetInt ("Monitor") != 2) {
						PlayerPrefs.SetInt ("Monitor",2);
						Money -= 600;
						UpdBuy();
				}
		}

		/// <summary>
		/// The keyboard and the mouse have one level each, stored as 1 once bought.
		/// </summary>
		public void BuyKeyN ()
		{
				if (Money >= 100 && PlayerPrefs.GetInt ("Key") != 1) {
						PlayerPrefs.SetInt("Key",1);
						Money -= 100;
						UpdBuy();
				}
		}

		public void BuyMouseN ()
		{
				if (Money >= 80 && PlayerPrefs.GetInt ("Mouse") != 1) {
						PlayerPrefs.SetInt ("Mouse",1);
						Money -= 80;
						UpdBuy();
				}
		}

		/// <summary>
		/// Reports two score achievements, clamps Eat to 100, and colors every shop label. A label
		/// is green when the item is affordable and not owned, red when it is unaffordable, and red
		/// with the bought text when it is owned. Each price here must match the one that its buy
		/// method checks.
		/// </summary>
		private void UpdBuy ()
		{
		// "ScrGl" and "ScrGl1" are only read here; while they stay at or above 50 and 100, every
		// call reports the achievement again.
		if (PlayerPrefs.GetInt ("ScrGl") >= 50)
			GetA (ach3);
		if (PlayerPrefs.GetInt ("ScrGl1") >= 100)
			GetA (ach5);
				// Clamping here catches Eat raised above 100 by any path, since this runs every
				// frame the shop is open.
				if (Eat > 100)
						Eat = 100;
				// The basic labels show "Куплено" from level 1 up, as the basic item can only be
				// bought from level 0.
				if (Money < 700 && PlayerPrefs.GetInt ("Sistem") == 0) {
						GameObject.Find ("MonCompN").GetComponent<Text> ().color = Color.red;
			
				} else if (PlayerPrefs.GetInt ("Sistem") >= 1) {
						GameObject.Find ("MonCompN").GetComponent<Text> ().text = "Куплено";
						GameObject.Find ("MonCompN").GetComponent<Text> ().color = Color.red;
				} else
						GameObject.Find ("MonCompN").GetComponent<Text> ().color = Color.green;
		
				// The unaffordable test comes first: with Sistem at 1 and Money below 1400, the
				// label turns red but keeps its text.
				if (Money < 1400 && PlayerPrefs.GetInt ("Sistem") != 2) {
						GameObject.Find ("MonCompH").GetComponent<Text> ().color = Color.red;
			
				} else if (PlayerPrefs.GetInt ("Sistem") == 2) {
						GameObject.Find ("MonCompH").GetComponent<Text> ().text = "Куплено";
						GameObject.Find ("MonCompH").GetComponent<Text> ().color = Color.red;
				} else
						GameObject.Find ("MonCompH").GetComponent<Text> ().color = Color.green;

				if (Money < 100 && PlayerPrefs.GetInt ("Key") != 1) {
						GameObject.Find ("MonKeyN").GetComponent<Text> ().color = Color.red;
			
				} else if (PlayerPrefs.GetInt ("Key") == 1) {
						GameObject.Find ("MonKeyN").GetComponent<Text> ().text = "Куплено";
						GameObject.Find ("MonKeyN").GetComponent<Text> ().color = Color.red;
				} else
						GameObject.Find ("MonKeyN").GetComponent<Text> ().color = Color.green;

				if (Money < 80 && PlayerPrefs.GetInt ("Mouse") != 1) {
						GameObject.Find ("MonMouseN").GetComponent<Text> ().color = Color.red;
			
				} else if (PlayerPrefs.GetInt ("Mouse") == 1) {
						GameObject.Find ("MonMouseN").GetComponent<Text> ().text = "Куплено";
						GameObject.Find ("MonMouseN").GetComponent<Text> ().color = Color.red;
				} else
						GameObject.Find ("MonMouseN").GetComponent<Text> ().color = Color.green;

				if (Money < 200 && PlayerPrefs.GetInt ("Monitor") == 0) {
						GameObject.Find ("MonMonN").GetComponent<Text> ().color = Color.red;
			
				} else if (PlayerPrefs.GetInt ("Monitor") >= 1) {
						GameObject.Find ("MonMonN").GetComponent<Text> ().text = "Куплено";
						GameObject.Find ("MonMonN").GetComponent<Text> ().color = Color.red;
				} else
						GameObject.Find ("MonMonN").GetComponent<Text> ().color = Color.green;

				if (Money < 600 && PlayerPrefs.GetInt ("Monitor") != 2) {
						GameObject.Find ("MonMonH").GetComponent<Text> ().color = Color.red;
			
				} else if (PlayerPrefs.GetInt ("Monitor") == 2) {
						GameObject.Find ("MonMonH").GetComponent<Text> ().text = "Куплено";
						GameObject.Find ("MonMonH").GetComponent<Text> ().color = Color.red;
				} else
						GameObject.Find ("MonMonH").GetComponent<Text> ().color = Color.green;

				if (Money < 30 && PlayerPrefs.GetInt ("Book") != 1) {
						GameObject.Find ("Books").GetComponent<Text> ().color = Color.red;
			
				} else if (PlayerPrefs.GetInt ("Book") == 1) {
						GameObject.Find ("Books").GetComponent<Text> ().text = "Куплено";
						GameObject.Find ("Books").GetComponent<Text> ().color = Color.red;
				} else
						GameObject.Find ("Books").GetComponent<Text> ().color = Color.green;

				if (Money < 230 && PlayerPrefs.GetInt ("Bas") != 1) {
						GameObject.Find ("Bass").GetComponent<Text> ().color = Color.red;
			
				} else if (PlayerPrefs.GetInt ("Bas") == 1) {
						GameObject.Find ("Bass").GetComponent<Text> ().text = "Куплено";
						GameObject.Find ("Bass").GetComponent<Text> ().color = Color.red;
				} else
						GameObject.Find ("Bass").GetComponent<Text> ().color = Color.green;

				if (Money < 400 && PlayerPrefs.GetInt ("Clock") != 1) {
						GameObject.Find ("Clocks").GetComponent<Text> ().color = Color.red;
			
				} else if (PlayerPrefs.GetInt ("Clock") == 1) {
						GameObject.Find ("Clocks").GetComponent<Text> ().text = "Куплено";
						GameObject.Find ("Clocks").GetComponent<Text> ().color = Color.red;
				} else
						GameObject.Find ("Clocks").GetComponent<Text> ().color = Color.green;

				if (Money < 700 && PlayerPrefs.GetInt ("Clot") != 1) {
						GameObject.Find ("Clot").GetComponent<Text> ().color = Color.red;
			
				} else if (PlayerPrefs.GetInt ("Clot") == 1) {
						GameObject.Find ("Clot").GetComponent<Text> ().text = "Куплено";
						GameObject.Find ("Clot").GetComponent<Text> ().color = Color.red;
				} else
						GameObject.Find ("Clot").GetComponent<Text> ().color = Color.green;

				// The food thresholds 1, 2, 4, 7 and 30 are the prices that EatB charges for cases
				// 0 to 4.
				if (Money < 1)
						GameObject.Find ("WaterS").GetComponent<Text> ().color = Color.red;
				else
						GameObject.Find ("WaterS").GetComponent<Text> ().color = Color.green;

				if (Money < 2)
						GameObject.Find ("AppleS").GetComponent<Text> ().color = Color.red;
				else
						GameObject.Find ("AppleS").GetComponent<Text> ().color = Color.green;

				if (Money < 4)
						GameObject.Find ("SandwichS").GetComponent<Text> ().color = Color.red;
				else
						GameObject.Find ("SandwichS").GetComponent<Text> ().color = Color.green;

				if (Money < 7)
						GameObject.Find ("PizzaS").GetComponent<Text> ().color = Color.red;
				else
						GameObject.Find ("PizzaS").GetComponent<Text> ().color = Color.green;

				if (Money < 30)
						GameObject.Find ("RestS").GetComponent<Text> ().color = Color.red;
				else
						GameObject.Find ("RestS").GetComponent<Text> ().color = Color.green;

		}

		public void BuyEat ()
		{
				GameObject.Find ("BuyEat").GetComponent <Canvas> ().enabled = true;
				GameObject.Find ("BuyMain").GetComponent <Canvas> ().enabled = false;
		}

		public void BackEat ()
		{
				GameObject.Find ("BuyEat").GetComponent <Canvas> ().enabled = false;
				GameObject.Find ("BuyMain").GetComponent <Canvas> ().enabled = true;
		}

		/// <summary>
		/// Recomputes the boosts and opens the work screen. It enables only the jobs whose rank and
		/// item needs are met and grays out the rest with a 0.8 tint. These needs are the same ones
		/// WorkGl checks for a = 3 to 7, so locked jobs are refused there as well.
		/// </summary>
		public void GoWork ()
		{
				Booster ();
				GameObject.Find ("WorkM").GetComponent <Canvas> ().enabled = true;
				GameObject.Find ("BuyMain").GetComponent <Canvas> ().enabled = false;
				Color color = new Color (0.8f, 0.8f, 0.8f, 1);
				Color defColor = new Color (1f, 1f, 1f, 1);

				if (PlayerPrefs.GetInt ("Stat2") >= 1) {
						GameObject.Find ("GiveList").GetComponent<Button> ().enabled = true;
						GameObject.Find ("GiveList").GetComponent<Image> ().color = defColor;
				} else {
						GameObject.Find ("GiveList").GetComponent<Button> ().enabled = false;
						GameObject.Find ("GiveList").GetComponent<Image> ().color = color;
				}

				if (PlayerPrefs.GetInt ("Stat1") >= 1 && PlayerPrefs.GetInt ("Sistem") >= 1) {
						GameObject.Find ("Hacked").GetComponent<Button> ().enabled = true;
						GameObject.Find ("Hacked").GetComponent<Image> ().color = defColor;
				} else {
						GameObject.Find ("Hacked").GetComponent<Button> ().enabled = false;
						GameObject.Find ("Hacked").GetComponent<Image> ().color = color;
				}

				if (PlayerPrefs.GetInt ("Stat2") >= 2 && PlayerPrefs.GetInt ("Bas") == 1) {
						GameObject.Find ("Kurier").GetComponent<Button> ().enabled = true;
						GameObject.Find ("Kurier").GetComponent<Image> ().color = defColor;
				} else {
						GameObject.Find ("Kurier").GetComponent<Button> ().enabled = false;
						GameObject.Find ("Kurier").GetComponent<Image> ().color = color;
				}

 

				if (PlayerPrefs.GetInt ("Stat2") >= 3) {
						GameObject.Find ("GameDeveloper").GetComponent<Button> ().enabled = true;
						GameObject.Find ("GameDeveloper").GetComponent<Image> ().color = defColor;
				} else {
						GameObject.Find ("GameDeveloper").GetComponent<Button> ().enabled = false;
						GameObject.Find ("GameDeveloper").GetComponent<Image> ().color = color;
				}
		
				if (PlayerPrefs.GetInt ("Stat1") >= 2 && PlayerPrefs.GetInt ("Sistem") == 2) {
						GameObject.Find ("Factory").GetComponent<Button> ().enabled = true;
						GameObject.Find ("Factory").GetComponent<Image> ().color = defColor;
				} else {
						GameObject.Find ("Factory").GetComponent<Button> ().enabled = false;
						GameObject.Find ("Factory").GetComponent<Image> ().color = color;
				}
		}

		public void BackWork ()
		{
				GameObject.Find ("WorkM").GetComponent <Canvas> ().enabled = false;
				GameObject.Find ("BuyMain").GetComponent <Canvas> ().enabled = true;
		}

		/// <summary>
		/// Stats can only be toggled from the home screen; with any menu open the stats button is
		/// disabled instead. statsShown records whether the stats canvas is currently shown.
		/// </summary>
		public void GoStat ()
		{
				if (PlayerPrefs.GetInt ("Tutorial") != 1) {
						// The tutorial is advanced through the Buy component on the BuyB object,
						// which may be a different instance from this one; the TutI that moves is
						// that component's.
						GameObject.Find ("BuyB").GetComponent<Buy> ().StartTutorial (1);
				}
				if (PlayerPrefs.GetInt ("Compan") == 1) {
						GameObject.Find ("Company").GetComponent<Text> ().text = "есть";
				} else {
						GameObject.Find ("Company").GetComponent<Text> ().text = "нет";
				}
				// The score labels are refreshed from PlayerPrefs on every call, whether or not
				// the stats view toggles.
				GameObject.Find ("ScoreMin1").GetComponent<Text> ().text = PlayerPrefs.GetInt ("ScoreM2").ToString ();
				GameObject.Find ("ScoreMin2").GetComponent<Text> ().text = PlayerPrefs.GetInt ("ScrGl").ToString ();
				GameObject.Find ("ScoreMin3").GetComponent<Text> ().text = PlayerPrefs.GetInt ("ScrGl1").ToString ();

				if (GameObject.Find ("BuyMain").GetComponent<Canvas> ().enabled == false && GameObject.Find ("WorkM").GetComponent<Canvas> ().enabled == false && GameObject.Find ("BuyTexn").GetComponent<Canvas> ().enabled == false && GameObject.Find ("BuyEat").GetComponent<Canvas> ().enabled == false) {
						if (statsShown == false) {
								GameObject.Find ("Stat").GetComponent <Canvas> ().enabled = true;
								GameObject.Find ("HomeG").GetComponent <Canvas> ().enabled = false;
								statsShown = true;
						} else {
								GameObject.Find ("Stat").GetComponent <Canvas> ().enabled = false;
								GameObject.Find ("HomeG").GetComponent <Canvas> ().enabled = true;
								statsShown = false;
						}
				} else {
						// BuyShop also disables this button, and tutorial step 13 enables it
						// again.
						GameObject.Find ("Static").GetComponent <Button> ().enabled = false;
				}
		}

		/// <summary>
		/// Buys household item ot for its price, storing the key "Book", "Bas", "Clock" or "Clot"
		/// as 1. Items 0 to 3 cost 30, 230, 400 and 700, and each can be bought once. Any other ot
		/// buys nothing, but UpdBuy still refreshes the labels.
		/// </summary>
		public void OutBuy (int ot)
		{
				switch (ot) {
				case 0:
						if (Money >= 30 && PlayerPrefs.GetInt ("Book") != 1) {
								PlayerPrefs.SetInt ("Book", 1);
								Money -= 30;
						}
						break;
				case 1:
						if (Money >= 230 && PlayerPrefs.GetInt ("Bas") != 1) {
								PlayerPrefs.SetInt ("Bas", 1);
								Money -= 230;
						}
						break;
				case 2:
						if (Money >= 400 && PlayerPrefs.GetInt ("Clock") != 1) {
								PlayerPrefs.SetInt ("Clock", 1);
								Money -= 400;
						}
						break;
				case 3:
						if (Money >= 700 && PlayerPrefs.GetInt ("Clot") != 1) {
								PlayerPrefs.SetInt ("Clot", 1);
								Money -= 700;
						}
						break;
				}
				UpdBuy ();
		}
 
		/// <summary>
		/// Buys food type et for 1, 2, 4, 7 or 30 money, adds a random amount to Eat and caps it at
		/// 100. Random.Range with int arguments excludes the maximum, so case 0 adds 1 to 7. With
		/// Eat at 95, case 3 adds 7 to 21, ends at 100 and still costs 7. At Eat above 100 nothing
		/// is bought.
		/// </summary>
		public void EatB (int et)
		{
				if (Eat <= 100) {
						switch (et) {
						case 0:
								if (Money >= 1) {
					// The achievement is reported on every case 0 purchase, before Eat changes.
					GetA(ach1);	
										Eat += Random.Range (1, 8);
										if (Eat > 100)
												Eat = 100;
										Money -= 1;
								}
								break;
						case 1:
								if (Money >= 2) {
										Eat += Random.Range (2, 7);
										if (Eat > 100)
												Eat = 100;
										Money -= 2;
								}
								break;
						case 2:
								if (Money >= 4) {
										Eat += Random.Range (5, 17);
										if (Eat > 100)
												Eat = 100;
										Money -= 4;
								}
								break;
						case 3:
								if (Money >= 7) {
										Eat += Random.Range (7, 22);
										if (Eat > 100)
												Eat = 100;
										Money -= 7;
								}
								break;
						case 4:
								if (Money >= 30) {
										Eat += Random.Range (20, 65);
										if (Eat > 100)
												Eat = 100;
										Money -= 30;
								}
								break;
						default:
								break;
						}
				}
				UpdBuy ();
		}
 
		/// <summary>
		/// Performs job a: the job takes its food cost from Eat or, once Eat is below zero, takes
		/// one from dead instead, then adds progress and money. Jobs 1 and 2 have no rank check,
		/// and jobs 3 to 7 do nothing unless their rank and item needs hold. Jobs 1, 4 and 6 load a
		/// mini-game scene and save dead at once; the other jobs leave saving dead to Update.
		/// Progress is saved at the end for every a, even one that did nothing.
		/// </summary>
		public void WorkGl (int a)
		{
				if (a == 1) {
						// The food check comes before the cost, so an Eat of 0 still pays and
						// drops to -5; from then on each job spends dead instead.
						if(Eat < 0)
						{
							dead -= 1;
										PlayerPrefs.SetInt ("Dead",dead);
									} else 	Eat -= 5;
									st2 += 0.3f + boosts;
									Application.LoadLevel ("Mini-game_1");
				}
				if (a == 2) {
						if(Eat < 0)
						{
							dead -= 1;
						} else 	Eat -= 5;
						
								st1 += 0.2f + boost;
								// Random.RandomRange with ints excludes the maximum, so this pays
								// 1 to 4.
								Money += Random.RandomRange (1, 5);
								shagB += 1;
							// shagB keeps counting past 100, so every later a == 2 action reports
							// the achievement again.
							if (shagB >= 100)
								GetA (ach2);  
				}
				if (a == 3 && PlayerPrefs.GetInt ("Stat2") >= 1) {
						if(Eat < 0)
						{
							dead -= 1;
						} else 	Eat -= 15;

								st2 += 0.3f + boosts;
								Money += Random.RandomRange (2, 24);
				}
				if (a == 4 && PlayerPrefs.GetInt ("Stat1") >= 1 && PlayerPrefs.GetInt ("Sistem") >= 1) {
						if(Eat < 0)
						{
							dead -= 1;
							PlayerPrefs.SetInt ("Dead",dead);
						} else 	Eat -= 20;

						st1 += 2f + boost;
						Application.LoadLevel ("Mini-game_3");
				}
				if (a == 5 && PlayerPrefs.GetInt ("Stat2") >= 2 && PlayerPrefs.GetInt ("Bas") == 1) {
						if(Eat < 0)
						{
							dead -= 1;
						} else 	Eat -= 25;

								st2 += 0.3f + boosts;
								Money += Random.RandomRange (4, 31);
				}
				// Job 6 adds no progress and no money here.
				if (a == 6 && PlayerPrefs.GetInt ("Stat2") >= 3) {
						if(Eat < 0)
						{
							dead -= 1;
							PlayerPrefs.SetInt ("Dead",dead);
						} else 	Eat -= 40;
								Application.LoadLevel ("Mini-game_4");
				
				}
				if (a == 7 && PlayerPrefs.GetInt ("Stat1") >= 2 && PlayerPrefs.GetInt ("Sistem") == 2) {
						if(Eat < 0)
						{
							dead -= 1;
						} else 	Eat -= 30;

								// Job 7 pays 13 to 89 and adds no progress.
								Money += Random.RandomRange (13, 90);
				}
				PlayerPrefs.SetFloat ("st1", st1);
				PlayerPrefs.SetFloat ("st2", st2);

		}

		/// <summary>
		/// Promotes along one branch (0 uses st1 with thresholds 100, 200; 1 uses st2 with 50, 150,
		/// 250). Promotion on one branch resets the other branch to level 0 with progress 1, so
		/// only one branch holds a rank at a time. Each check needs the previous rank, so one call
		/// climbs at most one rank, e.g. st1 = 250 at Stat1 0 reaches only 1, and a second call
		/// reaches 2.
		/// </summary>
		public void StatS (int a)
		{
				// The fields are reloaded from PlayerPrefs first, replacing whatever they held.
				Stat = PlayerPrefs.GetInt ("Stat");
				Stat1 = PlayerPrefs.GetInt ("Stat1");
				Stat2 = PlayerPrefs.GetInt ("Stat2");
				st1 = PlayerPrefs.GetFloat ("st1");
				st2 = PlayerPrefs.GetFloat ("st2");
				switch (a) {
				case 0:
						// Progress above 0 and below 100 forces this branch's rank to 0; progress
						// of exactly 0 leaves the stored rank as it is.
						if (st1 > 0 && st1 < 100)
								Stat1 = 0;
						if (Stat1 == 0 && st1 >= 100) {
								Stat1 = 1;
								st2 = 1;
								Stat2 = 0;
						}
						else if (Stat1 == 1 && st1 >= 200) {
								Stat1 = 2;
								st2 = 1;
								Stat2 = 0;
						}
						break;
				case 1:
						if (st2 > 0 && st2 < 50)
								Stat2 = 0;
						if (Stat2 == 0 && st2 >= 50) {
								Stat2 = 1;
								st1 = 1;
								Stat1 = 0;
						}
						else if (Stat2 == 1 && st2 >= 150) {
								Stat2 = 2;
								st1 = 1;
								Stat1 = 0;
						}
						else if (Stat2 == 2 && st2 >= 250) {
								Stat2 = 3;
								st1 = 1;
								Stat1 = 0;
						}

						break;
				}
				PlayerPrefs.SetInt ("Stat1", Stat1);
				PlayerPrefs.SetInt ("Stat2", Stat2);
				PlayerPrefs.SetFloat ("st1", st1);
				PlayerPrefs.SetFloat ("st2", st2);
				// Stat combines the ranks: Stat1 values 1 and 2 give 1 and 3, and Stat2 values 1,
				// 2 and 3 give 2, 4 and 5. Stat2 is checked after Stat1, so it wins when both are
				// set, and with both at 0 Stat is 0.
				if (Stat1 == 0 && Stat2 == 0)
						Stat = 0;
				if (Stat1 == 1)
						Stat = 1;
				else if (Stat1 == 2)
						Stat = 3;
				if (Stat2 == 1)
						Stat = 2;
				else if (Stat2 == 2)
						Stat = 4;
				else if (Stat2 == 3)
						Stat = 5;
				// UpdStat reads the Stat field, so it runs after Stat is set; the save of "Stat"
				// follows.
				UpdStat ();
				PlayerPrefs.SetInt ("Stat", Stat);
		}

		/// <summary>
		/// Shows the current status name, the next name on each branch, and the progress toward
		/// each branch's next threshold. It reads the fields Stat, Stat1, Stat2, st1 and st2, so
		/// those must be current before the call. An empty or blank next name and "/--" mark a
		/// branch with no further rank, and a Stat outside 0 to 5 leaves the names unchanged.
		/// </summary>
		public void UpdStat ()
		{
				switch (Stat) {
				case 0:
						GameObject.Find ("Status").GetComponent<Text> ().text = "ученик";
						GameObject.Find ("StatNext1").GetComponent<Text> ().text = "умник";
						GameObject.Find ("StatNext2").GetComponent<Text> ().text = "промоутер";
						break;
				case 1:
						GameObject.Find ("Status").GetComponent<Text> ().text = "умник";
						GameObject.Find ("StatNext1").GetComponent<Text> ().text = "программист";
						GameObject.Find ("StatNext2").GetComponent<Text> ().text = "промоутер";
						break;
				case 2:
						GameObject.Find ("Status").GetComponent<Text> ().text = "промоутер";
						GameObject.Find ("StatNext1").GetComponent<Text> ().text = "умник";
						GameObject.Find ("StatNext2").GetComponent<Text> ().text = "работник";
						break;
				case 3:
						GameObject.Find ("Status").GetComponent<Text> ().text = "программист";
						GameObject.Find ("StatNext1").GetComponent<Text> ().text = "";
						GameObject.Find ("StatNext2").GetComponent<Text> ().text = "промоутер";
						break;
				case 4:
						GameObject.Find ("Status").GetComponent<Text> ().text = "работник";
						GameObject.Find ("StatNext1").GetComponent<Text> ().text = "умник";
						GameObject.Find ("StatNext2").GetComponent<Text> ().text = "опытный работник";
						break;
				case 5:
						GameObject.Find ("Status").GetComponent<Text> ().text = "опытный работник";
						GameObject.Find ("StatNext1").GetComponent<Text> ().text = "умник";
						GameObject.Find ("StatNext2").GetComponent<Text> ().text = " ";
						break;

				}
				// For example, Stat1 at 1 with st1 = 123.6 shows "124/200".
				if (Stat1 == 0)
						GameObject.Find ("StatusT").GetComponent<Text> ().text = Mathf.Round (st1).ToString () + "/100";
				if (Stat1 == 1)
						GameObject.Find ("StatusT").GetComponent<Text> ().text = Mathf.Round (st1).ToString () + "/200";
				if (Stat1 == 2)
						GameObject.Find ("StatusT").GetComponent<Text> ().text = Mathf.Round (st1).ToString () + "/--";
				if (Stat2 == 0)
						GameObject.Find ("StatusT1").GetComponent<Text> ().text = Mathf.Round (st2).ToString () + "/50";
				if (Stat2 == 1)
						GameObject.Find ("StatusT1").GetComponent<Text> ().text = Mathf.Round (st2).ToString () + "/150";
				if (Stat2 == 2)
						GameObject.Find ("StatusT1").GetComponent<Text> ().text = Mathf.Round (st2).ToString () + "/250";
				if (Stat2 == 3)
						GameObject.Find ("StatusT1").GetComponent<Text> ().text = Mathf.Round (st2).ToString () + "/--";
		}

	/// <summary>
	/// Sums item bonuses from PlayerPrefs, where the higher level's test replaces the first bonus.
	/// Monitor 2 gives 0.2 - 0.2 + 0.5 = 0.5, and Sistem 2 gives 0.9. So boost ranges from 0 to
	/// 1.86 (0.5 + 0.2 + 0.26 + 0.9), and boosts from 0 to 2.0 (0.2 + 0.5 + 0.4 + 0.9), up to float
	/// rounding.
	/// </summary>
	private void Booster ()
	{
		boost = 0;

			if (PlayerPrefs.GetInt ("Monitor") >= 1)
					boost += 0.2f;
			if (PlayerPrefs.GetInt ("Monitor") == 2) {
					boost -= 0.2f;
					boost += 0.5f;
			}
			if (PlayerPrefs.GetInt ("Mouse") == 1)
					boost += 0.2f;
			if (PlayerPrefs.GetInt ("Key") == 1)
					boost += 0.26f;
			if (PlayerPrefs.GetInt ("Sistem") >= 1)
					boost += 0.5f;
			if (PlayerPrefs.GetInt ("Sistem") == 2) {
					boost -= 0.5f;
					boost += 0.9f;
			}
		boosts = 0;
		if (PlayerPrefs.GetInt ("Book") == 1)
				boosts += 0.2f;
		if (PlayerPrefs.GetInt ("Bas") == 1)
			boosts += 0.5f;
		if (PlayerPrefs.GetInt ("Clock") == 1)
			boosts += 0.4f;	
		if (PlayerPrefs.GetInt ("Clot") == 1)
				boosts += 0.9f;
	}

		public void ExitS ()
		{
				Application.LoadLevel ("Main");
		}

		/// <summary>
		/// Founds the company once, for 10000, and stores "Compan" as 1, which Update's label and
		/// GoStat read. It also reports an achievement.
		/// </summary>
		public void Comp ()
		{
				if (PlayerPrefs.GetInt ("Compan") != 1 && Money >= 10000) {
						PlayerPrefs.SetInt ("Compan", 1);
						Money -= 10000;
			GetA(ach6);
				}

		}

		/// <summary>
		/// Reports the achievement id as 100 percent complete through Unity's Social API; the
		/// callback ignores the result, so a failed report is not retried here.
		/// </summary>
		private void GetA (string id)
		{
				Social.ReportProgress (id, 100.0f,
		                       (bool success) => {
				});
		}

}
