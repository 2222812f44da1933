/*
 * Graph node that reports whether the inventory holds any enabled weapon of the given size. It
 * filters the inventory's weapon list on both conditions.
 */
using System.Collections.Generic;
using UnityEngine;

[NodeCopyright("Copyright 2011 by Detox Studios LLC")]
[NodePath("!Project-Z/Actions/Inventory")]

[NodeAuthor("Detox Studios LLC", "http://www.detoxstudios.com")]
[NodeHelp("http://www.uscript.net/docs/index.php?title=Node_Reference_Guide#Get_Game_Object_Layer")]
[NodeToolTip("Gets the Layer of a GameObject.")]
[FriendlyName("Is Weapon Available by Size", "Is Weapon Available Concrete by Size")]
public class uScriptAct_IsWeaponAvailableBySize : uScriptLogic
{

    [FriendlyName("Out")]
    public bool Out { get { return true; } }

    [FriendlyName("In")]
    public void In(WeaponDefs.WeaponSize Size, out bool Available)
    {
        List<WeaponDefs.WeaponHolder> w = PlayerStatus.Inventory.m_Weapons.FindAll(wh => wh.m_Enabled == true && wh.m_WeaponSize == Size);
        // List.FindAll returns an empty list when nothing matches, so the Count test decides the
        // result. For example, one enabled weapon of that size gives Count 1 and true.
        if (w == null || w.Count == 0)
        {
            Available = false;
        }
        else {
            Available = true;
        }
    }

}
