/*
 * Graph node that locks or unlocks categories of player input by setting static flags on
 * ControllerManager. The categories are moving, looking, and a Buttons pair that covers shooting
 * and abilities. Each input changes only its own flags, so the categories can be locked
 * independently of one another.
 */
using UnityEngine;

[NodeCopyright("Copyright 2011 by Detox Studios LLC")]
[NodePath("!Project-Z/Actions/PlayerStatus")]

[NodeAuthor("Detox Studios LLC", "http://www.detoxstudios.com")]
[NodeHelp("http://www.uscript.net/docs/index.php?title=Node_Reference_Guide#Get_Game_Object_Layer")]
[NodeToolTip("Gets the Layer of a GameObject.")]
[FriendlyName("Player Controller", "Enable/Disable Player Controller")]
public class uScriptAct_EnableDisableController : uScriptLogic
{
    [FriendlyName("Out")]
    public bool Out { get { return true; } }

    [FriendlyName("Enable Moving")]
    public void EnableMoving()
    {
        ControllerManager.MovingEnabled = true;
    }

    [FriendlyName("Disable Moving")]
    public void DisableMoving()
    {
        ControllerManager.MovingEnabled = false;
    }

    [FriendlyName("Enable Looking")]
    public void EnableLooking()
    {
        ControllerManager.LookingEnabled = true;
    }

    [FriendlyName("Disable Looking")]
    public void DisableLooking()
    {
        ControllerManager.LookingEnabled = false;
    }

    [FriendlyName("Enable Buttons")]
    public void EnableButtons()
    {
        // Buttons covers two flags, and this node always sets them together, so it never toggles
        // shooting and abilities separately.
        ControllerManager.ShootingEnabled = true;
        ControllerManager.AbilityEnabled = true;
    }

    [FriendlyName("Disable Buttons")]
    public void DisableButtons()
    {
        ControllerManager.ShootingEnabled = false;
        ControllerManager.AbilityEnabled = false;
    }
}
