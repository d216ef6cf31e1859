using UnityEngine;

public class LogoLogic : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Invoke looks up LoadGame by name, so renaming it silently breaks loading.
        Invoke("LoadGame", 2.0f);
	}
    void LoadGame()
    {
        Application.LoadLevel("Home");
    }
	// Update is called once per frame
	void Update () {
	
	}
}
