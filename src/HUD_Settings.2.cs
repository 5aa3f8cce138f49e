/*
 * Base component holding the GUI depth that subclasses apply before drawing.
 */
using UnityEngine;

public class HUD_Settings : MonoBehaviour {
	public int depth;
	
	void Start () {
	
	}
	
	void Update () {
	
	}
}
