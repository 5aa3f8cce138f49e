/*
 * Runs a timed taxi pickup checkpoint. At start, one of two client models is shown based on the
 * level number and placed on the terrain. While the car stays within 3 units, a per-step counter
 * fills the HUD bar. Passing delayTarget plays the door sound, advances the compass and destroys
 * the checkpoint, and leaving the radius resets the count.
 */
using UnityEngine;

public class CheckPointPlusTaxi : MonoBehaviour {

private const float speed = 90;
public GameObject client1;
public GameObject client2;
GameObject client;

public Compass compass;


    public GameObject car;
	public GameObject tube;
	
    public float distance = 0;

    private float delay = 0;
    public float delayTarget = 20f;

    // Use this for initialization
    void Start () {

        client1.SetActive(false);
        client2.SetActive(false);

        // Odd level numbers show client1, while even ones, such as level 4, show client2.
        if (Settings.GetActiveLevel() % 2 == 1)
            client1.SetActive(true);
        else
            client2.SetActive(true);


        client = client1.activeSelf ? client1 : client2;

        if (client)
            client.transform.position = new Vector3(client.transform.position.x, Terrain.activeTerrain.SampleHeight(client.transform.position), client.transform.position.z);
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
			delay++;
			if(delay > delayTarget)
			{

                SoundClass.PlayCarDoorClose();
				compass.SetNextWeyPoint();
				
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
