/*
 * Enables the linked civilian car's script when this renderer comes into any camera's view,
 * disables it when the renderer leaves, and logs each change.
 */
using UnityEngine;

public class HideIfNotVisible : MonoBehaviour {
        
	[SerializeField] private CivilianCar _civilian;
	void OnBecameVisible()
	{
		GameTools.Log(_civilian.name+" Is Visible");
		_civilian.enabled = true;
	}

	void OnBecameInvisible ()
	{
		GameTools.Log(_civilian.name+" Is InVisible");
		_civilian.enabled = false;
	}
}
