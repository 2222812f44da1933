using System;
using System.Collections;
using UnityEngine;

[NodePath("!Project-Z/Actions/Speech")]
[FriendlyName("Play Speech", "Plays a speech line and tells when it has finished.")]
public class uScriptAct_PlaySpeech : uScriptLogic
{
	public delegate void uScriptEventHandler(object sender, EventArgs args);
	
	[FriendlyName("Finished Playing")]
	public event uScriptEventHandler FinishedPlaying;
	
	private int m_PlayID;
	
	[FriendlyName("Out")]
	public bool Out { get { return true; } }
	
	/// <summary>
	/// Plays the line from inPlayFrom, or from the uScript utility object when it is null. The
	/// speech clips are art that is not here: each line plays a blank placeholder clip of its ID.
	/// </summary>
	[FriendlyName("In")]
	public void In(string inSpeechID, GameObject inPlayFrom, out float SpeechDuration)
	{
		MonoBehaviour runner = UScriptUtilityBehavior.Get();
		GameObject source = inPlayFrom != null ? inPlayFrom : runner.gameObject;
		AudioSource audio = source.GetComponent<AudioSource>();
		if (audio == null)
			audio = source.AddComponent<AudioSource>();
		
		audio.clip = new AudioClip();
		audio.clip.name = inSpeechID;
		audio.Play();
		
		SpeechDuration = audio.clip.length;
		runner.StartCoroutine(WaitForEnd(++m_PlayID, SpeechDuration));
	}
	
	/// <summary>
	/// Tells FinishedPlaying when the line has played to its end, unless the node played another line since.
	/// </summary>
	private IEnumerator WaitForEnd(int inPlayID, float inDuration)
	{
		yield return new WaitForSeconds(inDuration);
		if (inPlayID == m_PlayID && FinishedPlaying != null)
			FinishedPlaying(this, new EventArgs());
	}
}
