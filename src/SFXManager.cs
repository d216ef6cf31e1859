/*
 * Keeps one sound-effect holder alive across scene loads and finds clips by name in a list filled
 * in the Inspector.
 */
using System.Collections.Generic;
using UnityEngine;

public class SFXManager : MonoBehaviour
{
	public static SFXManager instance;

	public List<AudioData> SfxData = new List<AudioData>();

	private List<AudioSource> Audiosourcepool = new List<AudioSource>();

	private void Start()
	{
		if (instance == null)
		{
			instance = this;
		}
		else if (instance != this)
		{
			Object.Destroy(base.gameObject);
		}
		Object.DontDestroyOnLoad(base.gameObject);
		Audiosourcepool.Clear();
	}

	private void PlaySfx()
	{
	}

	/// <summary>
	/// Linear search: the first entry with a matching name wins, and an unknown name returns null.
	/// </summary>
	private AudioClip GetAudioclip(string clipname)
	{
		for (int i = 0; i < SfxData.Count; i++)
		{
			if (clipname == SfxData[i].name)
			{
				return SfxData[i].clip;
			}
		}
		return null;
	}
}
