// A small replacement for NGUI's widgets (an asset-store kit no registry serves): only what the game's scripts use.
using UnityEngine;

public class UISprite : MonoBehaviour
{
	public float fillAmount = 1;
}

public class UILabel : MonoBehaviour
{
	public string text = "";
}
