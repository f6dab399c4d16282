/*
 * Drives the menu screens through Play by tapping points of the 480x320 layout, each test on a
 * fresh game. Assertions read private fields of the game and its current screen by reflection.
 * They also read, and sometimes seed beforehand, the shared preferences the game saves to. A tap
 * lands on whichever screen is current, so each test's tap sequence is a path through the menus,
 * and a changed layout shifts every later step.
 */
using System.Linq;
using Android.App;
using Android.Content;
using Microsoft.Xna.Framework.Graphics;
using Xunit;

namespace Crashland.Tests
{
    /// <summary>The menu screens, tapped from the start menu (points in the 480x320 layout).</summary>
    public class MenuTests
    {
        /// <summary>
        /// Gives the texture name of a sprite field on a screen; the store shows an item's state
        /// only through which art its sprite carries.
        /// </summary>
        static string Art(object screen, string sprite) => Play.Get<Sprite>(screen, sprite).Texture.Name;

        /// <summary>
        /// The private preferences store named "1", which the tests read to see what the game saved
        /// and write to give a round or the awards screen data.
        /// </summary>
        static ISharedPreferences Prefs => Application.Context.GetSharedPreferences("1", FileCreationMode.Private);

        /// <summary>
        /// Play opens level select on page 1, and each tap on the next arrow turns a page; the
        /// first five taps reach page 6 and the sixth leads past it into the store.
        /// </summary>
        static void OpenStore(Play play)
        {
            play.Tap(240, 180);
            for (int page = 1; page <= 6; page++)
            {
                play.Tap(446, 281);
            }
        }

        [Fact]
        public void LevelSelectPagesOpenTheirLevels()
        {
            using var play = new Play();
            play.Tap(240, 180);
            // Five taps: pages 2 through 6.
            for (int page = 1; page < 6; page++)
            {
                play.Tap(446, 281);
            }
            Assert.Equal(6, Play.Get<int>(play.Current, "currentPage"));
            Assert.Equal("Images/menu-6-bkgrnd", Play.Get<Texture2D>(play.Current, "backgroundTexture").Name);

            // This button on page 6 starts level 17.
            play.Tap(133, 189);

            Assert.Equal(Screen.GameScreen, play.Screen);
            Assert.Equal(17, Play.Get<int>(play.Current, "currentLevel"));
        }

        [Fact]
        public void LevelSelectEndsLeadOutAndHelpOpensTheTutorial()
        {
            using var play = new Play();
            play.Tap(240, 180);
            // The back arrow on page 1 returns to the start menu.
            play.Tap(25, 281);
            Assert.Equal(Screen.StartMenuScreen, play.Screen);

            OpenStore(play);
            Assert.Equal(Screen.StoreScreen, play.Screen);

            // Leaving the store backward lands on the last level-select page, not page 1.
            play.Tap(44, 285);
            Assert.Equal(Screen.LevelSelectScreen, play.Screen);
            Assert.Equal(6, Play.Get<int>(play.Current, "currentPage"));
            play.Tap(440, 40);
            Assert.Equal(Screen.TutorialScreen, play.Screen);
        }

        [Fact]
        public void TutorialTapOpensLevelSelectOnPageOne()
        {
            using var play = new Play();
            play.Tap(240, 180);
            // From page 2, so the next assertion shows the tutorial returns to page 1 instead of
            // the page it was opened from.
            play.Tap(446, 281);
            play.Tap(440, 40);

            play.Tap(20, 20);

            Assert.Equal(Screen.LevelSelectScreen, play.Screen);
            Assert.Equal(1, Play.Get<int>(play.Current, "currentPage"));
        }

        [Fact]
        public void StoreKeepsAtMostOneAccessoryAndSavesItOnLeaving()
        {
            using var play = new Play();
            OpenStore(play);
            object store = play.Current;

            // Three taps on the sneakers: on, off (inactive2 art), on again; the kilt tap then
            // turns the sneakers off, so at most one item is active. Nothing is saved yet.
            play.Tap(150, 110);
            Assert.Equal("Images/black-sneakers-active", Art(store, "blackSneakers"));
            play.Tap(150, 110);
            Assert.Equal("Images/black-sneakers-inactive2", Art(store, "blackSneakers"));
            play.Tap(150, 110);
            play.Tap(404, 191);
            Assert.Equal("Images/black-sneakers-inactive2", Art(store, "blackSneakers"));
            Assert.Equal("Images/kilt-active", Art(store, "kilt"));
            Assert.Equal("None", Prefs.GetString("whichAccessoryisActive", "None"));

            // The next arrow leaves for credits, and only then is the active item written to
            // preferences.
            play.Tap(455, 285);

            Assert.Equal(Screen.CreditsScreen, play.Screen);
            Assert.Equal("Kilt", Prefs.GetString("whichAccessoryisActive", "None"));
        }

