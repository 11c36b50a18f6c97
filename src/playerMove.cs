/*
 * Moves the object with the arrow keys at Speed units per second within fixed position bounds, and
 * on Space shows punchArm for punchDuration seconds. A punch started while the position lies
 * inside a small x/z box stops all input handling and shows the win texture.
 */
using UnityEngine;

public class playerMove : MonoBehaviour {

	public GUITexture win;
	public GameObject opponent;
	public GameObject punchArm;
	private float punchTimer = 0.0f;
	private bool punching = false;
	private float Speed = 0.2f;
	private bool run = true; 
	private float punchDuration = 0.5f;

	/// <summary>
	/// The win texture and the arm start hidden until a punch or a win shows them.
	/// </summary>
	void Start () {
		win.enabled = false;
		punchArm.renderer.enabled = false;
	}
	
	void Update () {
		if (run) {
			if (Input.GetKey (KeyCode.LeftArrow)) {
				if (transform.position.x >= -10.0f) {
					transform.Translate (-transform.right * Speed * Time.deltaTime);
				}
			}

			if (Input.GetKey (KeyCode.RightArrow)) {
				if (transform.position.x <= 9.4f) {
					transform.Translate (transform.right * Speed * Time.deltaTime);
				}
			}

			if (Input.GetKey (KeyCode.UpArrow)) {
				if (transform.position.y <= 6f) {
					transform.Translate (transform.forward * Speed * Time.deltaTime);
				}
			}

			if (Input.GetKey (KeyCode.DownArrow)) {
				if (transform.position.y >= -5f) {
					transform.Translate (-transform.forward * Speed * Time.deltaTime);
				}
			}

			if (Input.GetKeyDown (KeyCode.Space)) {
				// Space is ignored while a punch is already in progress.
				if (!punching) {
					punchArm.renderer.enabled = true;
					punching = true;
					// The win box is x strictly between -5.8 and -5.7 and z strictly between -9.3
					// and -9.16; once run is false, Update skips everything, so the arm stays
					// shown.
					if (transform.position.x < -5.7) {
						if (transform.position.x > -5.8f) {
							if (transform.position.z < -9.16f) {
								if (transform.position.z > -9.3f) {
									run = false;
									win.enabled = true;
								}
							}
						}
					}
				}
			}

			if (punching) {
				punchTimer += Time.deltaTime;
				if (punchTimer >= punchDuration) {
					punchTimer = 0;
					punching = false;
					punchArm.renderer.enabled = false;
				}
			}
		}
	}

	void OnTriggerEnter(Collider other) {

	}
}
