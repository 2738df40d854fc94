using System;
using System.IO;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class AudioManagerTests : EngineTest
{
	private static AudioSource[] sources()
	{
		return AudioManager.Instance.gameObject.GetComponents<AudioSource>();
	}

	[Fact]
	public void LoadAddsExistingClipsOnceAndLogsMissingOnes()
	{
		TextWriter stderr = Console.Error;
		StringWriter log = new StringWriter();
		Console.SetError(log);
		try
		{
			AudioManager.Load(new[] { "a", "missing" });
			File.WriteAllBytes(Path.Combine(AudioFolder, "once.wav"), new byte[0]);
			AudioManager.Load("once");
			File.Delete(Path.Combine(AudioFolder, "once.wav"));
			AudioManager.Load("once");
		}
		finally
		{
			Console.SetError(stderr);
		}
		Assert.Equal("AudioManager Error: Trying to Load audio that not exist." + Environment.NewLine, log.ToString());
		AudioManager.PlaySound("missing");
		Assert.Empty(sources());
		AudioManager.PlayMusic("once");
		Assert.Equal("once", sources()[0].clip.name);
		AudioManager.PlayMusic("a", 1);
		Assert.Equal("a", sources()[1].clip.name);
	}

	[Fact]
	public void PlaySoundFillsChannelsAndStopSoundStopsThem()
	{
		AudioManager.Load("a");
		AudioManager.PlaySound("a", 2);
		AudioSource[] s = sources();
		Assert.Equal(3, s.Length);
		Assert.True(s[2].isPlaying);
		Assert.Null(s[2].clip);
		Assert.False(s[2].loop);
		AudioManager.PlaySound("a", 1, false, true);
		Assert.Equal("a", s[1].clip.name);
		Assert.True(s[1].loop);
		AudioManager.PlaySound("a", 1, true);
		Assert.True(s[1].isPlaying);
		AudioManager.StopSound(7);
		AudioManager.StopSound(2);
		Assert.False(s[2].isPlaying);
		Assert.True(s[1].isPlaying);
		AudioManager.StopSound();
		Assert.False(s[1].isPlaying);
		AudioManager.PlaySound("b", 5);
		Assert.Equal(3, sources().Length);
	}

	[Fact]
	public void MusicLoopsCarriesOnReplacesPausesAndStops()
	{
		AudioManager.Load(new[] { "a", "b" });
		AudioManager.PlayMusic("a");
		AudioSource music = sources()[0];
		Assert.True(music.isPlaying && music.loop);
		AudioManager.PlayMusic("a", 0, false, false);
		Assert.True(music.loop);
		AudioManager.PlayMusic("a", 0, true, false);
		Assert.False(music.loop);
		AudioManager.PlayMusic("b", 0, false);
		Assert.Equal("b", music.clip.name);
		AudioManager.PauseMusic();
		Assert.False(music.isPlaying);
		AudioManager.ResumeMusic(0);
		Assert.True(music.isPlaying);
		AudioManager.PauseMusic(0);
		AudioManager.ResumeMusic();
		Assert.True(music.isPlaying);
		AudioManager.StopMusic(0);
		Assert.False(music.isPlaying);
		AudioManager.PlayMusic("a", 1);
		AudioManager.StopMusic();
		Assert.False(sources()[1].isPlaying);
	}

	[Fact]
	public void VolumeIsStoredAppliedMutedAndRestored()
	{
		AudioManager.Load("a");
		AudioManager.PlaySound("a");
		AudioManager.PlayMusic("a");
		AudioSource sound = sources()[0], music = sources()[1];
		AudioManager.SetSoundVolume(0.5f);
		AudioManager.SetMusicVolume(0.25f);
		Assert.Equal(0.5f, sound.volume);
		Assert.Equal(0.25f, music.volume);
		AudioManager.MuteSound();
		AudioManager.MuteMusic();
		Assert.Equal(0f, sound.volume);
		Assert.Equal(0f, music.volume);
		Assert.Equal(0.5f, AudioManager.VolumeSound);
		AudioManager.UnMuteSound();
		AudioManager.UnMuteMusic();
		Assert.Equal(0.5f, sound.volume);
		Assert.Equal(0.25f, music.volume);
		AudioManager.PlaySound("a", 1);
		AudioManager.PlayMusic("a", 1);
		Assert.Equal(0.5f, sources()[2].volume);
		Assert.Equal(0.25f, sources()[3].volume);
		AudioManager.MuteSound();
		AudioManager.MuteMusic();
		AudioManager.PlaySound("a", 2);
		AudioManager.PlayMusic("a", 2);
		AudioManager.SetSoundVolume(0.75f);
		Assert.Equal(0f, sound.volume);
		Assert.Equal(0f, sources()[4].volume);
		Assert.Equal(0f, sources()[5].volume);
	}

	[Fact]
	public void ClearStopsSourcesAndUnloadsClips()
	{
		AudioManager.Load(new[] { "a", "b" });
		AudioManager.PlayMusic("a");
		AudioManager.PlaySound("b");
		AudioSource music = sources()[0], sound = sources()[1];
		AudioManager.Clear();
		Assert.False(music.isPlaying || sound.isPlaying);
		Assert.True(music.clip == null);
		AudioManager.PlayMusic("b");
		AudioManager.PlaySound("a");
		Assert.False(music.isPlaying || sound.isPlaying);
	}

	[Fact]
	public void InstanceSurvivesLoadLevelAndIsRemadeAfterDestroyOrQuit()
	{
		AudioManager first = AudioManager.Instance;
		Application.LoadLevel("next");
		Assert.Same(first, AudioManager.Instance);
		Object.Destroy(first.gameObject);
		AudioManager second = AudioManager.Instance;
		Assert.NotSame(first, second);
		Assert.True(second);
		Application.Quit();
		Assert.NotSame(second, AudioManager.Instance);
		Object.Destroy(second.gameObject);
	}
}
