using UnityEngine;

/// <summary>
/// The intro's state that giroscope reads: start_intro while the intro runs. The intro itself is
/// not in this project.
/// </summary>
public class intro : MonoBehaviour
{
	public static bool start_intro;
}
