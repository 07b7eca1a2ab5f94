/*
 * Main-menu button handlers: Start sets the "Dead" preference to 5, and GoogP activates Google
 * Play Games, signs in and submits saved scores; the other handlers load the Play scene, open the
 * leaderboard or achievement screens, or sign out and quit.
 */
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine.UI;

public class Main : MonoBehaviour {
	// Use this for initialization
	private void Start () {
		PlayerPrefs.SetInt("Dead",5);
	}

	public void Play() {
		Application.LoadLevel("Play");
	}

	public void Record(){ 
		Social.ShowLeaderboardUI();
	}
	public void Ach(){ 
		Social.ShowAchievementsUI();
	}
	public void GoogP() {
		// InitializeInstance must precede Activate, which routes Social calls to Google Play
		// Games.
		PlayGamesClientConfiguration configuration = new PlayGamesClientConfiguration.Builder().Build();
		PlayGamesPlatform.InitializeInstance(configuration);
		PlayGamesPlatform.Activate();

		Social.localUser.Authenticate(success =>{ 
			if (success) {
				GameObject.Find ("Gp").GetComponent<Text> ().text = "Вы подключены к Google Play";
				// An unset preference key yields 0; submission results are ignored.
				Social.ReportScore(PlayerPrefs.GetInt("ScoreM2"), "LEADERBOARD_ID_1", (bool s) => {});	
				Social.ReportScore(PlayerPrefs.GetInt("ScrGl"), "LEADERBOARD_ID_2", (bool s) => {});
				Social.ReportScore(PlayerPrefs.GetInt("ScrGl1"), "LEADERBOARD_ID_3", (bool s) => {});
			}  else {
				GameObject.Find ("Gp").GetComponent<Text> ().text = "Нет подключения к Google Play\nНажмите для подключения.";
			}
		});
	}
	public void Exit(){ 
		PlayGamesPlatform.Instance.SignOut();
		Application.Quit();
	}

}
