using UnityEngine;

public class PlayerTexture : MonoBehaviour {
	public Material[] HorseMaterials;
		
	void Awake () {
		// Constants.HorseIndex must be within HorseMaterials or this throws in Awake.
		GetComponent<SkinnedMeshRenderer>().material=HorseMaterials[Constants.HorseIndex];
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
}
