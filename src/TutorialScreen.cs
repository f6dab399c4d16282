using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

namespace Crashland
{
    /// <summary>
    /// Static how-to-play page; any tap, once lifted, moves on to level selection.
    /// </summary>
    public class TutorialScreen
    {

        #region Fields
        // screen background
        Texture2D backgroundTexture;
        Game1 game;
        Song songChannel1;
        int screenWidth;
        int screenHeight;
        TouchCollection touchCollection;
        #endregion



        /// <summary>
        /// Layout assumes a 480x320 screen.
        /// </summary>
        public TutorialScreen(Game1 game)
        {
            this.game = game;
            screenHeight = 320;
            screenWidth = 480;
            backgroundTexture = game.Content.Load<Texture2D>("Images/how-to-play-screen");
        }


        public void Update(GameTime gameTime)
        {
            touchCollection = TouchPanel.GetState();

            foreach (TouchLocation tl in touchCollection)
            {
                // Only the release counts, so a held finger fires once rather than every frame, and
                // does not act again on the level select when it lifts.
                if (tl.State == TouchLocationState.Released)
                {
                    //Launch level select
                    game.LevelSelectScreen(1);
                }
            }

        }

        public void Draw(SpriteBatch spriteBatch)
        {
            if (backgroundTexture != null)
                spriteBatch.Draw(backgroundTexture, new Vector2(0, 0), Color.White);
        }


    }
}
