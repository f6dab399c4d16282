/*
 * Lets the player pick one of eighteen levels, shown three at a time across six pages. currentPage
 * is the only navigation state. The arrow handlers and SetPageAfterReturnfromLevel change it
 * together with the background and the three button textures, and Update reads it to turn a tapped
 * button into a level number. Leaving the screen always goes through Game1: the start menu, the
 * store, the tutorial or a level. Draw issues only SpriteBatch draws, so it must run between Begin
 * and End.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

namespace Crashland
{
	public class LevelSelectScreen 
	{
		Texture2D backgroundTexture;
		private Game1 game;
		int screenWidth;
		int screenHeight;
		TouchCollection touchCollection;
		Sprite levelButton1;
		Sprite levelButton2;
		Sprite levelButton3;
		Sprite backButton;
		Sprite forwardButton;
		Sprite helpButton;
		/// <summary>
		/// Page shown, counted from 1; page p holds levels 3p-2 to 3p, so page 4 shows levels 10,
		/// 11 and 12.
		/// </summary>
		int currentPage;
		bool hasExtraLevels; 
		
		public LevelSelectScreen(Game1 game)
		{
			this.game = game;
			this.levelButton1 = new Sprite();
			this.levelButton2 = new Sprite();
			this.levelButton3 = new Sprite();
			this.backButton = new Sprite();
			this.forwardButton = new Sprite();
			this.helpButton = new Sprite();
			this.screenWidth = game.GraphicsDevice.Viewport.Width;
			this.screenHeight = game.GraphicsDevice.Viewport.Height;
			this.currentPage = 1;
			

			
			this.backgroundTexture = game.Content.Load<Texture2D>("Images/menu1-bkgrnd");
			
			// Positions are fixed pixel coordinates in a 480-wide layout, the same width the help
			// button uses. Touches are mapped into that space in Update before any hit test.
			levelButton1.Position = new Vector2(132.0f, -2.0f);
			levelButton2.Position = new Vector2(33.0f, 129.0f);
			levelButton3.Position = new Vector2(241.0f, 129.0f);
			backButton.Position = new Vector2(0.0f, 251.0f);
			forwardButton.Position = new Vector2(421.0f, 251.0f);
			
			levelButton1.Texture = game.Content.Load<Texture2D>("Images/level1-button-up");
			levelButton2.Texture = game.Content.Load<Texture2D>("Images/level2-button-up");
			levelButton3.Texture = game.Content.Load<Texture2D>("Images/level3-button-up");
			forwardButton.Texture = game.Content.Load<Texture2D>("Images/right-arrow-button");
			backButton.Texture = game.Content.Load<Texture2D>("Images/left-arrow-button");
			helpButton.Texture = game.Content.Load<Texture2D>("Images/help");
			// Needs the texture loaded on the line above, because it right-aligns the button 20
			// pixels from the 480 edge: a 64-pixel-wide image lands at x 396, 20 down from the
			// top.
			helpButton.Position = new Vector2(480-helpButton.Texture.Width-20,20);
		
			this.hasExtraLevels = true;
		}
		
		/// <summary>
		/// Restores a page after a level ends, repeating the per-page texture loads that the arrow
		/// handlers in Update also do, so a page's assets must be changed in both places. A value
		/// outside 1 to 6 is stored but loads nothing, which leaves the previous textures on
		/// screen, and Update then matches no branch for the arrows or level buttons.
		/// </summary>
		public void SetPageAfterReturnfromLevel(int thePage)
		{
			this.currentPage = thePage;
						
			if(this.currentPage == 1 )
			{	
				// ContentManager caches by asset name, so reloading a page already seen returns
				// the same texture rather than reading the file again.
				this.backgroundTexture = game.Content.Load<Texture2D>("Images/menu1-bkgrnd");
				levelButton1.Texture = game.Content.Load<Texture2D>("Images/level1-button-up");
				levelButton2.Texture = game.Content.Load<Texture2D>("Images/level2-button-up");
				levelButton3.Texture = game.Content.Load<Texture2D>("Images/level3-button-up");
			}
			else if ( this.currentPage == 2)
			{
				this.backgroundTexture = game.Content.Load<Texture2D>("Images/menu2-bkgrnd");
				levelButton1.Texture = game.Content.Load<Texture2D>("Images/level4-button-up");
				levelButton2.Texture = game.Content.Load<Texture2D>("Images/level5-button-up");
				levelButton3.Texture = game.Content.Load<Texture2D>("Images/level6-button-up");
			}
			else if ( this.currentPage == 3)
			{
				this.backgroundTexture = game.Content.Load<Texture2D>("Images/menu3-bkgrnd");
				levelButton1.Texture = game.Content.Load<Texture2D>("Images/level7-button-up");
				levelButton2.Texture = game.Content.Load<Texture2D>("Images/level8-button-up");
				levelButton3.Texture = game.Content.Load<Texture2D>("Images/level9-button-up");
			}
			else if ( this.currentPage == 4)
			{
				this.backgroundTexture = game.Content.Load<Texture2D>("Images/menu-4-bkgrnd");
				levelButton1.Texture = game.Content.Load<Texture2D>("Images/level-10-button-up");
				levelButton2.Texture = game.Content.Load<Texture2D>("Images/level-11-button-up");
				levelButton3.Texture = game.Content.Load<Texture2D>("Images/level-12-button-up");
			}
			else if ( this.currentPage == 5)
			{
				this.backgroundTexture = game.Content.Load<Texture2D>("Images/menu-5-bkgrnd");
				levelButton1.Texture = game.Content.Load<Texture2D>("Images/level-13-button-up");
				levelButton2.Texture = game.Content.Load<Texture2D>("Images/level-14-button-up");
				levelButton3.Texture = game.Content.Load<Texture2D>("Images/level-15-button-up");
								}
			else if ( this.currentPage == 6)
			{
				this.backgroundTexture = game.Content.Load<Texture2D>("Images/menu-6-bkgrnd");
				levelButton1.Texture = game.Content.Load<Texture2D>("Images/level-16-button-up");
				levelButton2.Texture = game.Content.Load<Texture2D>("Images/level-17-button-up");
				levelButton3.Texture = game.Content.Load<Texture2D>("Images/level-18-button-up");
			}

		}
		
		public void Update(GameTime gameTime)
		{
			this.touchCollection = TouchPanel.GetState();
			// Only releases act, and every release in the frame is handled in turn, so a screen
			// change started by one release does not stop the loop from testing the rest against
			// this screen's buttons.
			foreach (TouchLocation touch in touchCollection)
			{
				if(touch.State == TouchLocationState.Released)
				{
					// Subtracts game.InputTranslate and then applies game.InputScale, turning the
					// raw panel position into the layout coordinates that the fixed button
					// positions use.
					Vector2 touchPos = Vector2.Transform(touch.Position - game.InputTranslate, game.InputScale);

					Rectangle backRect = this.backButton.BoundingBox;
					Rectangle forwardRect = this.forwardButton.BoundingBox;

					// Back and forward are exclusive through the else, so one release moves at
					// most one page. Back steps one page down, and on page 1 it leaves for the
					// start menu instead.
					if( backRect.Contains((int)touchPos.X, (int)touchPos.Y))
					{
						if(this.currentPage == 1)
						{	
							game.StartMenuScreen();
						}
						else if (this.currentPage == 2)
						{
							// Each page change swaps the background and all three level button
							// textures together, while the arrows and help keep their images.
							currentPage = 1;
							this.backgroundTexture = game.Content.Load<Texture2D>("Images/menu1-bkgrnd");
							levelButton1.Texture = game.Content.Load<Texture2D>("Images/level1-button-up");
							levelButton2.Texture = game.Content.Load<Texture2D>("Images/level2-button-up");
							levelButton3.Texture = game.Content.Load<Texture2D>("Images/level3-button-up");
							
						}
						else if (this.currentPage == 3)
						{
							currentPage = 2;
							this.backgroundTexture = game.Content.Load<Texture2D>("Images/menu2-bkgrnd");
							levelButton1.Texture = game.Content.Load<Texture2D>("Images/level4-button-up");
							levelButton2.Texture = game.Content.Load<Texture2D>("Images/level5-button-up");
							levelButton3.Texture = game.Content.Load<Texture2D>("Images/level6-button-up");
						}
						else if (this.currentPage == 4)
						{
							currentPage = 3;
							this.backgroundTexture = game.Content.Load<Texture2D>("Images/menu3-bkgrnd");
							levelButton1.Texture = game.Content.Load<Texture2D>("Images/level7-button-up");
							levelButton2.Texture = game.Content.Load<Texture2D>("Images/level8-button-up");
							levelButton3.Texture = game.Content.Load<Texture2D>("Images/level9-button-up");
						}
						else if (this.currentPage == 5)
						{
							currentPage = 4;
							this.backgroundTexture = game.Content.Load<Texture2D>("Images/menu-4-bkgrnd");
							levelButton1.Texture = game.Content.Load<Texture2D>("Images/level-10-button-up");
							levelButton2.Texture = game.Content.Load<Texture2D>("Images/level-11-button-up");
							levelButton3.Texture = game.Content.Load<Texture2D>("Images/level-12-button-up");
						}
						else if (this.currentPage == 6)
						{
							currentPage = 5;
							this.backgroundTexture = game.Content.Load<Texture2D>("Images/menu-5-bkgrnd");
							levelButton1.Texture = game.Content.Load<Texture2D>("Images/level-13-button-up");
							levelButton2.Texture = game.Content.Load<Texture2D>("Images/level-14-button-up");
							levelButton3.Texture = game.Content.Load<Texture2D>("Images/level-15-button-up");
						}
						
						
					}
					else if (forwardRect.Contains((int)touchPos.X, (int)touchPos.Y))
					{
						// Forward steps one page up, and on page 6 it leaves for the store
						// instead.
						if(this.currentPage == 1)
						{
							currentPage = 2;
							this.backgroundTexture = game.Content.Load<Texture2D>("Images/menu2-bkgrnd");
							levelButton1.Texture = game.Content.Load<Texture2D>("Images/level4-button-up");
							levelButton2.Texture = game.Content.Load<Texture2D>("Images/level5-button-up");
							levelButton3.Texture = game.Content.Load<Texture2D>("Images/level6-button-up");
						}
						else if (this.currentPage == 2)
						{
							currentPage = 3;
							this.backgroundTexture = game.Content.Load<Texture2D>("Images/menu3-bkgrnd");
							levelButton1.Texture = game.Content.Load<Texture2D>("Images/level7-button-up");
							levelButton2.Texture = game.Content.Load<Texture2D>("Images/level8-button-up");
							levelButton3.Texture = game.Content.Load<Texture2D>("Images/level9-button-up");
						}
						else if (this.currentPage == 3)
						{
							currentPage = 4;
							this.backgroundTexture = game.Content.Load<Texture2D>("Images/menu-4-bkgrnd");
							levelButton1.Texture = game.Content.Load<Texture2D>("Images/level-10-button-up");
							levelButton2.Texture = game.Content.Load<Texture2D>("Images/level-11-button-up");
							levelButton3.Texture = game.Content.Load<Texture2D>("Images/level-12-button-up");
						}
						else if (this.currentPage == 4)
						{
							currentPage = 5;
							this.backgroundTexture = game.Content.Load<Texture2D>("Images/menu-5-bkgrnd");
							levelButton1.Texture = game.Content.Load<Texture2D>("Images/level-13-button-up");
							levelButton2.Texture = game.Content.Load<Texture2D>("Images/level-14-button-up");
							levelButton3.Texture = game.Content.Load<Texture2D>("Images/level-15-button-up");
						}
						else if (this.currentPage == 5)
						{
							currentPage = 6;
							this.backgroundTexture = game.Content.Load<Texture2D>("Images/menu-6-bkgrnd");
							levelButton1.Texture = game.Content.Load<Texture2D>("Images/level-16-button-up");
							levelButton2.Texture = game.Content.Load<Texture2D>("Images/level-17-button-up");
							levelButton3.Texture = game.Content.Load<Texture2D>("Images/level-18-button-up");
						}
						else if (this.currentPage == 6)
						{
							game.StoreScreen();
						}
						
					}
					
					//doing this here because we already know what page we're on
					Rectangle btn1 = this.levelButton1.BoundingBox;

					// Runs after the arrow checks on the same release, so it reads currentPage as
					// they left it. The level is (page - 1) * 3 plus the button's place: button 1
					// on page 4 gives 3 * 3 + 1 = 10.
					if( btn1.Contains((int)touchPos.X, (int)touchPos.Y))
					{
						if(this.currentPage == 1)
						{
							game.GameScreen(1);
						}
						else if ( this.currentPage == 2)
						{
							game.GameScreen(4);
						}
						else if ( this.currentPage == 3)
						{
							game.GameScreen(7);
						}
						else if ( this.currentPage == 4)
						{
							game.GameScreen(10);
						}
						else if ( this.currentPage == 5)
						{
							game.GameScreen(13);
						}
						else if ( this.currentPage == 6)
						{
							game.GameScreen(16);
						}
						
					}
					else
					{
						// Button 2 gives the middle level of the page; for example, page 5 gives
						// 14.
						Rectangle btn2 = this.levelButton2.BoundingBox;

						if( btn2.Contains((int)touchPos.X, (int)touchPos.Y))
						{
							if(this.currentPage == 1)
							{
								game.GameScreen(2);
							}
							else if ( this.currentPage == 2)
							{
								game.GameScreen(5);
							}
							else if ( this.currentPage == 3)
							{
								game.GameScreen(8);
							}
							else if ( this.currentPage == 4)
							{
								game.GameScreen(11);
							}
							else if ( this.currentPage == 5)
							{
								game.GameScreen(14);
							}
							else if ( this.currentPage == 6)
							{
								game.GameScreen(17);
							}
							
						}
						else
						{
							// Button 3 gives the page's last level, 3 * page; for example, page 6
							// gives 18.
							Rectangle btn3 = this.levelButton3.BoundingBox;

							if( btn3.Contains((int)touchPos.X, (int)touchPos.Y))
							{
								if(this.currentPage == 1)
								{
									game.GameScreen(3);
								}
								else if ( this.currentPage == 2)
								{
									game.GameScreen(6);
								}
								else if ( this.currentPage == 3)
								{
									game.GameScreen(9);
								}
								else if ( this.currentPage == 4)
								{
									game.GameScreen(12);
								}
								else if ( this.currentPage == 5)
								{
									game.GameScreen(15);
								}
								else if ( this.currentPage == 6)
								{
									game.GameScreen(18);
								}
								
							}
							else
							{
								// Help is tested only when no level button contains the touch, so
								// a tap inside both a level button and the help area starts the
								// level.
								Rectangle help = this.helpButton.BoundingBox;
								if(help.Contains((int)touchPos.X, (int)touchPos.Y))
								{
									game.TutorialScreen();
								}
							}
						}
					}
					
					
				}
			}
		}
		
		public void Draw(SpriteBatch spriteBatch)
		{
			// Clears to black first, so any area the background image leaves uncovered stays
			// black.
			game.GraphicsDevice.Clear(Color.Black);
			
			//draw background
	            if (backgroundTexture != null)
	            {
	                spriteBatch.Draw(this.backgroundTexture, new Vector2(0.0f, 0.0f), Color.White);
					
	            }
			
			//draw first level button
				if (levelButton1.Texture != null)
				{
					spriteBatch.Draw(levelButton1.Texture, levelButton1.Position, Color.White);

				}
				
				//draw second level button
					if (levelButton2.Texture != null)
					{
						spriteBatch.Draw(levelButton2.Texture, levelButton2.Position, Color.White);

					}
				
					//draw third level button
						if (levelButton3.Texture != null)
						{
							spriteBatch.Draw(levelButton3.Texture, levelButton3.Position, Color.White);

						}
					
						// Both arrows are drawn on every page, including pages 1 and 6, where they
						// leave this screen rather than change the page.
						if (forwardButton.Texture != null)
						{
							spriteBatch.Draw(forwardButton.Texture, forwardButton.Position, Color.White);

						}
						
						if (backButton.Texture != null)
						{
							spriteBatch.Draw(backButton.Texture, backButton.Position, Color.White);

						}
						
						if (this.helpButton.Texture != null)
						{
							spriteBatch.Draw(this.helpButton.Texture, helpButton.Position, Color.White);
						}
		}
	}
}
