/*
 * Shows the HUD_Dock button once the ghost and player hooks stay within 0.8 units for delayTarget
 * consecutive physics steps, and does nothing while either hook is unset.
 */
using UnityEngine;

public class Ghost : MonoBehaviour {

	public GameObject playerHook;
	public GameObject ghostHook;
	private HUD_Dock dockButton;
	public float distance;

	private int delay = 0;
	public int delayTarget = 20;

	// Use this for initialization
	void Start () {
		dockButton = GetComponent("HUD_Dock") as HUD_Dock;
	}
	
	void FixedUpdate () {
		if(!ghostHook || !playerHook)
			return;

		distance = Vector3.Distance(ghostHook.transform.position, playerHook.transform.position);
		// Hidden first on each step, so the button stays visible only while close. With
		// delayTarget 20 it appears on the 20th close step in a row.
		dockButton.visible = false;
		if(distance < 0.8f)
		{
			delay++;
			if(delay < delayTarget)
				return;

			dockButton.visible = true;
		}
		else
		{
			delay = 0;
		}
	}
}
