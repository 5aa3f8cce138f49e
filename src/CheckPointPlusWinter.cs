/*
 * Spins a tube every physics step. When the car stays within 3 units long enough, it advances the
 * compass to the next waypoint, activates the four barrels and removes the checkpoint. The HUD bar
 * shows progress and is hidden whenever the car leaves.
 */
using UnityEngine;

public class CheckPointPlusWinter : MonoBehaviour
{
	private const float speed = 90f;

	public GameObject barrel1;

	public GameObject barrel2;

	public GameObject barrel3;

	public GameObject barrel4;

	public Compass compass;

	public GameObject car;

	public GameObject tube;

	public float distance;

	private float delay;

	public float delayTarget = 20f;

	private void Start()
	{
	}

	private void FixedUpdate()
	{
		tube.transform.Rotate(0f, speed * Time.deltaTime, 0f);
		if (!car)
		{
			return;
		}
		if (LevelCore.PAUSE)
		{
			return;
		}
		distance = Vector3.Distance(transform.position, car.transform.position);
		if (distance < 3f)
		{
			// Counts physics steps, not seconds. With delayTarget 20 the bar reads 0.05 after the
			// first step and 1.0 after the twentieth, and the checkpoint fires on the 21st.
			delay += 1f;
			if (delay > delayTarget)
			{
				compass.SetNextWeyPoint();
				if (barrel1)
				{
					barrel1.SetActive(true);
					barrel2.SetActive(true);
					barrel3.SetActive(true);
					barrel4.SetActive(true);
				}
				Destroy(gameObject);
				Destroy(this);
				HUD_CheckPointBar.Hide();
			}
			else
			{
				HUD_CheckPointBar.SetValue(delay / delayTarget);
				HUD_CheckPointBar.Show();
			}
		}
		else
		{
			HUD_CheckPointBar.Hide();
			delay = 0f;
		}
	}
}
