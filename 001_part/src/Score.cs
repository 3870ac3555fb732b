/*
 * Writes score into ScoreText every frame and raises BestScore whenever score exceeds it; Golden
 * increments score.
 */
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class Score : MonoBehaviour {
	
	
	public GUIText ScoreText;
	public int score;
	public int BestScore;
	public  void Update () {
		ScoreText.text=RuntimeServices.op_Addition(string.Empty, score);
		if(score>BestScore)
		{
			BestScore=score;
		}
	}
}
