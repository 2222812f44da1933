/*
 * Subclass of SPMaterialDynamicPC that adds no members of its own.
 */
using UnityEngine;

public class SPMaterialDynamic_Wrapper : SPMaterialDynamicPC
{
}
