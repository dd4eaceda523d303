/*
 * Holds a slider value, a screen transform and a text mesh for the inspector.
 */
using UnityEngine;

public class slidebar : MonoBehaviour {
	
	
	public float hSliderValue;
	public Transform posSCR;
	public TextMesh writeSense;
	private MoveAroundSC sense;
	
	void Awake()
	{
	}
	
	void OnGUI()
	{
	}

}
