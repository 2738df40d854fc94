using UnityEngine;
using Xunit;

public class ScriptTests : EngineTest
{
	[Fact]
	public void ExGameObjectCachesComponentsMovesRotatesAndReadsActive()
	{
		GameObject parent = new GameObject("Parent");
		GameObject g = new GameObject("Child");
		g.transform.parent = parent.transform;
		exSprite sprite = g.AddComponent<exSprite>();
		g.transform.localPosition = new Vector3(1, 2, 7);
		ExGameObject ex = g.AddComponent<ExGameObject>();
		Assert.Same(sprite, ex._sprite);
		Assert.Null(ex._collider);
		Assert.Null(ex._rigidbody);
		ex.SetPosition(new Vector2(3, 4));
		Assert.Equal(new Vector3(3, 4, 7), g.transform.localPosition);
		ex.SetRotation(new Vector2(0, -1));
		Assert.Equal(270f, ex.GetRotation());
		ex.SetRotation(new Vector2(0, 1), -90);
		Assert.Equal(0f, ex._rotation);
		ex.SetRotation(45f);
		Assert.Equal(45f, g.transform.localEulerAngles.z);
		parent.SetActive(false);
		ex._active = true;
		Assert.False(ex._active);
		parent.SetActive(true);
		Assert.True(ex._active);
	}

	[Fact]
	public void TweensEndOnTheirFinalValues()
	{
		exSprite sprite = new GameObject("Sprite").AddComponent<exSprite>();
		exSprite bouncing = new GameObject("Bounce").AddComponent<exSprite>();
		exSpriteFont font = new GameObject("Font").AddComponent<exSpriteFont>();
		exSpriteFont score = new GameObject("Score").AddComponent<exSpriteFont>();
		sprite.color = new Color(1, 0, 0, 1);
		ExTween.Fade(sprite, 1, 0.5f, 1f, 0.5f);
		ExTween.Scale(sprite, 0.5f, 2);
		ExTween.ScaleBounce(bouncing, 0, 3);
		ExTween.Fade(font, 0, 0.75f);
		ExTween.Score(score, 0, 12.5f, 1f, 0f);
		Frames(9);
		Assert.Equal(new Color(1, 0, 0, 1), sprite.color);
		Assert.Equal("6", score.text);
		Frames(12);
		Assert.Equal(Vector2.one * 2, sprite.scale);
		Assert.Equal(new Color(1, 1, 1, 0.75f), font.topColor);
		Assert.Equal(new Color(1, 1, 1, 0.75f), font.botColor);
		Assert.Equal("12", score.text);
		Assert.Equal(Vector2.one * 3, bouncing.scale);
		Assert.InRange(sprite.color.a, 0.5f, 0.9f);
		Frames(10);
		Assert.Equal(new Color(1, 1, 1, 0.5f), sprite.color);
		ExTween.Fade(sprite, 0, 1);
		ExTween.Fade(font, 1, 0, 0.5f, 0f);
		ExTween.Scale(font, 1, 0.5f);
		Frames(10);
		Assert.Equal(new Color(1, 1, 1, 1), sprite.color);
		Assert.Equal(0f, font.botColor.a);
		Assert.Equal(Vector2.one * 0.5f, font.scale);
	}

	[Fact]
	public void FixedResolutionFitsTheCamera()
	{
		Screen.width = 640;
		Screen.height = 1136;
		GameObject g = new GameObject("Camera");
		Camera camera = g.AddComponent<Camera>();
		g.AddComponent<FixedResolution>();
		Assert.Equal(682f, camera.orthographicSize);
	}

	[Fact]
	public void SpecialResolutionWritesPrefsOnDesktopOnly()
	{
		Application.platform = RuntimePlatform.IPhonePlayer;
		new GameObject("Phone").AddComponent<SpecialResolution>();
		Frames(1);
		Assert.Equal(0, PlayerPrefs.GetInt("Screenmanager Resolution Width"));
		Application.platform = RuntimePlatform.WindowsPlayer;
		new GameObject("Desktop").AddComponent<SpecialResolution>().resolution = new Vector2(1279.6f, 720.4f);
		Frames(1);
		Assert.Equal(1280, PlayerPrefs.GetInt("Screenmanager Resolution Width"));
		Assert.Equal(720, PlayerPrefs.GetInt("Screenmanager Resolution Height"));
	}

	[Fact]
	public void UtilsAnglesAndRatios()
	{
		Assert.Equal(270f, Utils.Vector2Angle(new Vector2(0, -1)));
		Assert.Equal(0f, Utils.Vector2Angle(new Vector2(0, 0)));
		Vector2 v = Utils.Angle2Vector(90, 2);
		Assert.Equal(0f, v.x, 5);
		Assert.Equal(2f, v.y, 5);
		Assert.Equal(1f, Utils.Angle2Vector(0).x);
		Screen.width = 640;
		Screen.height = 1136;
		Assert.Equal(1.2f, Utils.ScaleRatio, 5);
		Assert.Equal(640 / 768f, Utils.ScreenRatio, 5);
		Assert.Equal(1.775f, Utils.AspectRatio, 5);
		Screen.width = 1536;
		Screen.height = 1152;
		Assert.Equal(1.5f, Utils.ScreenRatio);
		Assert.Equal(768 / 1152f, Utils.ScaleRatio);
		Assert.Equal(1.333f, Utils.AspectRatio, 5);
	}
}
