/*
 * Routes clicks on the level summary buttons by the name of UICamera.selectedObject: continue,
 * restart or leaderboards.
 */
using UnityEngine;

public class SummarizationMenuBtnScript : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	void OnClick()
	{
		if(UICamera.selectedObject.name.Equals("ContinueGameBtn", System.StringComparison.Ordinal))
		{
			// Survival, daily and biohazard levels return to the menu, survival also preselecting
			// its menu; other levels go through the shop to the next level, or straight to the
			// main menu when that is the next level.
			if(MenuConfig.IsGameLevelSurvival(PlayerStatus.CurrentLevel) || 
				MenuConfig.IsGameLevelDaily(PlayerStatus.CurrentLevel) || 
				MenuConfig.IsGameLevelBiohazard(PlayerStatus.CurrentLevel))
			{
				if(MenuConfig.IsGameLevelSurvival(PlayerStatus.CurrentLevel))
				{
					DataManager.ActionMenuID = MenuID.SURVIVAL_MENU;
				}
				LevelLoader.Warp(LevelLoaderData.Levels.MENU);
			}
			else if(DataManager.NextLevel != LevelLoaderData.Levels.MAIN_MENU)
			{
				LevelLoader.WarpThruShopMenu(DataManager.NextLevel);
			}
			else
			{
				LevelLoader.WarpInstant(LevelLoaderData.Levels.MAIN_MENU, true);
			}
		}
		else if(UICamera.selectedObject.name.Equals("RestartBtn", System.StringComparison.Ordinal))
		{
			// Reloads the scene that is currently loaded.
			Application.LoadLevel (Application.loadedLevel);
		}
		else if (UICamera.selectedObject.name.Equals("LeaderboardsBtn", System.StringComparison.Ordinal)) 
		{
			if(MenuConfig.IsGameLevelSurvival(PlayerStatus.CurrentLevel) || 
			   MenuConfig.IsGameLevelBiohazard(PlayerStatus.CurrentLevel))
			{
				// A daily level that is also survival or biohazard shows achievements instead of
				// leaderboards.
				if(!MenuConfig.IsGameLevelDaily(PlayerStatus.CurrentLevel))
				{
					GameCenterManager.ShowLeaderboards();
				}
				else
				{
					GameCenterManager.ShowAchievements();
				}
			}
			else
			{
				GameCenterManager.ShowAchievements();
			}


		}
	}
}
