/// <summary>
/// The menus that the menu scene can be asked to open (DataManager.ActionMenuID).
/// </summary>
public enum MenuID
{
	SURVIVAL_MENU,
}
