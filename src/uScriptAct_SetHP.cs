/*
 * A graph node that sets the HP of the player that PlayerStatus.Player finds.
 */
using UnityEngine;

[NodePath("!Project-Z/Actions/PlayerStatus")]
[FriendlyName("Set players HP", "Set players HP")]
public class uScriptAct_SetHP : uScriptLogic
{
	[FriendlyName("Out")]
	public bool Out { get { return true; } }
	
	[FriendlyName("Set")]
	public void Set(float inHP)
	{
		PlayerStatus.Player.SetHP(inHP);
	}
}
