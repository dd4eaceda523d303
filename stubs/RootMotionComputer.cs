// Stand-in for Mixamo's root-motion component: it measures how far the animated root bone moved.
using UnityEngine;

/// <summary>
/// Which part of the root bone's movement counts.
/// </summary>
public enum RootMotionComputationMode
{
	Translation,
	ZTranslation
}

/// <summary>
/// Measures the root bone's movement since the last call into deltaPosition (z only in
/// ZTranslation); with applyMotion off it puts the bone back, so the character can take the move.
/// </summary>
public class RootMotionComputer : MonoBehaviour
{
	public Transform rootBone;
	public bool applyMotion = true;
	public bool isManagedExternally;
	public RootMotionComputationMode computationMode;
	public Vector3 deltaPosition;
	Vector3 last;

	public void Initialize()
	{
		last = rootBone.localPosition;
	}

	public void ComputeRootMotion()
	{
		deltaPosition = rootBone.localPosition - last;
		if (computationMode == RootMotionComputationMode.ZTranslation)
		{
			deltaPosition = new Vector3(0f, 0f, deltaPosition.z);
		}
		if (!applyMotion)
		{
			rootBone.localPosition = rootBone.localPosition - deltaPosition;
		}
		last = rootBone.localPosition;
	}
}
