/*
 * Shows a full-screen credits image and hands control to the store screen when a touch is
 * released. Draw issues only SpriteBatch draws, so it must run between the batch's Begin and End.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

namespace Crashland
{
	public class CreditsScreen 
	{
		Texture2D backgroundTexture;
		Game1 game;
		Song songChannel1;
		int screenWidth;
		int screenHeight;
		TouchCollection touchCollection;
		
		public CreditsScreen(Game1 game)
		{
			this.game = game;
			this.screenHeight = 320;
			this.screenWidth = 480; 

			this.backgroundTexture = game.Content.Load<Texture2D>("Images/credits-screen");


		}
		
		public void Update(GameTime gameTime)
		{
			this.touchCollection = TouchPanel.GetState();
			foreach (TouchLocation touch in touchCollection)
			{
				// Reacts on release, as the store that opens this screen does, so one tap acts on one
				// screen only.
				if(touch.State == TouchLocationState.Released)
				{
					// There is no position test: a release anywhere counts, and each release in
					// the same frame calls StoreScreen again.
					game.StoreScreen();
				}
			}
		}
		
		public void Draw(SpriteBatch spriteBatch)
		{
			game.GraphicsDevice.Clear(Color.Black);
			
			//draw background
	            if (backgroundTexture != null)
	            {
	                spriteBatch.Draw(this.backgroundTexture, new Vector2(0.0f, 0.0f), Color.White);
					
	            }
		}	
	}
}
