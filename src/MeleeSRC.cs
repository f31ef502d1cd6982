using UnityEngine;

//hit location of attacks
public enum eDamageType
{
	//light attacks
	Light_LowToHigh = 0,
	Light_LeftToRight = 1,
	/// <summary>
	/// Members without a number keep counting up, so this is 2 and Heavy_HighToLow is 7.
	/// </summary>
	Light_RightToLeft,
	Light_HighToLow,
				
	//heavy attacks
	Heavy_LowToHigh,
	Heavy_LeftToRight,
	Heavy_RightToLeft,
	Heavy_HighToLow
}

//hit location for troll knights
public enum eAttackLimb
{
	Hand_L = 0,
	Hand_R = 1,
	Foot_L,
	Foot_R,
}
