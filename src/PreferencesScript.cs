/*
 * Holds input sensitivity and a calibration rotation and writes them to PlayerPrefs.
 */
using UnityEngine;

public class PreferencesScript
{
	public static float sensitivity = 0.5f;
	public static Quaternion inputCalibrationQuaternion = Quaternion.identity;

	public static void Save()
	{
		PlayerPrefs.SetFloat("sensitivity", sensitivity);
		// The quaternion is stored as four separate floats, x, y, z and w.
		PlayerPrefs.SetFloat("inputCalibrationX", inputCalibrationQuaternion.x);
		PlayerPrefs.SetFloat("inputCalibrationY", inputCalibrationQuaternion.y);
		PlayerPrefs.SetFloat("inputCalibrationZ", inputCalibrationQuaternion.z);
		PlayerPrefs.SetFloat("inputCalibrationW", inputCalibrationQuaternion.w);
	}
}
