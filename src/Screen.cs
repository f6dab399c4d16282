/*
 * Names the seven screens of the game, one value per screen.
 */
namespace Crashland
{
	enum Screen
	{
		StartMenuScreen,
		LevelSelectScreen,
		GameScreen,
		AwardsScreen,
		TutorialScreen,
		StoreScreen,
		CreditsScreen
	}
	
}
