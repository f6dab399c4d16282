/*
 * Shows the awards pages: a summary page of lifetime counts and up to three gold stars, followed
 * by one page per level with its high score. The constructor loads the art and calls
 * LoadAchievements, which reads every figure once from the shared preferences and turns the
 * summary counts into text. Update moves currentPage through 1 to 19 when the arrow is tapped,
 * swapping the background and preparing the level and score text. Any other tap leaves for the
 * menu. Draw chooses what to print from currentPage alone.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Util;
using Java.Lang;



namespace Crashland
{
    public class AwardsScreen
    {

        #region Fields
        // screen background
        Texture2D backgroundTexture;
        Game1 game;
        Song songChannel1;
        int screenWidth;
        int screenHeight;
        TouchCollection touchCollection;
        /// <summary>
        /// Number of levels, out of 1 to 18, whose saved star ranking is exactly 3. It decides how
        /// many stars the summary page shows.
        /// </summary>
        int levelsThreeStarred;
        int carsCrashed;
        int acornsCaught;
        int totalPlays;
        Context context;
        ISharedPreferences sharedPrefs;
        /// <summary>
        /// Arrow button at (430, 250). Its hit box is the texture's size measured from that corner,
        /// and tapping it advances the page.
        /// </summary>
        Sprite toLeaderboardsButton;
        Texture2D star;
        /// <summary>
        /// Counts converted to text once in LoadAchievements, so Draw does not format them every
        /// frame.
        /// </summary>
        string levelsThreeStarredS;
        string carsCrashedS;
        string acornsCaughtS;
        string totalPlaysS;
        /// <summary>
        /// Text for the current level page, set by Update when the page changes. Both stay null
        /// while only page 1 has been shown, and Draw prints them only on other pages.
        /// </summary>
        string theLevel;
        string theHighScore;
        SpriteFont theFont;
        /// <summary>
        /// Page 1 is the summary. Pages 2 to 19 show levels 1 to 18, so the level number is
        /// currentPage - 1.
        /// </summary>
        int currentPage;
        int highScoreLevel1, highScoreLevel2, highScoreLevel3, highScoreLevel4, highScoreLevel5, highScoreLevel6, highScoreLevel7,
            highScoreLevel8, highScoreLevel9, highScoreLevel10, highScoreLevel11, highScoreLevel12, highScoreLevel13,
            highScoreLevel14, highScoreLevel15, highScoreLevel16, highScoreLevel17, highScoreLevel18;
        #endregion



        public AwardsScreen(Game1 game)
        {
            this.game = game;
            // A 480 by 320 size. The hard-coded draw and button coordinates below all fall inside
            // it.
            screenHeight = 320;
            screenWidth = 480;
            backgroundTexture = game.Content.Load<Texture2D>("Images/new-awards-screen1");
            toLeaderboardsButton = new Sprite();
            toLeaderboardsButton.Texture = game.Content.Load<Texture2D>("Images/right-arrow-button");
            toLeaderboardsButton.Position = new Vector2(430, 250);
            star = game.Content.Load<Texture2D>("Images/gold star");
            currentPage = 1;
            theFont = game.Content.Load<SpriteFont>("Peric");
            // Reads the saved stats now, so the pages show the values as of this screen's
            // creation. Later saves are not seen unless LoadAchievements runs again.
            LoadAchievements();
        }

        public void LoadAchievements()
        {
            sharedPrefs = Application.Context.GetSharedPreferences("1", FileCreationMode.Private); //Loads the game's private preferences for the game data file
           
            // A level with no saved ranking has no key and reads as 0, so it does not count as
            // three-starred.
            int lvl1Ranking = sharedPrefs.GetInt("starRankingLevel1", 0);
            int lvl2Ranking = sharedPrefs.GetInt("starRankingLevel2", 0);
            int lvl3Ranking = sharedPrefs.GetInt("starRankingLevel3", 0);
            int lvl4Ranking = sharedPrefs.GetInt("starRankingLevel4", 0);
            int lvl5Ranking = sharedPrefs.GetInt("starRankingLevel5", 0);
            int lvl6Ranking = sharedPrefs.GetInt("starRankingLevel6", 0);
            int lvl7Ranking = sharedPrefs.GetInt("starRankingLevel7", 0);
            int lvl8Ranking = sharedPrefs.GetInt("starRankingLevel8", 0);
            int lvl9Ranking = sharedPrefs.GetInt("starRankingLevel9", 0);
            int lvl10Ranking = sharedPrefs.GetInt("starRankingLevel10", 0);
            int lvl11Ranking = sharedPrefs.GetInt("starRankingLevel11", 0);
            int lvl12Ranking = sharedPrefs.GetInt("starRankingLevel12", 0);
            int lvl13Ranking = sharedPrefs.GetInt("starRankingLevel13", 0);
            int lvl14Ranking = sharedPrefs.GetInt("starRankingLevel14", 0);
            int lvl15Ranking = sharedPrefs.GetInt("starRankingLevel15", 0);
            int lvl16Ranking = sharedPrefs.GetInt("starRankingLevel16", 0);
            int lvl17Ranking = sharedPrefs.GetInt("starRankingLevel17", 0);
            int lvl18Ranking = sharedPrefs.GetInt("starRankingLevel18", 0);

            // Only a ranking of exactly 3 counts. For example, rankings 3, 2, 3 followed by
            // fifteen zeros give levelsThreeStarred = 2.
            if (lvl1Ranking == 3)
            {
                levelsThreeStarred++;
            }
            if (lvl2Ranking == 3)
            {
                levelsThreeStarred++;
            }
            if (lvl3Ranking == 3)
            {
                levelsThreeStarred++;
            }
            if (lvl4Ranking == 3)
            {
                levelsThreeStarred++;
            }
            if (lvl5Ranking == 3)
            {
                levelsThreeStarred++;
            }
            if (lvl6Ranking == 3)
            {
                levelsThreeStarred++;
            }
            if (lvl7Ranking == 3)
            {
                levelsThreeStarred++;
            }
            if (lvl8Ranking == 3)
            {
                levelsThreeStarred++;
            }
            if (lvl9Ranking == 3)
            {
                levelsThreeStarred++;
            }
            if (lvl10Ranking == 3)
            {
                levelsThreeStarred++;
            }
            if (lvl11Ranking == 3)
            {
                levelsThreeStarred++;
            }
            if (lvl12Ranking == 3)
            {
                levelsThreeStarred++;
            }
            if (lvl13Ranking == 3)
            {
                levelsThreeStarred++;
            }
            if (lvl14Ranking == 3)
            {
                levelsThreeStarred++;
            }
            if (lvl15Ranking == 3)
            {
                levelsThreeStarred++;
            }
            if (lvl16Ranking == 3)
            {
                levelsThreeStarred++;
            }
            if (lvl17Ranking == 3)
            {
                levelsThreeStarred++;
            }
            if (lvl18Ranking == 3)
            {
                levelsThreeStarred++;
            }

            // Lifetime totals kept in the same preferences file. A missing key gives 0.
            carsCrashed = sharedPrefs.GetInt("carsCrashed", 0);
            acornsCaught = sharedPrefs.GetInt("acornsCaught", 0);

            totalPlays = sharedPrefs.GetInt("totalPlays", 0);


            // Summary figures become text here. The per-level scores below are converted only when
            // their page is reached in Update.
            levelsThreeStarredS = System.Convert.ToString(levelsThreeStarred);
            carsCrashedS = System.Convert.ToString(carsCrashed);
            acornsCaughtS = System.Convert.ToString(acornsCaught);
            totalPlaysS = System.Convert.ToString(totalPlays);

            // High scores stay as ints until Update picks the one for the page being shown.
            highScoreLevel1 = sharedPrefs.GetInt("highScoreLevel1", 0);
            highScoreLevel2 = sharedPrefs.GetInt("highScoreLevel2", 0);
            highScoreLevel3 = sharedPrefs.GetInt("highScoreLevel3", 0);
            highScoreLevel4 = sharedPrefs.GetInt("highScoreLevel4", 0);
            highScoreLevel5 = sharedPrefs.GetInt("highScoreLevel5", 0);
            highScoreLevel6 = sharedPrefs.GetInt("highScoreLevel6", 0);
            highScoreLevel7 = sharedPrefs.GetInt("highScoreLevel7", 0);
            highScoreLevel8 = sharedPrefs.GetInt("highScoreLevel8", 0);
            highScoreLevel9 = sharedPrefs.GetInt("highScoreLevel9", 0);
            highScoreLevel10 = sharedPrefs.GetInt("highScoreLevel10", 0);
            highScoreLevel11 = sharedPrefs.GetInt("highScoreLevel11", 0);
            highScoreLevel12 = sharedPrefs.GetInt("highScoreLevel12", 0);
            highScoreLevel13 = sharedPrefs.GetInt("highScoreLevel13", 0);
            highScoreLevel14 = sharedPrefs.GetInt("highScoreLevel14", 0);
            highScoreLevel15 = sharedPrefs.GetInt("highScoreLevel15", 0);
            highScoreLevel16 = sharedPrefs.GetInt("highScoreLevel16", 0);
            highScoreLevel17 = sharedPrefs.GetInt("highScoreLevel17", 0);
            highScoreLevel18 = sharedPrefs.GetInt("highScoreLevel18", 0);

        }

        public void Update(GameTime gameTime)
        {
            // Polled every frame; the collection holds the touches the panel currently reports.
            touchCollection = TouchPanel.GetState();

            foreach (TouchLocation tl in touchCollection)
            {
                // Acting only on Released means a tap fires once, when the finger lifts, rather
                // than on every frame the finger is held down.
                if (tl.State == TouchLocationState.Released)
                {
                    // Shifts the raw touch by the game's input offset and applies its input scale
                    // before testing it against the button rectangle.
                    Vector2 touchPos = Vector2.Transform(tl.Position - game.InputTranslate, game.InputScale);

                    if (toLeaderboardsButton.BoundingBox.Contains((int)touchPos.X, (int)touchPos.Y))
                    {
                        // Wraps after the last level page. Tapping on page 18 gives page 19 (level
                        // 18), and the next tap returns to page 1, the summary.
                        if (currentPage < 19)
                        {
                            currentPage++;
                        }
                        else
                        {
                            currentPage = 1;
                        }


                        // Page 1 has its own background. Pages 2 to 19 share one template and
                        // differ only in the text drawn on it.
                        if (currentPage == 1)
                        {
                            // Content.Load hands back the already loaded asset for a repeated
                            // name, so loading on every tap does not reread the file.
                            backgroundTexture = game.Content.Load<Texture2D>("Images/new-awards-screen1");
                        }
                        else
                        {
                            backgroundTexture = game.Content.Load<Texture2D>("Images/new-awards-screen2");
                        theLevel = System.Convert.ToString(currentPage - 1);

                            // Maps the level number to its score field. For example, currentPage 5
                            // gives theLevel "4" and the score from highScoreLevel4. Values
                            // outside 1 to 18 cannot reach here because of the wrap above.
                            switch (currentPage - 1)
                            {
                                case 1:
                                theHighScore = System.Convert.ToString(highScoreLevel1);
                                break;
                                case 2:
                                theHighScore = System.Convert.ToString(highScoreLevel2);
                                break;
                                case 3:
                                theHighScore = System.Convert.ToString(highScoreLevel3);
                                break;
                                case 4:
                                theHighScore = System.Convert.ToString(highScoreLevel4);
                                break;
                                case 5:
                                theHighScore = System.Convert.ToString(highScoreLevel5);
                                break;
                                case 6:
                                theHighScore = System.Convert.ToString(highScoreLevel6);
                                break;
                                case 7:
                                theHighScore = System.Convert.ToString(highScoreLevel7);
                                break;
                                case 8:
                                theHighScore = System.Convert.ToString(highScoreLevel8);
                                break;
                                case 9:
                                theHighScore = System.Convert.ToString(highScoreLevel9);
                                break;
                                case 10:
                                theHighScore = System.Convert.ToString(highScoreLevel10);
                                break;
                                case 11:
                                theHighScore = System.Convert.ToString(highScoreLevel11);
                                break;
                                case 12:
                                theHighScore = System.Convert.ToString(highScoreLevel12);
                                break;
                                case 13:
                                theHighScore = System.Convert.ToString(highScoreLevel13);
                                break;
                                case 14:
                                theHighScore = System.Convert.ToString(highScoreLevel14);
                                break;
                                case 15:
                                theHighScore = System.Convert.ToString(highScoreLevel15);
                                break;
                                case 16:
                                theHighScore = System.Convert.ToString(highScoreLevel16);
                                break;
                                case 17:
                                theHighScore = System.Convert.ToString(highScoreLevel17);
                                break;
                                case 18:
                                theHighScore = System.Convert.ToString(highScoreLevel18);
                                break;
                            }
                        }
                    }
                    else if (toLeaderboardsButton.BoundingBox.Contains((int)touchPos.X, (int)touchPos.Y) == false)
                    {
                        game.StartMenuScreen();
                    }
                }
            }

        }

        public void Draw(SpriteBatch spriteBatch)
        {
            // Cleared every frame so no earlier frame shows through if the background failed to
            // load.
            game.GraphicsDevice.Clear(Color.Black);
            if (backgroundTexture != null)
                spriteBatch.Draw(backgroundTexture, new Vector2(0, 0), Color.White);
            if (currentPage == 1)
            {
                // Star thresholds are more than 1, more than 9 and more than 17 three-starred
                // levels. For example, 10 gives two stars, and the third star needs all 18.
                if (levelsThreeStarred > 1)
                {
                    spriteBatch.Draw(star, new Vector2(176, 5), Color.White);
                }

                if (levelsThreeStarred > 9)
                {
                    // Stars sit side by side starting at x = 176, each shifted right by one star
                    // width.
                    spriteBatch.Draw(star, new Vector2((176 + star.Width), 5), Color.White);
                }

                if (levelsThreeStarred > 17)
                {
                    spriteBatch.Draw(star, new Vector2((176 + (star.Width * 2)), 5), Color.White);
                }

                // The four summary figures are printed at fixed positions on the summary
                // background.
                spriteBatch.DrawString(theFont, levelsThreeStarredS, new Vector2(352, 103), Color.Yellow);
                spriteBatch.DrawString(theFont, carsCrashedS, new Vector2(261, 142), Color.Yellow);
                spriteBatch.DrawString(theFont, acornsCaughtS, new Vector2(281, 178), Color.Yellow);
                spriteBatch.DrawString(theFont, totalPlaysS, new Vector2(238, 215), Color.Yellow);
            }
            else
            {
                // Level pages print only the level number and that level's high score.
                spriteBatch.DrawString(theFont, theLevel, new Vector2(188, 114), Color.Yellow);
                spriteBatch.DrawString(theFont, theHighScore, new Vector2(179, 175), Color.Yellow);
            }

            // Drawn last so the arrow sits above the background and the text.
            if (toLeaderboardsButton.Texture != null)
            {
                spriteBatch.Draw(toLeaderboardsButton.Texture, toLeaderboardsButton.Position, Color.White);
            }
        }


    }
}
