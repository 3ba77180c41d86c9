/*
 * Outside DEMOMODE, spawns a random car prefab at this position, first after 0 to 10 seconds and
 * then every 4 to 10 seconds. Each car gets y set to offsetY and y rotation set to rotation. Its
 * carScript receives the main script and orgY. At night, the light prefab prefabMisc[5] is
 * attached as a child at local zero.
 */
using UnityEngine;

public class carSpawn : MonoBehaviour {
	mainScript mS_;

	public GameObject[] carPrefabs;
	public float offsetY;
	public float rotation;
	
	private float timer;
	private bool init;
	
	// Use this for initialisation
	public virtual void Start () {
		mS_ = (mainScript)GameObject.Find("Main").GetComponent(typeof(mainScript));
		timer = Random.Range(0f, 10f);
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
		bool YES = true;
		timer -= Time.deltaTime;
		
		// Passing any i other than -1 forces an immediate spawn, whatever the timer says.
		if(timer <= 0 || i != - 1) {
			timer = Random.Range(4f, 10);
			int index = Random.Range(0, carPrefabs.Length);
			GameObject car = (GameObject)Instantiate(carPrefabs[index], transform.position, Quaternion.identity);
			float posY = offsetY;
			Vector3 pos = car.transform.position;
			pos.y = posY;
			car.transform.position = pos;
			float rotY = rotation;
			Vector3 rot = car.transform.eulerAngles;
			rot.y = rotY;
			car.transform.eulerAngles = rot;
			carScript sC_ = (carScript)car.GetComponent(typeof(carScript));
			sC_.mS_ = mS_;
			sC_.orgY = offsetY;
			
			if(mS_.IsNight() == (bool)(YES)) {
				GameObject lights = (GameObject)Instantiate(mS_.prefabMisc[5]);
				lights.transform.SetParent(car.transform, false);
				lights.transform.localPosition = new Vector3(0, 0, 0);
				lights.transform.localEulerAngles = new Vector3(0, 0, 0);
			}
			
			// For example, i = 2 calls Prewarm(100), which moves the new car as far as 100 frames
			// at the current game speed would.
			if(i != - 1) sC_.Prewarm(i * 50);
		}
	}
}
