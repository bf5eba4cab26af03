// Stand-in for Thinksquirrel Software's Camera Shake (_CameraShake): DoShake is recorded; the camera is not moved.
using UnityEngine;

public class _CameraShake : MonoBehaviour
{
	/// <summary>How many DoShake calls this camera had, and the amounts of the last one.</summary>
	public int shakeCount;
	public Vector3 lastShakeAmount;
	public Vector3 lastRotationAmount;

	public void DoShake(int numberOfShakes, Vector3 shakeAmount, Vector3 rotationAmount, float distance, float speed, float decay, float guiShakeModifier, bool multiplyByTimeScale)
	{
		shakeCount++;
		lastShakeAmount = shakeAmount;
		lastRotationAmount = rotationAmount;
	}
}
