/*
 * Loads named audio clips from Resources and plays them on numbered channels of sound or music
 * AudioSources, all held on one lazily created GameObject that survives scene loads. A clip must
 * be loaded by name before it can play; a play call with an unknown name does nothing. Each
 * channel is an AudioSource added on first use. Every static method goes through Instance, so the
 * first call of any kind creates the object. Volumes are kept in static fields while the mute
 * flags force live sources to zero, so unmuting restores the last set volume.
 */
using System.Collections.Generic;
using UnityEngine;

public class AudioManager : MonoBehaviour
{
	public static string AudioPath = "Audio/";
	public static float VolumeMusic = 1;
	public static float VolumeSound = 1;
	
	private static AudioManager instance;
	/// <summary>
	/// audioNames and audioClips are parallel: index i holds a name and its clip. Add and clear them
	/// together.
	/// </summary>
	private List<string> audioNames = new List<string>();
	private List<AudioClip> audioClips = new List<AudioClip>();
	private List<AudioSource> soundSource = new List<AudioSource>();
	private List<AudioSource> musicSource = new List<AudioSource>();
	private bool soundMuted;
	private bool musicMuted;
	
	/// <summary>
	/// Adding the component runs Awake at once, so the new object is already marked to survive
	/// scene loads when it is returned.
	/// </summary>
	public static AudioManager Instance
	{
		get
		{
			if (!instance) instance = new GameObject("AudioManager").AddComponent<AudioManager>();
			return instance;
		}
	}
	
	public void Awake(){
		DontDestroyOnLoad(this.gameObject);
	}
	
	public void OnApplicationQuit(){
		instance = null;
	}
	
	/// <summary>
	/// Loads AudioPath plus the name: "jump" reads the Resources path "Audio/jump". A name already
	/// loaded returns early. A missing asset logs an error and leaves both lists unchanged.
	/// </summary>
	public static void Load(string name)
	{
		foreach (string s in Instance.audioNames)
		{
			if (s == name)
			{
				return;
			}
		}
		AudioClip a = Resources.Load(AudioPath + name) as AudioClip;
		if (a == null)
		{
			Debug.LogError("AudioManager Error: Trying to Load audio that not exist.");
			return;
		}
		Instance.audioNames.Add(name);
		Instance.audioClips.Add(a);
	}
	
	public static void Load(string[] names)
	{
		foreach (string s in names)
		{
			Load(s);
		}
	}

	/// <summary>
	/// Stops every channel and unloads each clip, but keeps the AudioSource components, so channels
	/// and their volumes remain for later plays.
	/// </summary>
	public static void Clear()
	{
		StopMusic();
		StopSound();
		foreach (AudioClip a in Instance.audioClips)
		{
			Resources.UnloadAsset(a);
		}
		Instance.audioNames.Clear();
		Instance.audioClips.Clear();
	}
	
	public static void PlaySound(string name) 
	{
		PlaySound(name, 0,false,false);
	}
	
	public static void PlaySound(string name, int channel)
	{
		PlaySound(name, channel, false,false);
	}

	public static void PlaySound(string name, int channel, bool isOverride)
	{
		PlaySound(name, channel, isOverride,false);
	}
		
	public static void PlaySound(string name, int channel, bool isOverride, bool isLoop)
	{
		Instance.playAudio(false,name,channel,isOverride,isLoop);
	}
	
	/// <summary>
	/// Music defaults to override and loop on channel 0, while sounds default to neither.
	/// </summary>
	public static void PlayMusic(string name)
	{
		PlayMusic(name, 0, true,true);
	}
	
	public static void PlayMusic(string name, int channel)
	{
		PlayMusic(name, channel, true,true);
	}
	
	public static void PlayMusic(string name, int channel, bool isOverride)
	{
		PlayMusic(name, channel, isOverride,true);
	}
	
	public static void PlayMusic(string name, int channel, bool isOverride, bool isLoop)
	{
		Instance.playAudio(true, name, channel, isOverride,isLoop);
	}
	
