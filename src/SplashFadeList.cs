/*
 * Plays a splash sequence in which each GUI texture in fadeList, in order, fades in, holds, then
 * fades out using the matching FadeTime entry. After the last texture, the NextScene scene is
 * loaded. Awake zeroes every texture's alpha so all start invisible, and Update advances the
 * current phase once per frame.
 */
using UnityEngine;
using System;

[Serializable]
public  class FadeTime {
	public float fadeIn;
	public float stay;
	public float fadeOut;
	public void Set(float fadeIn, float stay, float fadeOut){
		this.fadeIn = fadeIn;
		this.stay = stay;
		this.fadeOut = fadeOut;
	}
}

public class SplashFadeList : MonoBehaviour {

	public GUITexture[] fadeList;
	/// <summary>
	/// Indexed by fadeCurrent, so it needs at least as many entries as fadeList.
	/// </summary>
	public FadeTime[] Timer;
	private int fadeCurrent  = 0;
	private int timerCurrent = 0; // 0 = fade in, 1 =  wait, 2 = fadeOut
	private float timer = 0;
	private bool completed = false;
	public string NextScene;

	void Awake () {
		for (int index = 0; index < fadeList.Length; index++) {
			fadeList [index].color = new Color (fadeList [index].color.r, fadeList [index].color.g, fadeList [index].color.b, 0.0f);
		}
	}
	void Update () {
		// Completed stays true, so LoadLevel is called on every frame until the scene changes.
		if (completed == true) {
			Application.LoadLevel(NextScene);
		}
		else {
			//timer
			if (timerCurrent == 1) {
				timer += Time.deltaTime;
				if (timer >= Timer[fadeCurrent].stay) {
					timerCurrent++;
					timer = 0;
				}
				//fade in
			} else if (timerCurrent == 0) {
				// Alpha grows by deltaTime/fadeIn each frame, so with fadeIn 2 it reaches 1 after
				// about 2 seconds; the next lines clamp any overshoot to exactly 1.
				fadeList[fadeCurrent].color = new Color(fadeList[fadeCurrent].color.r, fadeList[fadeCurrent].color.g, fadeList[fadeCurrent].color.b, fadeList[fadeCurrent].color.a + (Time.deltaTime/Timer[fadeCurrent].fadeIn));
				if (fadeList[fadeCurrent].color.a >= 1.0f) {
					fadeList[fadeCurrent].color = new Color(fadeList[fadeCurrent].color.r, fadeList[fadeCurrent].color.g, fadeList[fadeCurrent].color.b, 1.0f);
					timerCurrent++;
				}
				//fadeout
			} else if (timerCurrent == 2){
				fadeList[fadeCurrent].color = new Color(fadeList[fadeCurrent].color.r, fadeList[fadeCurrent].color.g, fadeList[fadeCurrent].color.b, fadeList[fadeCurrent].color.a - (Time.deltaTime/Timer[fadeCurrent].fadeOut));
				if (fadeList[fadeCurrent].color.a <= 0.0f) {
					fadeList[fadeCurrent].color = new Color(fadeList[fadeCurrent].color.r, fadeList[fadeCurrent].color.g, fadeList[fadeCurrent].color.b, 0.0f);
					timerCurrent++;
					// After a fade-out the phase wraps to 0 and the next texture begins fading in;
					// once the last one finishes, completed is set and the next frame loads
					// NextScene.
					if(timerCurrent > 2)
					{
						timerCurrent = 0;
						fadeCurrent++;
						if(fadeCurrent > fadeList.Length-1)
						{
							completed = true;
						}
					}
				}
				
			}
		}
	}
}
