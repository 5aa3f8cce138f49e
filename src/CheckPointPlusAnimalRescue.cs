/*
 * Runs a timed rescue checkpoint. While the car stays within 3 units, a per-step counter fills the
 * HUD bar. Once the counter passes delayTarget, the compass advances, the lion sound plays, the
 * death model is swapped for the idle one, and the checkpoint removes itself.
 */
using UnityEngine;

public class CheckPointPlusAnimalRescue : MonoBehaviour {

private const float speed = 90;

    public GameObject death;
    public GameObject idle;

	public Compass compass;


    public GameObject car;
	public GameObject tube;
	
    public float distance = 0;

    private float delay = 0;
    public float delayTarget = 20f;

    // Use this for initialization
    void Start () {
        if(idle)
        {
            // Lifts idle one level up the hierarchy and keeps it hidden until the rescue
            // completes.
            idle.transform.parent = idle.transform.parent.parent;
            idle.SetActive(false);
        }
	}
	
	// Update is called once per frame
	void FixedUpdate () {

        tube.transform.Rotate(0, speed * Time.deltaTime,0);

        if (!car)
            return;

        if (LevelCore.PAUSE)
            return;

		distance =  Vector3.Distance(transform.position,car.transform.position);
		
		if(distance < 3)
		{
			// Counts fixed steps, not seconds: with delayTarget 20, the rescue completes on the
			// 21st step in range.
			delay++;
			if(delay > delayTarget)
			{
				compass.SetNextWeyPoint();
                death.SetActive(false);
                SoundClass.PlayLion();
                idle.SetActive(true);

                Destroy(gameObject);
				Destroy(this);
				
				HUD_CheckPointBar.Hide();
					
			}else{
				HUD_CheckPointBar.SetValue(delay / delayTarget);
				HUD_CheckPointBar.Show();
			}
			
		}else{

			HUD_CheckPointBar.Hide();


			delay = 0;

		}
	}
}
