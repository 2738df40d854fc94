using System;
using System.IO;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs each test on the stand-in engine, with clips "a" and "b" under Resources/Audio, and puts back the statics
/// that the test changed.
/// </summary>
public abstract class EngineTest : IDisposable
{
	protected static readonly string AudioFolder = Path.Combine(AppContext.BaseDirectory, "Resources", "Audio");

	protected EngineTest()
	{
		Directory.CreateDirectory(AudioFolder);
		File.WriteAllBytes(Path.Combine(AudioFolder, "a.wav"), new byte[0]);
		File.WriteAllBytes(Path.Combine(AudioFolder, "b.ogg"), new byte[0]);
	}

	protected static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
		{
			Engine.RunFrame(0.05f);
		}
	}

	public void Dispose()
	{
		Object.Destroy(AudioManager.Instance.gameObject);
		Application.LoadLevel("empty");
		AudioManager.VolumeSound = 1;
		AudioManager.VolumeMusic = 1;
		ButtonInfo.CurrentButton = null;
		ButtonInfo.ClickAble = true;
		Screen.width = 768;
		Screen.height = 1024;
		Input.touches = new Touch[0];
		Application.platform = RuntimePlatform.WindowsPlayer;
		PlayerPrefs.DeleteAll();
	}
}
