/*
 * Outside DEMOMODE, spawns a random background character every spawnTimer/2 to spawnTimer seconds,
 * which is 15 to 30 seconds with the default of 30. Each one is placed at y offsetY and turned to
 * rotation on the y axis. Its backgroundCharScript gets the main script, a random walk speed from
 * 1.5 to 2.5, and orgY.
 */
using UnityEngine;

public class charSpawn : MonoBehaviour {
	mainScript mS_;

	public GameObject[] prefabs;
	public float offsetY;
	public float rotation;
	public float spawnTimer;
	
	private float timer;
	
	private bool init;
	
	public charSpawn () {
		spawnTimer = 30f;
	}
	// Use this for initialisation
	public virtual void Start () {
		mS_ = (mainScript)GameObject.Find("Main").GetComponent(typeof(mainScript));
		timer = Random.Range(spawnTimer * 0.5f, spawnTimer);
	}
	
	public virtual void Update () {
		bool YES = (bool)(true);
		if(mS_.DEMOMODE == (bool)(YES))
			return;
		
		if(init == false) {
			init = true;
		}
		
		UpdateSpawn( - 1);
	}
	
	public virtual void UpdateSpawn (int i){
		timer -= Time.deltaTime;
		// Any i other than -1 spawns at once; the prewarm below then moves the character i * 250
		// frames' worth, for example i = 1 gives 250.
		if(timer <= 0 || i != - 1) {
			timer = Random.Range(spawnTimer * 0.5f, spawnTimer);
			int index = Random.Range(0, prefabs.Length);
			
			GameObject character = (GameObject)Instantiate(prefabs[index], transform.position, Quaternion.identity);
			float posY = offsetY;
			Vector3 pos = character.transform.position;
			pos.y = posY;
			character.transform.position = pos;
			float rotY = rotation;
			Vector3 rot = character.transform.eulerAngles;
			rot.y = rotY;
			character.transform.eulerAngles = rot;
			
			backgroundCharScript sC_ = (backgroundCharScript)character.GetComponent(typeof(backgroundCharScript));
			sC_.mS_ = mS_;
			sC_.speed = Random.Range((float)1.5, (float)2.5);
			sC_.orgY = offsetY;
			
			if(i != - 1)
				sC_.Prewarm(i * 250);
		}
	}
}
