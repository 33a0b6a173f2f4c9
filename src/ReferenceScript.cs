/*
 * Each call spawns a new copy of the unlockEffect object.
 */
using UnityEngine;

public class ReferenceScript : MonoBehaviour {
	public GameObject unlockEffect;

	public void InstantiateEffect() {
		Instantiate(unlockEffect);
	}
}
