/*
 * Subclass of SPMaterialStaticPC that adds no members of its own.
 */
using UnityEngine;

public class SPMaterialStatic_Wrapper : SPMaterialStaticPC
{
}
