// Stand-in for the ex2D sprite plug-in, a renderer that is not rebuilt: three components that keep the values the
// scripts set. Nothing is drawn.
using UnityEngine;

public class exSprite : MonoBehaviour
{
	public Vector2 scale = Vector2.one;
	public Color color = new Color(1, 1, 1, 1);
}

public class exSpriteFont : MonoBehaviour
{
	public string text;
	public Vector2 scale = Vector2.one;
	public Color topColor, botColor;
}

public class exSpriteAnimation : MonoBehaviour
{
}
