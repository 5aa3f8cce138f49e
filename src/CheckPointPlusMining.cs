using UnityEngine;

public class CheckPointPlusMining : MonoBehaviour {

private const float speed = 90;

    Vector3 startScale;

    public GameObject sand;
    public GameObject carSand;
	
	public Compass compass;
	
    public GameObject car;
	public GameObject tube;
	
    public float distance = 0;

    private float delay = 0;
    public float delayTarget = 20f;

    // Use this for initialization
    void Start () {

        // Copies the full scale once so each step can shrink from the original, not from the last
        // result.
        startScale = new Vector3(sand.transform.localScale.x, sand.transform.localScale.y, sand.transform.localScale.z);

	}
	
	// Update is called once per frame
	void FixedUpdate () {

        tube.transform.Rotate(0, speed * Time.deltaTime,0);

        if (!car)
            return;

        if (LevelCore.PAUSE)
            return;

		distance =  Vector3.Distance(transform.position,car.transform.position);
		
		// Leaving the radius only hides the bar; delay is kept, so the digging progress carries
		// over.
		if(distance < 3)
		{
			delay++;
			if(delay > delayTarget)
			{
				compass.SetNextWeyPoint();
				
				Destroy(gameObject);
				Destroy(this);
				
				HUD_CheckPointBar.Hide();
					
			}else{

                // Share of sand left: with delay 10 of 20, sandLeft is 0.5.
                float sandLeft = 1 - (delay / delayTarget);

                // Floor of 0.05 keeps the pile from scaling down to zero.
                if(sandLeft < 0.05f)
                    sandLeft = 0.05f;

                sand.transform.localScale = new Vector3(startScale.x * sandLeft, startScale.y * sandLeft, startScale.z * sandLeft);


                // The car's load rises as the pile shrinks: sandLeft 0.5 puts it at y 3.7, sandLeft
                // 0.05 at 4.15.
                carSand.transform.localPosition = new Vector3(0, 4.2f - 1 * sandLeft, -1.99f);


				// Bar runs from 0 toward 1 as delay approaches delayTarget.
				HUD_CheckPointBar.SetValue(delay / delayTarget);
				HUD_CheckPointBar.Show();
			}
			
		}else{
			HUD_CheckPointBar.Hide();
		}
	}
}
