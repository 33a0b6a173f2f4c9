using UnityEngine;

/// <summary>
/// Drives the progress bar: each segment adds its share of total path length on top of the value
/// stored when the last trigger was passed.
/// </summary>
public class StraightMapPlayer : MonoBehaviour {
	private Transform[] PointGroup;
	private float totalDistance;
	private float barLastValue;
	private int index;
	private float[] storeBarValues;
	// Use this for initialization
	void Start () {
		PointGroup=SingeltonBase<Refrences>.Instance.GetPath(SingeltonBase<Refrences>.Instance.MapPointsParent[UserPrefs.currentLevel],PointGroup);
		totalDistance = 0;
		index          = 0;
		barLastValue= 0;
		CalculateDistance();
		// One slot per path point; slot 0 is the start value used when the player backs up to the
		// first point.
		storeBarValues = new float[PointGroup.Length];
		storeBarValues[0]=0;
	}
	
	// Update is called once per frame
	void Update () {
		// Distance to the current target point divided by total length. Example: total 200, bar at
		// 0.25 and 20 units from the point gives 0.35.
		SingeltonBase<Refrences>.Instance.PlayerDistancebar.value   =  barLastValue + Vector3.Distance(SingeltonBase<Refrences>.Instance.Player.
		                                                                                             transform.position,PointGroup[index].position)
																					  / totalDistance;
		

		
	}
	void CalculateDistance()
	{
		// Starts at 1 so each step adds the segment from the previous point; a single point gives
		// a total of 0, making the bar divide by zero.
		for(int i=1;i<PointGroup.Length;i++)
		{
			totalDistance += Vector3.Distance(PointGroup[i - 1].position,PointGroup[i].position);
		}
	}
	void OnTriggerEnter(Collider collide)
	{
		if(collide.CompareTag("MapTriggers"))
		{

			//Player going in the right direction
			if(!SingeltonBase<Refrences>.Instance.Player.GetComponent<PlayerController>().PlayerOnWrongWay)
			{
				index++;//moving object to next goal
				
				//index never exceeds the total number of reference points,
				//so the reference point stays put if the player gets lost
				if(index >= PointGroup.Length)
				{
					// Clamps to the last point so storeBarValues is never indexed past its end.
					index = index-1;
				}		
				barLastValue =  SingeltonBase<Refrences>.Instance.PlayerDistancebar.value;
				// Records the bar at this point so a wrong-way trigger can restore it.
				storeBarValues[index] =  SingeltonBase<Refrences>.Instance.PlayerDistancebar.value;
			}
			//on the wrong way the player goes back
			//to the previous reference point of its progress
			else if(SingeltonBase<Refrences>.Instance.Player.GetComponent<PlayerController>().PlayerOnWrongWay)
			{
				index--;//will climb back to that reference point
				// Never below 0, the start point.
				if(index <= 0)
					index = 0;
				barLastValue = storeBarValues[index];
			}
		}
	}
}
