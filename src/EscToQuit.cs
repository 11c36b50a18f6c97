using UnityEngine;

public class EscToQuit : MonoBehaviour {

// Use this for initialization
void Start () {
	
}

// Update is called once per frame
void Update () {
        // Held key quits every frame it is down; Application.Quit has no effect in the editor.
        if (Input.GetKey (KeyCode.Escape))
                Application.Quit ();
}
}
