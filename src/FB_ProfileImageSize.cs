/*
 * Profile image size names; they are lowercase, so ToString yields lowercase text.
 */
using UnityEngine;

public enum FB_ProfileImageSize
{
	large,
	normal,
	small,
	square
}
