using System;
using UnityEngine;

/// <summary>
/// uScript event component: raises InventoryWasLoaded when the player's inventory is loaded.
/// </summary>
public class uScript_OnInventoryLoaded : MonoBehaviour
{
	public delegate void uScriptEventHandler(object sender, EventArgs args);
	
	public event uScriptEventHandler InventoryWasLoaded;
	
	private void OnEnable()
	{
		PlayerInventory.OnInventoryLoaded += OnLoaded;
	}
	
	private void OnDisable()
	{
		PlayerInventory.OnInventoryLoaded -= OnLoaded;
	}
	
	private void OnLoaded()
	{
		if (InventoryWasLoaded != null)
			InventoryWasLoaded(this, new EventArgs());
	}
}
