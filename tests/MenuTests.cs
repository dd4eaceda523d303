using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void J1_MainMenuOpens()
	{
		MenuSC menu = Scenes.buildMenu();
		Engine.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("TotalPlay"));
		foreach (string key in new[] { "sixPackSS1", "sixPackSS2", "sixPackSS3", "Level1", "Level2", "Level7" })
		{
			Assert.Equal(1, PlayerPrefs.GetInt(key));
		}
		Assert.Equal(0, PlayerPrefs.GetInt("Level4"));
		Assert.True(SA_Singleton<AndroidAdMobController>.instance.IsInited);
		Assert.Equal("YOUR_INTERSTITIAL_AD_UNIT_ID", SA_Singleton<AndroidAdMobController>.instance.InterstisialUnitId);
		Assert.Equal(0, PlayerPrefs.GetInt("AdOpen"));
		Engine.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("AdOpen"));
		Assert.Equal("Points:0", menu.totalPoints.text);
		Assert.Equal("Gold:0", menu.totalGold.text);
		Assert.Equal("Unlocked", menu.levNextLabel.GetComponent<UILabel>().text);
		Assert.Contains("[plus button] shown", printed.ToString());
		Assert.Contains("[analytics] view Main Menu: ZombieV_1", printed.ToString());
		Assert.Contains("[analytics] event ZombieV_1:MainMenu | TotalPlay: 1 | Started | 1", printed.ToString());
		Assert.Null(AndroidDialog.open);

		Engine.Reset();
		PlayerPrefs.SetInt("TotalPlay", 4);
		Scenes.buildMenu();
		Engine.Frame();
		Assert.Equal("Rate Us!", AndroidDialog.open.title);
		Assert.Equal(1, PlayerPrefs.GetInt("Level4") & PlayerPrefs.GetInt("Level5") & PlayerPrefs.GetInt("Level6"));
	}
}
