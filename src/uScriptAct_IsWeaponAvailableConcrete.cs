/*
 * Graph node that reports whether the inventory returns a weapon holder for the given weapon ID.
 */
using UnityEngine;

[NodeCopyright("Copyright 2011 by Detox Studios LLC")]
[NodePath("!Project-Z/Actions/Inventory")]

[NodeAuthor("Detox Studios LLC", "http://www.detoxstudios.com")]
[NodeHelp("http://www.uscript.net/docs/index.php?title=Node_Reference_Guide#Get_Game_Object_Layer")]
[NodeToolTip("Gets the Layer of a GameObject.")]
[FriendlyName("Is Weapon Available Concrete", "Is Weapon Available Concrete")]
public class uScriptAct_IsWeaponAvailableConcrete : uScriptLogic
{

    [FriendlyName("Out")]
    public bool Out { get { return true; } }

    [FriendlyName("In")]
    public void In(WeaponDefs.WeaponID ID, out bool Available)
    {
        WeaponDefs.WeaponHolder w = PlayerStatus.Inventory.GetWeapon(ID);
        // Availability is only whether GetWeapon found a holder; a null result gives false.
        Available = w != null;
    }

}
