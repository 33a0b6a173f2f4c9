using UnityEngine;
using UnityEngine.Rendering;

/// <summary>
/// Sets shadows once in Awake from the values in StaticVariables, so those must be filled before
/// this object wakes; later changes are not picked up.
/// </summary>
public class ShadowsPerDevice : MonoBehaviour 
{
	public MeshRenderer[] ObjectsCastingShadows;
	public MeshRenderer[] ObjectsReciveingShadows;
	public Light[] Lights;
	private int CastShadowsLength=0;
	private int ReciveShadowsLength=0;
	private int LightsLength=0;
	// Use this for initialization
	void Awake () 
	{
		// Lengths are cached with null treated as zero, so an unassigned array makes its loop do
		// nothing instead of throwing.
		CastShadowsLength = ObjectsCastingShadows != null ? ObjectsCastingShadows.Length : 0;
		ReciveShadowsLength = ObjectsReciveingShadows != null ? ObjectsReciveingShadows.Length : 0;
		LightsLength = Lights != null ? Lights.Length : 0;
		// Either condition alone turns shadows off: a device reporting support still loses shadows
		// below 1000 memory.
		if(StaticVariables.supportShadows==false || StaticVariables.SystemMemorySize<1000)//disable shadows if the mobile doesn't support shadows or it has memory less than 1000
		{
			DisableShadows();
		}
		else if(StaticVariables.supportShadows==true || StaticVariables.SystemMemorySize>=1000)//enable shadows if the mobile supports shadows and has memory of 1000 or more
		{
			EnableShadows();
		}
		

	}
	
	// Update is called once per frame
	void Update () 
	{

	}
	/// <summary>
	/// Disables the shadows.
	/// </summary>
	void DisableShadows()
	{
		for(int i=0; i<CastShadowsLength; i++)
		{
			ObjectsCastingShadows[i].shadowCastingMode=ShadowCastingMode.Off;
		}
		for(int i=0; i<ReciveShadowsLength; i++)
		{
			ObjectsReciveingShadows[i].receiveShadows=false;
		}
		for(int i=0; i<LightsLength; i++)
		{
			Lights[i].shadows = LightShadows.None;
		}
	}
	/// <summary>
	/// Enables the shadows.
	/// </summary>
	void EnableShadows()
	{
		for(int i=0; i<CastShadowsLength; i++)
		{
			ObjectsCastingShadows[i].shadowCastingMode=ShadowCastingMode.On;
		}
		for(int i=0; i<ReciveShadowsLength; i++)
		{
			ObjectsReciveingShadows[i].receiveShadows=true;
		}
		for(int i=0; i<LightsLength; i++)
		{
			// Only hard shadows are ever turned on, never soft ones.
			Lights[i].shadows = LightShadows.Hard;
		}
	}
}
