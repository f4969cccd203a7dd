/*
 * Cycles which player object is shown, keeping only the one at the current index active after each
 * changePlayer call.
 */
using UnityEngine;

public class CharacterSelectionManager : MonoBehaviour {
	
	public GameObject[] PlayerList;
	
	public int currentPlayerSelectedIndex;

	void Start () {
	}

	void Update () {
	
	}

	public void LoadDefaultPlayerAtStart(){
		currentPlayerSelectedIndex = 0;	
	}

	public void changePlayer(){
		currentPlayerSelectedIndex++;
		// Wraps after 7 regardless of PlayerList.Length, so from 7 the index goes to 8 and then
		// back to 0.
		if (currentPlayerSelectedIndex == 8) {
			currentPlayerSelectedIndex = 0;	
		}
		for(int i = 0; i <PlayerList.Length; i++){
			if (i == currentPlayerSelectedIndex) {
				PlayerList[i].SetActive (true);
			}else{
				PlayerList[i].SetActive (false);
			}
		}
	}
}
