/*
 * Acts as the catcher for falling objects. Each trigger contact is sorted by the other object's
 * name, and it then either raises a money or pack counter or adds time to Mini_game_1's Ti. It
 * destroys the object, lowers Mini_game_1's count a, and writes both counters to PlayerPrefs,
 * where Mini_game_1 reads them.
 */
using UnityEngine;

public class MiniGame1_PackObj : MonoBehaviour {

	private int money;
	private int pack;


	void OnTriggerEnter(Collider col)
	{
		if(col.name == "Money"){
			money++;Destroy(col.gameObject);GameObject.Find ("Canvas").GetComponent<Mini_game_1>().a -= 1;
		}
		if(col.name == "Rubish1"){
			pack++;Destroy(col.gameObject);GameObject.Find ("Canvas").GetComponent<Mini_game_1>().a -= 1;
		}
		if(col.name =="Rubish2"){
			pack++;Destroy(col.gameObject);GameObject.Find ("Canvas").GetComponent<Mini_game_1>().a -= 1;
		}
		if(col.name=="Rock"){
			// Random.Range with ints excludes the top value, so a rock adds 1 or 2.
			pack+=Random.Range(1,3);Destroy(col.gameObject);GameObject.Find ("Canvas").GetComponent<Mini_game_1>().a -= 1;
		}
		if(col.name=="Eat1"){
			GameObject.Find("Canvas").GetComponent<Mini_game_1>().Ti += 1.3f;Destroy(col.gameObject);GameObject.Find ("Canvas").GetComponent<Mini_game_1>().a -= 1;
		}
		if(col.name =="Eat2"){
			GameObject.Find("Canvas").GetComponent<Mini_game_1>().Ti += 1.2f;Destroy(col.gameObject);GameObject.Find ("Canvas").GetComponent<Mini_game_1>().a -= 1;
		}
		Conteiner (money,pack);
	}
	void Conteiner(int mon,int back){
		PlayerPrefs.SetInt("ScoreM1",mon);
		PlayerPrefs.SetInt("Pack", back);
	}
}
