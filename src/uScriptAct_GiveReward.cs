/*
 * Graph node that grants the gold bar reward for a level by passing the level straight to
 * Rewards.GiveGoldBarReward.
 */
using UnityEngine;

[NodeCopyright("Copyright 2011 by Detox Studios LLC")]
[NodePath("!Project-Z/Actions/PlayerStatus")]

[NodeAuthor("Detox Studios LLC", "http://www.detoxstudios.com")]
[NodeHelp("http://www.uscript.net/docs/index.php?title=Node_Reference_Guide#Particles")]
[NodeToolTip("Start and stop particle emitters. Optionally clear all particles before starting or after stopping.")]
[FriendlyName("Give Reward", "Give Reward!")]
public class uScriptAct_GiveReward : uScriptLogic
{
    /// <summary>
    /// Out always reads true, so the graph continues after the reward call.
    /// </summary>
    public bool Out { get { return true; } }

    [FriendlyName("Give Reward")]
    public void GiveReward(LevelLoaderData.Levels inLevel)
	{
        Rewards.GiveGoldBarReward( inLevel );
	}
}
