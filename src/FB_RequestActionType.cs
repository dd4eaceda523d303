/*
 * Request action kind: send, ask for, turn, or undefined as a fallback.
 */
using UnityEngine;

public enum FB_RequestActionType
{
	Send,
	AskFor,
	Turn,
	Undefined
}
