/*
 * Lists three zone kinds with fixed numeric values, None being zero.
 */
using UnityEngine;

#region Enums

public enum ADCVideoZoneType 
{ 	
	None = 0,
	Interstitial = 1,
	V4VC = 2
}
#endregion
