/*
 * Graph node that switches one weapon in the player's inventory on or off through the shared
 * PlayerStatus.Inventory. The Activate input can first clear every other weapon, so that the
 * chosen one ends up the only active weapon.
 */
using UnityEngine;

[NodeCopyright("Copyright 2011 by Detox Studios LLC")]
[NodePath("!Project-Z/Actions/Inventory")]

[NodeAuthor("Detox Studios LLC", "http://www.detoxstudios.com")]
[NodeHelp("http://www.uscript.net/docs/index.php?title=Node_Reference_Guide#Get_Game_Object_Layer")]
[NodeToolTip("Gets the Layer of a GameObject.")]
[FriendlyName("Activate or Deactivate Weapon", "Activate/Deactivate Weapon")]
public class uScriptAct_ActivateWeapon : uScriptLogic
{

    [FriendlyName("Out")]
    public bool Out { get { return true; } }

    [FriendlyName("Activate")]
    public void Activate(WeaponDefs.WeaponID ID, bool ActivateOnly)
    {
        // Clearing must come before activating; in the other order the newly chosen weapon would
        // be switched off with the rest.
        if (ActivateOnly) PlayerStatus.Inventory.DeactivateAllWeapons();
        PlayerStatus.Inventory.ActivateWeapon(ID, true);
    }

    [FriendlyName("Deactivate")]
    public void Deactivate(WeaponDefs.WeaponID ID, bool ActivateOnly)
    {
        PlayerStatus.Inventory.DeactivateWeapon(ID);
    }
}