        [Fact]
        public void CreditsTapOpensTheStore()
        {
            using var play = new Play();
            OpenStore(play);
            play.Tap(455, 285);
            Assert.Equal(Screen.CreditsScreen, play.Screen);

            play.Tap(240, 20);

            Assert.Equal(Screen.StoreScreen, play.Screen);
        }

        [Fact]
        public void AwardsShowTotalsThenEachLevelsBest()
        {
            using var play = new Play();
            // Levels 1 and 2 have three stars and level 3 has two, so the count of three-starred
            // levels is 2; level 18 gets a best score.
            Prefs.Edit().PutInt("starRankingLevel1", 3).PutInt("starRankingLevel2", 3).PutInt("starRankingLevel3", 2)
                .PutInt("carsCrashed", 4).PutInt("acornsCaught", 7).PutInt("totalPlays", 2).PutInt("highScoreLevel18", 1500).Commit();
            play.Tap(240, 260);
            object awards = play.Current;
            Assert.Equal(new[] { "2", "4", "7", "2" }, new[] { "levelsThreeStarredS", "carsCrashedS", "acornsCaughtS", "totalPlaysS" }
                .Select(field => Play.Get<string>(awards, field)));

            // Eighteen taps reach page 19, which shows level 18: page 1 holds the totals and page
            // n shows level n-1. One more tap wraps back to page 1.
            for (int page = 2; page <= 19; page++)
            {
                play.Tap(455, 280);
            }
            Assert.Equal("18", Play.Get<string>(awards, "theLevel"));
            Assert.Equal("1500", Play.Get<string>(awards, "theHighScore"));
            play.Tap(455, 280);
            Assert.Equal(1, Play.Get<int>(awards, "currentPage"));

            // A tap away from the arrow leaves to the start menu.
            play.Tap(100, 100);
            Assert.Equal(Screen.StartMenuScreen, play.Screen);
        }

        [Fact]
        public void ProgressOutlastsARestart()
        {
            string prefsFolder;
            using (var play = new Play())
            {
                // Kept so the second game reads the same saved preferences, as after a restart.
                prefsFolder = play.PrefsFolder;
                OpenStore(play);
                // Taps the top hat in the store; (44,285) then leaves to level select page 6 and
                // (232,58) starts a level there.
                play.Tap(271, 189);
                play.Tap(44, 285);
                play.Tap(232, 58);
                object round = play.Current;
                // With one frame left, the next frame ends the round and saves its totals.
                Play.Set(round, "framesRemaining", 1);
                play.Frames(1);
                Assert.Equal(1, Prefs.GetInt("totalPlays", 0));
            }

            using (var play = new Play(prefsFolder))
            {
                play.Tap(240, 260);
                Assert.Equal("1", Play.Get<string>(play.Current, "totalPlaysS"));
                play.Tap(100, 100);
                OpenStore(play);
                Assert.Equal("Images/tophat-active", Art(play.Current, "topHat"));
            }
        }

        [Fact]
        public void OneTapActsOnOneScreenOnly()
        {
            using var play = new Play();
            OpenStore(play);
            play.Tap(455, 285);
            Assert.Equal(Screen.CreditsScreen, play.Screen);

            // Tutorial: lifted over level 1's button on the level select.
            play.Tap(240, 20);
            play.Tap(44, 285);
            play.Tap(440, 40);
            // On the tutorial this point returns to level select page 1; the assertion shows the
            // same tap does not also start level 1 there.
            play.Tap(232, 58);
            Assert.Equal(Screen.LevelSelectScreen, play.Screen);

            // Awards: lifted over the start menu's play button.
            play.Tap(25, 281);
            play.Tap(240, 260);
            // Tapped on awards, this returns to the start menu, where the same point is the play
            // button; the screen stays the start menu.
            play.Tap(240, 180);
            Assert.Equal(Screen.StartMenuScreen, play.Screen);
        }
    }
}
