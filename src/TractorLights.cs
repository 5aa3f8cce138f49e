using UnityEngine;

public class TractorLights : MonoBehaviour
{
	private const float speed=0.05f;
	/// <summary>
	/// blend and targetBlend are static, so all instances share one value.
	/// </summary>
	private static float blend=0;
	
	private static float targetBlend;
	
	private static TractorLights INSTANCE;
	
	// Use this for initialization
	void Start()
	{
		INSTANCE=this;
		
		SetBlend(0);
	}
	
	// Update is called once per frame
	void Update()
	{
		// Steps 0.05 per frame and stops at the target, so a full 0 to 1 change takes 20 frames.
		if(targetBlend>blend)
		{
			blend=Mathf.Min(blend+speed,targetBlend);
		}
		else
		{
			blend=Mathf.Max(blend-speed,targetBlend);
		}
		
		renderer.material.SetFloat("_Blend",blend);
	}
	
	public static void SetBlend(float val)
	{
		targetBlend=val;
	}
}
