/*
 * The start menu loads its background and two buttons once, in the constructor; each Update maps
 * every released touch into layout coordinates and, on a button, asks Game1 for the next screen,
 * which replaces this one.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

namespace Crashland
{
    /// <summary>
    /// The first screen: play opens the level select on page 1, awards opens the awards pages.
    /// </summary>
    public class StartMenuScreen
    {
        Texture2D backgroundTexture;
        Game1 game;
        TouchCollection touchCollection;
        Sprite playButton;
        Sprite awardsButton;

        public StartMenuScreen(Game1 game)
        {
            this.game = game;
            backgroundTexture = game.Content.Load<Texture2D>("Images/start-menu-bkgrnd");
            playButton = new Sprite(game.Content.Load<Texture2D>("Images/play-button"), new Vector2(140, 150));
            awardsButton = new Sprite(game.Content.Load<Texture2D>("Images/awards-button"), new Vector2(140, 230));
        }

        public void Update(GameTime gameTime)
        {
            touchCollection = TouchPanel.GetState();

            foreach (TouchLocation tl in touchCollection)
            {
                // Acts when the finger lifts, as the level select does.
                if (tl.State == TouchLocationState.Released)
                {
                    // Undoes Game1's layout mapping: remove the letterbox offset, then the scale,
                    // giving the point in the 480x320 layout the buttons are placed in.
                    Vector2 touchPos = Vector2.Transform(tl.Position - game.InputTranslate, game.InputScale);

                    if (playButton.BoundingBox.Contains((int)touchPos.X, (int)touchPos.Y))
                    {
                        game.LevelSelectScreen(1);
                    }
                    else if (awardsButton.BoundingBox.Contains((int)touchPos.X, (int)touchPos.Y))
                    {
                        game.AwardsScreen();
                    }
                }
            }
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            // Draw runs inside Game1's deferred batch, so this clear reaches the device before any
            // of the sprites below, which are sent at End.
            game.GraphicsDevice.Clear(Color.Black);
            spriteBatch.Draw(backgroundTexture, new Vector2(0, 0), Color.White);
            playButton.Draw(spriteBatch);
            awardsButton.Draw(spriteBatch);
        }
    }
}
