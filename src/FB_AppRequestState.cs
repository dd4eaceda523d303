/*
 * App request state, either pending or deleted, with Pending as default.
 */
using UnityEngine;

public enum FB_AppRequestState
{
	Pending,
	Deleted
}
