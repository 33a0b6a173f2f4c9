using UnityEngine;

public class PlayerController : MonoBehaviour {
	// Set by what steers the horse, while it runs the wrong way.
	public bool PlayerOnWrongWay;
}
