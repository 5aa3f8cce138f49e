/*
 * The ragdoll's score: its parts (RagdollPartScript) add the points of each hit and spawn
 * scoreTextTemplate as a popup; the total is shown at the top of the screen.
 */
using UnityEngine;

public class StairDismount : MonoBehaviour
{
	public int score;
	public GameObject scoreTextTemplate;

	void OnGUI()
	{
		GUI.Label(new Rect(Screen.width / 2f - 100, 10, 200, 40), "Score: " + score);
	}
}
