/*
 * Permission status as reported back: granted or declined.
 */
using UnityEngine;

public enum FB_PermissionStatus
{
	Granted,
	Declined
}
