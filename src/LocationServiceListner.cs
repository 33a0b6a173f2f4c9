using UnityEngine;

/// <summary>
/// Placeholder listener whose empty Update does nothing each frame.
/// </summary>
public class LocationServiceListner : MonoBehaviour  {

	// Update is called once per frame
	void Update () {
	
	}
}
