/*
 * Static 2D helpers that convert between direction vectors and angles in degrees, plus screen
 * ratios measured against a 768-pixel reference on the shorter screen side.
 */
using UnityEngine;

public class Utils  {
	
	private static bool isSetScale = false;
	private static float scaleRatio;
	private static bool isSetScreen = false;
	private static float screenRatio;
	private static bool isSetRatio = false;
	private static float aspectRatio;
	
	/// <summary>
	/// Atan2 gives values from -180 to 180 and negatives are shifted up, so (0,-1) gives -90 and
	/// then 270, keeping results from 0 to 360.
	/// </summary>
	public static float Vector2Angle(Vector2 v)
	{
		float angle = Mathf.Atan2(v.y,v.x) * Mathf.Rad2Deg;
		if(angle < 0)
			angle +=360;
		
		return angle;
	}
	
	public static Vector2 Angle2Vector(float a)
	{
		float angle = a * Mathf.Deg2Rad;
		return new Vector2(Mathf.Cos(angle),Mathf.Sin(angle));
	}
	
	/// <summary>
	/// Returns a vector of length l at angle a, so 90 and 2 give about (0, 2).
	/// </summary>
	public static Vector2 Angle2Vector(float a, float l)
	{
		float angle = a * Mathf.Deg2Rad;
		return new Vector2(Mathf.Cos(angle) * l,Mathf.Sin(angle) * l);
	}
	
	/// <summary>
	/// Divides 768 by the shorter side, so 1920x1080 gives about 0.711, and ScreenRatio gives its
	/// reciprocal, about 1.406.
	/// </summary>
	public static float ScaleRatio
	{
		get
		{
			if (!isSetScale)
            {
                if(Screen.width > Screen.height)
                {
                    scaleRatio = 768f / Screen.height;
                }
                else
                {
                    scaleRatio = 768f / Screen.width;
                }
            }
			return scaleRatio;
		}
	}
	
	public static float ScreenRatio
	{
		get
		{
			if (!isSetScreen)
				if(Screen.width > Screen.height)
					screenRatio = Screen.height/768f;
				else
					screenRatio = Screen.width/768f;
			return screenRatio;
			
		}
	}
	
	public static float AspectRatio
	{
		get
		{
			// Multiplying by 1000f first makes the division floating point, and rounding keeps
			// three decimals, so 1920x1080 gives 1.778.
			if (!isSetRatio)
				if(Screen.width > Screen.height) aspectRatio = Mathf.Round(1000f * Screen.width/Screen.height)*0.001f;
				else aspectRatio = Mathf.Round(1000f * Screen.height/Screen.width)*0.001f;
			return aspectRatio;
			
			
		}
	}
}
