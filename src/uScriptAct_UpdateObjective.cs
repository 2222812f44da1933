/*
 * Graph node that sets an objective's state in ObjectiveManager and can also switch on that
 * objective's first helper. Both calls take the objective enum cast to its integer value.
 */
using UnityEngine;

[NodeCopyright("Copyright 2011 by Detox Studios LLC")]
[NodePath("!Project-Z/Actions/Objectives")]

[NodeAuthor("Detox Studios LLC", "http://www.detoxstudios.com")]
[NodeHelp("http://www.uscript.net/docs/index.php?title=Node_Reference_Guide#Get_Game_Object_Layer")]
[NodeToolTip("Gets the Layer of a GameObject.")]
[FriendlyName("Update Objective", "Update Objective.")]
public class uScriptAct_UpdateObjective : uScriptLogic
{
    [FriendlyName("Out")]
    public bool Out { get { return true; } }

    [FriendlyName("In")]
    public void In(
        [FriendlyName("Objective ID", "The Objective ID.")]
        ObjectiveDefs.ObjectivesAll inObjectiveID,
        [FriendlyName("Objective State", "Objective State")]
        ObjectiveManager.ObjectiveState inState,
        [FriendlyName("Activate First Helper", "Activate First Helper")]
        bool inActivateFirstHelper
        )
    {
        ObjectiveManager.SetObjectiveState((int)inObjectiveID, inState);
        // The helper call is optional and uses the same integer ID as the state call above.
        if (inActivateFirstHelper) ObjectiveManager.ActiveFirstHelper((int)inObjectiveID);
    }
}
