/*
 * Static helpers that start iTween.ValueTo tweens on a sprite's or sprite font's GameObject,
 * interpolating one float from fromValue to toValue and applying it in an onupdate callback. Fades
 * write the value as the alpha of a white colour, so any tint on the target is replaced by white.
 * Scales set a uniform scale, and Score writes the rounded value as text. Overloads without time
 * and delay run for 0.5 seconds with easeOutQuad and start at once.
 */
using UnityEngine;

public class ExTween {

	#region sprite
	
	/// <summary>
	/// The cast gives iTween a delegate to call with each interpolated value, which arrives as an
	/// object and is unboxed to float.
	/// </summary>
	public static void Fade(exSprite targetSprite, float fromValue, float toValue)
	{
		iTween.ValueTo(targetSprite.gameObject, 
							iTween.Hash("from", fromValue, "to", toValue, 
										"onupdate", (System.Action<System.Object>)((newValue) => {
											targetSprite.color = new UnityEngine.Color(1f,1f,1f, (float)newValue); }), 
										"easetype", "easeOutQuad", 
										"time", 0.5f)
				);
	}
	
	public static void Fade(exSprite targetSprite, float fromValue, float toValue, float time, float delay)
	{
		iTween.ValueTo(targetSprite.gameObject, 
							iTween.Hash("from", fromValue, "to", toValue, 
										"onupdate", (System.Action<System.Object>)((newValue) => {
											targetSprite.color = new UnityEngine.Color(1f,1f,1f, (float)newValue); }), 
										"easetype", "easeOutQuad", 
										"time", time, "delay", delay)
				);
	}
	
	// Sprite Font
	public static void Fade(exSpriteFont targetSprite, float fromValue, float toValue)
	{
		iTween.ValueTo(targetSprite.gameObject, 
							iTween.Hash("from", fromValue, "to", toValue, 
										"onupdate", (System.Action<System.Object>)((newValue) => {
											// The top and bottom colours get the same white with
											// the same alpha, so any gradient on the font becomes
											// flat white while it fades.
											targetSprite.topColor = new UnityEngine.Color(1f,1f,1f, (float)newValue); targetSprite.botColor = new UnityEngine.Color(1f,1f,1f, (float)newValue);}), 
										"easetype", "easeOutQuad", 
										"time", 0.5f)
				);
	}
	
	public static void Fade(exSpriteFont targetSprite, float fromValue, float toValue, float time, float delay)
	{
		iTween.ValueTo(targetSprite.gameObject, 
							iTween.Hash("from", fromValue, "to", toValue, 
										"onupdate", (System.Action<System.Object>)((newValue) => {
											targetSprite.topColor = new UnityEngine.Color(1f,1f,1f, (float)newValue); targetSprite.botColor = new UnityEngine.Color(1f,1f,1f, (float)newValue);}), 
										"easetype", "easeOutQuad", 
										"time", time, "delay", delay)
				);
	}
	// Scale
	public static void Scale(exSprite targetSprite, float fromValue, float toValue)
	{
		iTween.ValueTo(targetSprite.gameObject, 
							iTween.Hash("from", fromValue, "to", toValue, 
										"onupdate", (System.Action<System.Object>)((newValue) => {targetSprite.scale = UnityEngine.Vector2.one * (float)newValue;}), 
										"easetype", "easeOutQuad", 
										"time", 0.5f)
				);
	}
	
	/// <summary>
	/// Approaches toValue in bounces over one second, where Scale eases out over half a second.
	/// </summary>
	public static void ScaleBounce(exSprite targetSprite, float fromValue, float toValue)
	{
		iTween.ValueTo(targetSprite.gameObject, 
							iTween.Hash("from", fromValue, "to", toValue, 
										"onupdate", (System.Action<System.Object>)((newValue) => {targetSprite.scale = UnityEngine.Vector2.one * (float)newValue;}), 
										"easetype", "easeOutBounce", 
										"time", 1f)
				);
	}
	
	
	public static void Scale(exSpriteFont targetSprite, float fromValue, float toValue)
	{
		iTween.ValueTo(targetSprite.gameObject, 
							iTween.Hash("from", fromValue, "to", toValue, 
										"onupdate", (System.Action<System.Object>)((newValue) => {targetSprite.scale = UnityEngine.Vector2.one * (float)newValue;}), 
										"easetype", "easeOutQuad", 
										"time", 0.5f)
				);
	}
	
	/// <summary>
	/// Linear easing keeps the count steady: from 0 to 100 over 2 seconds, the text passes "50"
	/// near the one-second mark, and each update shows a whole number.
	/// </summary>
	public static void Score(exSpriteFont targetSprite, float fromValue, float toValue, float time, float delay)
	{
		iTween.ValueTo(targetSprite.gameObject, 
							iTween.Hash("from", fromValue, "to", toValue, 
										"onupdate", (System.Action<System.Object>)((newValue) => {targetSprite.text = "" + UnityEngine.Mathf.Round((float)newValue);}), 
										"easetype", "linear", 
										"time", time, "delay", delay)
				);
	}
	#endregion
}
