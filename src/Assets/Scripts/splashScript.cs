/*
 * Prepares the game at startup. It sets LoadSavegame to -1 and targets 60 frames per second. It
 * then applies the resolution and fullscreen flag saved in settings.txt through ES2, or the
 * desktop resolution in fullscreen when no file exists. Update loads scene s001 on any key, the
 * left mouse button, or after 2.5 seconds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class splashScript: MonoBehaviour {
	private float timer;
	private bool fullscreen;
	private ES2Reader reader;
	
	// Use this for initialisation
	public virtual void Start () {
		PlayerPrefs.SetInt ("LoadSavegame", -1);
		Application.targetFrameRate= 60;
		
		string filename = "settings.txt";
		if(ES2.Exists(filename)){
			reader = ES2Reader.Create(filename);
			if(reader != null){
				fullscreen = reader.Read<bool>("fullscreen");
				int screenX = reader.Read<int>("screenX");
				int screenY = reader.Read<int>("screenY");
				reader.Dispose();
					
				Screen.SetResolution(screenX, screenY, fullscreen);
			}
		} else 
			Screen.SetResolution(Screen.currentResolution.width, Screen.currentResolution.height, true);
	}
	
	public virtual void Update () {
		timer += Time.deltaTime;
		
		// F12 also counts as any key, so the settings file is deleted in the same frame that the
		// next scene starts loading.
		if(Input.GetKeyDown(KeyCode.F12))
			ES2.Delete("settings.txt");
		
		if(Input.anyKey || Input.GetMouseButton(0) || timer > (float)2.5)
			SceneManager.LoadScene ("s001");
	}
}
