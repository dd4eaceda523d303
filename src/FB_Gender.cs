/*
 * Gender codes fixed at 1 and 2, so a value of 0 matches no member.
 */
using UnityEngine;

public enum FB_Gender
{
	Male = 1,
	Female = 2
}
