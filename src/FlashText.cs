/*
 * Blinks a GUI texture by toggling its enabled flag, keeping it shown for onDuration seconds and
 * hidden for offDuration, then repeating.
 */
using UnityEngine;

public class FlashText : MonoBehaviour {

	public GUITexture image;
	public float onDuration;
	public float offDuration;
	private float timer;
	// Update is called once per frame
	void Update () {
	
		timer += Time.deltaTime;
		if (image.enabled == true) {
			if(timer >= onDuration)
			{
				image.enabled = false;
				timer = 0;
				
			}
		} else {	
			if(timer >= offDuration)
			{
				image.enabled = true;
				timer = 0;
			}
		}
	}
}
