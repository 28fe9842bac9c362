using UnityEngine;

/// <summary>
/// Sits on each missile's circle centre. The centre turns one degree a step to carry its missile
/// along the arc (Administrator.RotateMissileOneDi); spinCount is the number of steps done so far,
/// which a save keeps so a loaded flight resumes where it was.
/// </summary>
public class CircleCenter : MonoBehaviour
{
	public int spinCount = 0;
}
