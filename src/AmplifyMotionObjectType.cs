/*
 * Internal three-way object category: none, solid or skinned, with None as default.
 */
using UnityEngine;

internal enum AmplifyMotionObjectType
{
	None,
	Solid,
	Skinned
}
