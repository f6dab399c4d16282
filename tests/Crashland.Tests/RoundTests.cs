/*
 * Plays rounds of the game screen and checks what they save. A round starts from the menus or
 * directly through Game1.GameScreen. The tests then run frames, move sprites by hand to force
 * catches and crashes, and set framesRemaining to 1 so that the next frame ends the round. Fields
 * are read from whatever screen is current, and results from the shared preferences written when a
 * round ends.
 */
using Android.App;
using Android.Content;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using Xunit;

namespace Crashland.Tests
{
    /// <summary>GameScreen.Update: a round from the first frame to the saved result.</summary>
    public class RoundTests
    {
        static ISharedPreferences Prefs => Application.Context.GetSharedPreferences("1", FileCreationMode.Private);

        /// <summary>
        /// Re-reads play.Current each time, so after a retry or next it reads the new round rather
        /// than the old object.
        /// </summary>
        static T Round<T>(Play play, string field) => Play.Get<T>(play.Current, field);

        /// <summary>
        /// Starts a level without the menus and returns that round's object; fields set on it drive
        /// only this round.
        /// </summary>
        static object StartLevel(Play play, int level)
        {
            play.Game.GameScreen(level);
            return play.Current;
        }

        [Fact]
        public void ARoundPlayedToTheEndIsSaved()
        {
            using var play = new Play();
            play.Tap(240, 180);
            // This point on level select page 1 starts level 1, so results go to the level-1 keys.
            play.Tap(232, 58);
            Assert.Equal(30, Round<int>(play, "timeRemaining"));
            Vector2 carStart = Round<Sprite>(play, "car1").Position;

            // At 60 frames a second these 1800 frames cover the 30 seconds, and the assertions
            // show framesRemaining reaches 0 and the round is saved.
            play.Frames(1800);

            Assert.NotEqual(carStart, Round<Sprite>(play, "car1").Position);
            Assert.Equal(0, Round<int>(play, "framesRemaining"));
            int score = Round<int>(play, "score");
            Assert.True(score > 0);
            Assert.Equal(1, Prefs.GetInt("totalPlays", 0));
            Assert.Equal(score, Prefs.GetInt("highScoreLevel1", 0));
            // Stars are score / 2500 capped at 3: a 6000 score gives 2, and 9000 gives 3, not 3.6.
            Assert.Equal(System.Math.Min(score / 2500, 3), Prefs.GetInt("starRankingLevel1", -1));
        }

        [Fact]
        public void OnlyMoreStarsReplaceTheSavedRanking()
        {
            using var play = new Play();
            Prefs.Edit().PutInt("starRankingLevel1", 2).Commit();

            // A 2500 score earns 1 star, below the saved 2, so 2 stays; 7500 earns 3, which
            // replaces it.
            foreach (var (score, stored) in new[] { (2500, 2), (7500, 3) })
            {
                object round = StartLevel(play, 1);
                Play.Set(round, "score", score);
                Play.Set(round, "framesRemaining", 1);
                play.Frames(1);
                Assert.Equal(stored, Prefs.GetInt("starRankingLevel1", 0));
            }
        }

        [Fact]
        public void CaughtAcornsAndCrashesCountInTheTotals()
        {
            using var play = new Play();
            object round = StartLevel(play, 1);
            Sprite gary = Play.Get<Sprite>(round, "gary");
            Sprite acorn = Play.Get<Sprite>(round, "acorn");
            Sprite car1 = Play.Get<Sprite>(round, "car1");
            Sprite car2 = Play.Get<Sprite>(round, "car2");
            Vector2 car2Start = car2.Position;
            // The acorn sits just up and left of gary so it is caught, and car1 is put on car2 so
            // they crash, all in one frame.
            acorn.Position = gary.Position - new Vector2(10, 12);
            car1.Position = car2.Position;

            play.Frames(1);

            Assert.Equal(500, Round<int>(play, "score"));
            // A caught acorn worth 500 points is moved back above the screen.
            Assert.True(acorn.Position.Y < 0);
            Assert.True(Round<bool>(play, "car1Crashed") && Round<bool>(play, "car2Crashed"));
            Vector2 wreck = car2.Position;
            // Wrecked cars hold still while crashed.
            play.Frames(30);
            Assert.Equal(wreck, car2.Position);

            // The dozer drives in, puts both cars back where they started, and parks again.
            play.Frames(150);
            Assert.False(Round<bool>(play, "car1Crashed") || Round<bool>(play, "car2Crashed"));
            // Parked again off the right edge at (500,0).
            Assert.Equal(new Vector2(500, 0), Round<Sprite>(play, "dozer").Position);
            Assert.NotEqual(wreck, car2.Position);

            Play.Set(round, "framesRemaining", 1);
            play.Frames(1);
            Assert.Equal(Round<int>(play, "settingAcornsCollectedThisTime"), Prefs.GetInt("acornsCaught", 0));
            // One crash counts both cars, so 2.
            Assert.Equal(2, Prefs.GetInt("carsCrashed", 0));
        }

