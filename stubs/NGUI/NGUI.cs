// Stand-in for NGUI's widgets that the game's scripts use: a label's text, a sprite (shown or not
// through enabled) and a slider's value. Nothing is drawn.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
}

public class UISprite : MonoBehaviour
{
}

public class UISlider : MonoBehaviour
{
	public float value;
}
