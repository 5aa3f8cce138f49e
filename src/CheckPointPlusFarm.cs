/*
 * Runs a timed loading checkpoint. The car must stay within 3 units while a per-step counter fills
 * the HUD bar, and leaving that radius hides the bar and resets the count. When the count passes
 * delayTarget, the compass moves to the next waypoint, each assigned barrel is switched on, and
 * the checkpoint destroys itself.
 */
using UnityEngine;

public class CheckPointPlusFarm : MonoBehaviour {

private const float speed = 90;

    public GameObject barrel1;
    public GameObject barrel2;
    public GameObject barrel3;
    public GameObject barrel4;
    public GameObject barrel5;
    public GameObject barrel6;

    GameObject[] cargo;

    public Compass compass;


    public GameObject car;
	public GameObject tube;
	
    public float distance = 0;

    private float delay = 0;
    public float delayTarget = 20f;

    // Use this for initialization
    void Start () {
        cargo = new GameObject[]{ barrel1, barrel2, barrel3, barrel4, barrel5, barrel6 };
	}
	
	// Update is called once per frame
	void FixedUpdate () {

        // The tube turns at 90 degrees per second and keeps turning while paused or with no car
        // set, since this runs before those checks.
        tube.transform.Rotate(0, speed * Time.deltaTime,0);

        if (!car)
            return;

        if (LevelCore.PAUSE)
            return;

        distance =  Vector3.Distance(transform.position,car.transform.position);

		if(distance < 3)
		{
			delay++;
			if(delay > delayTarget)
			{
				compass.SetNextWeyPoint();

                for(int i = 0; i < 6; i++)
                { 
                    GameObject barrel = cargo[i];

                    if (barrel)
                    {
                        barrel.SetActive(true);
                    }
                }
                				
				Destroy(gameObject);
				Destroy(this);
				
				HUD_CheckPointBar.Hide();
					
			}else{
				HUD_CheckPointBar.SetValue(delay / delayTarget);
				HUD_CheckPointBar.Show();
			}
			
		}
        else
        { 
			HUD_CheckPointBar.Hide();

            delay = 0;
		}
	}
}
