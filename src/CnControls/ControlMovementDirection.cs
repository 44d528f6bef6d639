/*
 * Flag enum of axes; Both is Horizontal | Vertical, value 3.
 */
using UnityEngine;

namespace CnControls
{

	[System.Flags]
	public enum ControlMovementDirection
	{
		Horizontal = 1 << 0,
		Vertical = 1 << 1,
		Both = Horizontal | Vertical,
	}
}
