/*
 * Graph node that ends the current level through LevelLoader.FinishLevelAndShowStats. The Warp and
 * Instant inputs both route to the same private helper, so they behave identically.
 */
using UnityEngine;

[NodeCopyright("Copyright 2011 by Detox Studios LLC")]
[NodePath("!Project-Z/Actions/LevelLoader")]

[NodeAuthor("Detox Studios LLC", "http://www.detoxstudios.com")]
[NodeHelp("http://www.uscript.net/docs/index.php?title=Node_Reference_Guide#Get_Game_Object_Layer")]
[NodeToolTip("Gets the Layer of a GameObject.")]
[FriendlyName("Change Level", "Change Level")]
public class uScriptAct_ChangeLevel : uScriptLogic
{
    [FriendlyName("Out")]
    public bool Out { get { return true; } }

    [FriendlyName("Warp")]
    public void Warp(LevelLoaderData.Levels Level)
    {
        ChangeLevel(Level);
    }

    [FriendlyName("Instant")]
    public void Instant(LevelLoaderData.Levels Level)
    {
        ChangeLevel(Level);
    }

    /// <summary>
    /// This is the single point where either input reaches LevelLoader, and it passes the target
    /// level through unchanged.
    /// </summary>
    private static void ChangeLevel(LevelLoaderData.Levels inLevel)
    {
        LevelLoader.FinishLevelAndShowStats(inLevel);
    }
}
