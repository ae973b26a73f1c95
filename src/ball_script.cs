using UnityEngine;

/// <summary>
/// The ball script's state that giroscope reads: caught_cat while a caught creature is shown, and
/// button_ball_press while the ball button is held. The ball throwing itself is not in this project.
/// </summary>
public class ball_script : MonoBehaviour
{
	public static bool caught_cat,button_ball_press;
}