        [Fact]
        public void TheThirdHitEndsTheRoundBeforeTheClock()
        {
            using var play = new Play();
            object round = StartLevel(play, 1);
            Sprite gary = Play.Get<Sprite>(round, "gary");
            Sprite car1 = Play.Get<Sprite>(round, "car1");
            Vector2 garyStart = gary.Position;

            for (int hit = 1; hit <= 3; hit++)
            {
                // The finger drags gary away from his start; car1 is then placed on him for a hit.
                play.Touch(TouchLocationState.Moved, 300, 250);
                car1.Position = gary.Position - new Vector2(30, 16);
                play.Frames(1);
                Assert.Equal(hit, Round<int>(play, "totalRedXs"));
                // A hit puts gary back at his start despite the drag.
                Assert.Equal(garyStart, gary.Position);
                play.Frames(60);
            }

            Assert.Equal(0, Round<int>(play, "framesRemaining"));
            // The third hit ends the round at once and counts one play.
            Assert.Equal(1, Prefs.GetInt("totalPlays", 0));
        }

        [Fact]
        public void PauseStopsTheClock()
        {
            using var play = new Play();
            object round = StartLevel(play, 1);
            // (460,20) toggles pause: this first tap stops the clock and the cars, and the second
            // resumes them.
            play.Tap(460, 20);
            int frames = Round<int>(play, "framesRemaining");
            Vector2 car = Round<Sprite>(play, "car1").Position;

            play.Frames(30);

            Assert.Equal(frames, Round<int>(play, "framesRemaining"));
            Assert.Equal(car, Round<Sprite>(play, "car1").Position);
            play.Tap(460, 20);
            Assert.True(Round<int>(play, "framesRemaining") < frames);
        }

        [Fact]
        public void RetryNextAndQuitOpenWhatTheyShould()
        {
            using var play = new Play();
            object round = StartLevel(play, 5);
            play.Tap(460, 20);
            // Retry gives a new round object for the same level, unpaused.
            play.Tap(99, 261);
            Assert.NotSame(round, play.Current);
            Assert.Equal(5, Round<int>(play, "currentLevel"));
            Assert.False(Round<bool>(play, "gamePaused"));

            play.Tap(460, 20);
            // Next from the pause menu starts level 6.
            play.Tap(248, 248);
            Assert.Equal(6, Round<int>(play, "currentLevel"));

            // Over: the buttons show without pausing. Quit is lifted over level 6's button.
            Play.Set(play.Current, "framesRemaining", 1);
            play.Frames(1);
            // Quitting level 6 opens level select on page 2, the page holding level 6.
            play.Tap(380, 235);
            Assert.Equal(Screen.LevelSelectScreen, play.Screen);
            Assert.Equal(2, Play.Get<int>(play.Current, "currentPage"));

            StartLevel(play, 18);
            play.Tap(460, 20);
            // Next from level 18 opens level select on page 6 instead of a level.
            play.Tap(248, 248);
            Assert.Equal(Screen.LevelSelectScreen, play.Screen);
            Assert.Equal(6, Play.Get<int>(play.Current, "currentPage"));
        }

        [Fact]
        public void GaryWearsTheSavedAccessoryAndFollowsTheFinger()
        {
            using var play = new Play();
            Prefs.Edit().PutString("whichAccessoryisActive", "RedCap").Commit();
            object round = StartLevel(play, 1);
            Sprite gary = Play.Get<Sprite>(round, "gary");
            // The saved "RedCap" accessory picks gary's red-cap art.
            Assert.Equal("Images/red-cap-anim1", gary.Texture.Name);
            float distance = Vector2.Distance(gary.Position, new Vector2(100, 200));

            // Eight frames of the finger held at (100,200): gary moves 4 units a frame toward it,
            // ending 32 units nearer (within 1), and his animation steps to the second frame.
            for (int frame = 0; frame < 8; frame++)
            {
                play.Touch(TouchLocationState.Moved, 100, 200);
            }

            Assert.Equal("Images/red-cap-anim2", gary.Texture.Name);
            Assert.Equal(distance - 8 * 4, Vector2.Distance(gary.Position, new Vector2(100, 200)), 1);
        }
    }
}
