/*
 * Graph node that clears every weapon in the player's inventory and then activates Hands, leaving
 * that as the only weapon it switched on.
 */
using UnityEngine;

[NodeCopyright("Copyright 2011 by Detox Studios LLC")]
[NodePath("!Project-Z/Actions/Inventory")]

[NodeAuthor("Detox Studios LLC", "http://www.detoxstudios.com")]
[NodeHelp("http://www.uscript.net/docs/index.php?title=Node_Reference_Guide#Get_Game_Object_Layer")]
[NodeToolTip("Gets the Layer of a GameObject.")]
[FriendlyName("Deactivate All Weapon", "Deactivate All Weapon")]
public class uScriptAct_DeactivateAllWeapon : uScriptLogic
{

    [FriendlyName("Out")]
    public bool Out { get { return true; } }

    [FriendlyName("Deactivate")]
    public void Deactivate()
    {
        PlayerStatus.Inventory.DeactivateAllWeapons();
        // This runs after the clear, so the clear cannot switch Hands off again.
        PlayerStatus.Inventory.ActivateWeapon(WeaponDefs.WeaponID.Hands, true);
    }
}
