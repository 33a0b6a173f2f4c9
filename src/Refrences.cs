/*
 * Holds the race's map point parents, distance bar and player. GetPath builds a new array of a
 * parent's children in child order and replaces whatever array is passed in.
 */
using UnityEngine;
using UnityEngine.UI;

public class Refrences : SingeltonBase<Refrences> {
	public Transform[] MapPointsParent;
	public Slider PlayerDistancebar;
	public GameObject Player;

	/// <summary>
	/// The parent's children, in order.
	/// </summary>
	public Transform[] GetPath(Transform parent, Transform[] points) {
		points = new Transform[parent.childCount];
		for(int i=0;i<points.Length;i++)
		{
			points[i] = parent.GetChild(i);
		}
		return points;
	}
}