	/// <summary>
	/// Finds the clip by a linear search of audioNames, and the matching index i also picks the
	/// clip in audioClips. If no name matches, nothing plays and nothing is logged.
	/// </summary>
	private void playAudio(bool isMusic, string name, int channel, bool isOverride, bool isLoop)
	{
		for (int i = 0; i < Instance.audioNames.Count; i++)
		{
			if (Instance.audioNames[i] == name)
			{
				List<AudioSource> sources;
				if (isMusic)
					sources = Instance.musicSource;
				else
					sources = Instance.soundSource;
				if (sources.Count > channel)
				{
					// With override on, the channel is stopped first, so the same-clip check below
					// sees it idle and restarts it. PlayMusic("theme") twice restarts the theme,
					// while passing isOverride false leaves it running.
					if (isOverride == true)
						sources[channel].Stop();
				}
				else
				{
					// Fills every missing channel up to the one asked for. Channel 3 on an empty
					// list adds four sources, each at the stored volume, or at 0 while that kind is muted.
					while (sources.Count <= channel)
					{
						AudioSource a = gameObject.AddComponent<AudioSource>();
						sources.Add(a);
						if (isMusic)
							a.volume = musicMuted ? 0 : VolumeMusic;
						else 
							a.volume = soundMuted ? 0 : VolumeSound;
					}
				}
				
				// One-shot sounds can overlap on one channel and leave the source's clip
				// unchanged.
				if (!isMusic && !isLoop)
				{
					sources[channel].PlayOneShot(Instance.audioClips[i]);
				}
				else
				{
					if (sources[channel].clip== Instance.audioClips[i])
					{
						if(sources[channel].isPlaying)
							return;
						else{
							sources[channel].loop = isLoop;
							sources[channel].Play();
						}
					}
					else
					{
						sources[channel].clip = Instance.audioClips[i];
						sources[channel].loop = isLoop;
						sources[channel].Play();
					}
				}		
				return;
			}
		}
	}

	public static void StopSound()
	{
		foreach (AudioSource a in Instance.soundSource)
		{
			a.Stop();
		}
	}
	
	public static void StopSound(int channel)
	{
		if (Instance.soundSource.Count > channel)
		{
			Instance.soundSource[channel].Stop();
		}
	}

	/// <summary>
	/// The stored volume changes even while muted, so UnMuteSound applies it later and newly
	/// created channels read it.
	/// </summary>
	public static void SetSoundVolume(float volume)
	{
		VolumeSound = volume;
		Instance.setSoundVol(Instance.soundMuted ? 0 : volume);
	}
	
	public static void MuteSound()
    {
        Instance.soundMuted = true;
        Instance.setSoundVol(0);
    }
    
	public static void UnMuteSound() 
	{
		Instance.soundMuted = false;
		Instance.setSoundVol(VolumeSound);
	}

	private void setSoundVol(float volume)
	{

		foreach (AudioSource m in soundSource)
		{
			m.volume = volume;
		}

	}
		
	public static void StopMusic()
	{
		foreach (AudioSource a in Instance.musicSource)
		{
			a.Stop();
		}
	}
	
	public static void StopMusic(int channel)
	{
		if (Instance.musicSource.Count > channel)
		{
			Instance.musicSource[channel].Stop();
		}
	}
	
	public static void SetMusicVolume(float volume)
	{
		VolumeMusic = volume;
		Instance.setMusicVol(Instance.musicMuted ? 0 : volume);
	}
	
	public static void MuteMusic()
    {
        Instance.musicMuted = true;
        Instance.setMusicVol(0);
    }
    
	public static void UnMuteMusic()
    {
        Instance.musicMuted = false;
        Instance.setMusicVol(VolumeMusic);
    }
    
	private void setMusicVol(float volume)
	{
		foreach (AudioSource m in musicSource)
		{
			m.volume = volume;
		}

	}
	
	public static void PauseMusic()
	{
		foreach (AudioSource m in Instance.musicSource)
		{
			m.Pause();
		}
	}
	
	public static void PauseMusic(int channel)
	{
		if (Instance.musicSource.Count > channel)
		{
			Instance.musicSource[channel].Pause();
		}
	}
	
	/// <summary>
	/// Calls Play on every music source, including those that were stopped rather than paused.
	/// </summary>
	public static void ResumeMusic()
	{
		foreach (AudioSource m in Instance.musicSource)
		{
			m.Play();
		}
	}
	
	public static void ResumeMusic(int channel)
	{
		if (Instance.musicSource.Count > channel)
		{
			Instance.musicSource[channel].Play();
		}
	}
}
