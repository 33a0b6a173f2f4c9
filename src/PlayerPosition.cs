using UnityEngine;

public class PlayerPosition : MonoBehaviour {
	private Transform defaultSpawnPos;
	// Use this for initialization
	void Start () {
		// Snaps this object to the spawnpos child of the object tagged spawnPositions, once at
		// start.
		defaultSpawnPos = GameObject.FindWithTag("spawnPositions").transform.FindChild("spawnpos");
		setPlayerPosition();
	
	}

	void setPlayerPosition(){
		transform.position = defaultSpawnPos.position;
		transform.rotation = defaultSpawnPos.rotation;
	}
}
