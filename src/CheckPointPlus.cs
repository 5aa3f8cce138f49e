/*
 * Spinning checkpoint that must be held. While car stays within 3 units, a counter climbs each
 * physics step and drives the HUD progress bar; past delayTarget it tells Compass to advance and
 * removes itself.
 */
using UnityEngine;

public class CheckPointPlus : MonoBehaviour {

	public GameObject soldier;
	public Compass compass;
	public GameObject car;
	public GameObject tube;
	public float distance;
	private float delay = 0.0f;
	public float delayTarget = 20.0f;
	private const float speed = 90.0f;

	void Start () {
		if (soldier) {
			// Moves soldier up one level in the hierarchy, out from under its current parent.
			soldier.transform.parent = soldier.transform.parent.parent;
		}
	}

	private void FixedUpdate() {
		tube.transform.Rotate(new Vector3(0.0f, speed * Time.deltaTime, 0.0f));
		if (!car) {
			return;
		}
		if (LevelCore.PAUSE) {
			return;
		}
		distance = Vector3.Distance(transform.position, car.transform.position);
		// With delayTarget 20 the checkpoint completes on the 21st step in a row within range;
		// leaving range resets the counter.
		if (distance < 3) {
			delay++;
			if (delay > delayTarget) {
				compass.SetNextWeyPoint ();
				Destroy (gameObject);
				Destroy (this);
				HUD_CheckPointBar.Hide();
			} else {
				HUD_CheckPointBar.SetValue(delay / delayTarget);
				HUD_CheckPointBar.Show();
			}
		} else {
			HUD_CheckPointBar.Hide();
			delay = 0;
		}
	}
}
