using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class ButtonTests : EngineTest
{
	private readonly List<Button> clicks = new List<Button>();

	private Button makeButton(float y)
	{
		GameObject g = new GameObject("Button");
		g.transform.localPosition = new Vector3(0, y, 0);
		g.AddComponent<exSprite>();
		g.AddComponent<BoxCollider>().size = new Vector3(200, 100, 1);
		Button button = g.AddComponent<Button>();
		button.AddClickEvent(clicks.Add);
		return button;
	}

	private static void touch(TouchPhase phase, float x, float y)
	{
		Input.touches = new[] { new Touch { phase = phase, position = new Vector2(x, y) } };
		Frames(1);
	}

	[Fact]
	public void MouseReleaseClicksAfterScalingBackAndExitClicksNothing()
	{
		Button button = makeButton(0);
		button.AddClickEvent(clicks.Add);
		exSprite sprite = button.GetComponent<exSprite>();
		Frames(1);
		button.SendMessage("OnMouseDown");
		Frames(5);
		Assert.Equal(Vector2.one * 0.85f, sprite.scale);
		button.SendMessage("OnMouseUp");
		Frames(1);
		Assert.Empty(clicks);
		Frames(4);
		Assert.Equal(new[] { button, button }, clicks);
		Assert.Equal(Vector2.one, sprite.scale);
		button.SendMessage("OnMouseDown");
		Frames(5);
		button.SendMessage("OnMouseExit");
		Frames(5);
		Assert.Equal(Vector2.one, sprite.scale);
		Assert.Equal(2, clicks.Count);
	}

	[Fact]
	public void TouchOnOneButtonAtATimeClicksWhenLifted()
	{
		Application.platform = RuntimePlatform.Android;
		GameObject cameraObject = new GameObject("Camera");
		cameraObject.transform.localPosition = new Vector3(0, 0, -10);
		cameraObject.AddComponent<Camera>();
		cameraObject.AddComponent<FixedResolution>();
		cameraObject.AddComponent<OnMouseDown>();
		Button top = makeButton(200), bottom = makeButton(-200);
		Frames(3);
		touch(TouchPhase.Began, 384, 312);
		Assert.True(ButtonInfo.CurrentButton == bottom.gameObject);
		touch(TouchPhase.Began, 384, 712);
		Assert.True(ButtonInfo.CurrentButton == bottom.gameObject);
		touch(TouchPhase.Ended, 384, 312);
		Input.touches = new Touch[0];
		Frames(5);
		Assert.Equal(new[] { bottom }, clicks);
		touch(TouchPhase.Began, 384, 712);
		touch(TouchPhase.Moved, 384, 500);
		Input.touches = new Touch[0];
		Frames(5);
		touch(TouchPhase.Began, 384, 712);
		touch(TouchPhase.Canceled, 384, 712);
		Input.touches = new Touch[0];
		Frames(5);
		Assert.Single(clicks);
		touch(TouchPhase.Began, 384, 712);
		touch(TouchPhase.Ended, 384, 712);
		Input.touches = new Touch[0];
		Frames(5);
		Assert.Equal(new[] { bottom, top }, clicks);
	}
}
