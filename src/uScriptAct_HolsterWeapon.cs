/*
 * Graph node that puts the player's weapon away and later restores it. Holster stores the current
 * weapon ID in this instance and switches to weapon 0. Unholster switches back to the stored
 * weapon.
 */
using UnityEngine;

[NodeCopyright("Copyright 2011 by Detox Studios LLC")]
[NodePath("!Project-Z/Actions/Inventory")]

[NodeAuthor("Detox Studios LLC", "http://www.detoxstudios.com")]
[NodeHelp("http://www.uscript.net/docs/index.php?title=Node_Reference_Guide#Get_Game_Object_Layer")]
[NodeToolTip("Gets the Layer of a GameObject.")]
[FriendlyName("Holster or Unholster Weapon", "Holster/Unholster Weapon")]
public class uScriptAct_HolsterWeapon : uScriptLogic
{
    /// <summary>
    /// A value of -1 means nothing is stored; in that state Unholster changes no weapon.
    /// </summary>
    protected int m_OldWeapon = -1;

    [FriendlyName("Out")]
    public bool Out { get { return true; } }

    [FriendlyName("Holster")]
    public void Holster()
    {
        // Weapon id 0 is the holstered state here; a second Holster keeps the weapon stored by the first.
        int current = PlayerStatus.Player.Camera.CurrentWeaponID;
        if (current != 0)
            m_OldWeapon = current;
        PlayerStatus.Player.SetWeapon(0, false);
    }

    [FriendlyName("Unholster")]
    public void Unholster()
    {
        if (m_OldWeapon != -1)
        {
            PlayerStatus.Player.SetWeapon(m_OldWeapon, false);
        }
        // Clearing the stored ID after the restore makes a second Unholster do nothing.
        m_OldWeapon = -1;
    }
}
