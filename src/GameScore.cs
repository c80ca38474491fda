/*
 * Shows ScorePoint on a GUIText every frame and raises the stored HighScore preference whenever
 * the score passes it; other code changes the score through setPoint or addPoint.
 */
using UnityEngine;
[System.Serializable]
public class GameScore : MonoBehaviour {
	public GUIText ScoreBoard;
		
	public int ScorePoint;
	public GameScore()
	{
	}
	public virtual void Awake()
	{
		ScoreBoard.material.color = Color.black;
	}
	// Update is called once per frame
	public virtual void Update () {
		ScoreBoard.text = ScorePoint.ToString();
		Debug.Log("Player HighScore: " + PlayerPrefs.GetInt("HighScore"));
		if(ScorePoint > PlayerPrefs.GetInt("HighScore"))
		{
			PlayerPrefs.SetInt("HighScore",ScorePoint);
		}
		
	}
	
	public virtual void setPoint(int point)
	{
		ScorePoint = point;
	}
	
	public virtual void addPoint(int point)
	{
		ScorePoint += point;
	}

	public virtual void Main()
	{
	}
}
