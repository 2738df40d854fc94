// Does the engine's part: makes a small scene on the stand-in engine, taps the button and runs the frames.
using System;
using UnityEngine;

Screen.width = 768;
Screen.height = 1024;
Application.platform = RuntimePlatform.Android;

GameObject cameraObject = new GameObject("Camera");
cameraObject.transform.localPosition = new Vector3(0, 0, -10);
Camera camera = cameraObject.AddComponent<Camera>();
cameraObject.AddComponent<FixedResolution>();
cameraObject.AddComponent<OnMouseDown>();

GameObject buttonObject = new GameObject("Button");
buttonObject.transform.localPosition = new Vector3(0, -200, 0);
buttonObject.AddComponent<exSprite>();
buttonObject.AddComponent<BoxCollider>().size = new Vector3(200, 100, 1);
Button button = buttonObject.AddComponent<Button>();

exSpriteFont score = new GameObject("Score").AddComponent<exSpriteFont>();

AudioManager.Load("click");
bool clicked = false;
button.AddClickEvent((b) =>
{
	clicked = true;
	AudioManager.PlaySound("click");
	ExTween.Score(score, 0, 100, 1f, 0f);
});

void frames(int count)
{
	for (int i = 0; i < count; i++)
	{
		Engine.RunFrame(1f / 30);
	}
}

frames(10);
Input.touches = new[] { new Touch { phase = TouchPhase.Began, position = new Vector2(384, 312) } };
frames(1);
Input.touches = new[] { new Touch { phase = TouchPhase.Ended, position = new Vector2(384, 312) } };
frames(1);
Input.touches = new Touch[0];
frames(60);

Console.WriteLine("camera orthographic size: " + camera.orthographicSize);
Console.WriteLine("click event fired: " + clicked);
Console.WriteLine("sound source playing: " + AudioManager.Instance.GetComponent<AudioSource>().isPlaying);
Console.WriteLine("score text: " + score.text);
