/*
 * Pairs a lookup name with an audio clip.
 */
using UnityEngine;

public class AudioData
{
	public string name;

	public AudioClip clip;

	public AudioData(string _name, AudioClip _clip)
	{
		name = _name;
		clip = _clip;
	}
}
