/*
 * Graph node with no inputs that reports a sound at the player to HearManager.
 */
using UnityEngine;

[NodeCopyright("Copyright 2011 by Detox Studios LLC")]
[NodePath("!Project-Z/Actions/AI")]
[NodeToolTip("Start and stop particle emitters. Optionally clear all particles before starting or after stopping.")]
[FriendlyName("Force Start Battle","Force Start Battle!")]
[NodeAuthor("Detox Studios LLC", "http://www.detoxstudios.com")]
[NodeHelp("http://www.uscript.net/docs/index.php?title=Node_Reference_Guide#Particles")]
public class uScriptAct_ForceStartBattle : uScriptLogic
{
	public uScriptAct_ForceStartBattle()
	{
	}
	
	public bool Out
	{
		get
		{
			return true;
		}
	}
	
	[FriendlyName("Force Start")]
	public void ForceStart()
	{
		// The static PlayerStatus.Player is passed as the argument; nothing is checked or returned
		// here.
		HearManager.OnSoundCreated(PlayerStatus.Player);
	}
}
