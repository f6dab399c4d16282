/*
 * Lets the player pick one accessory out of eight shown on a fixed 480 by 320 layout, and keeps
 * that choice in Android shared preferences. The constructor loads the background and arrow
 * buttons, places each item sprite, marks all eight items as owned, reads the saved accessory
 * name, and then calls DetermineTextures to pick each item's image. Update maps each released
 * touch into layout coordinates and toggles the touched item as the single active accessory. It
 * re-runs DetermineTextures, and on either arrow writes the choice back to preferences before
 * asking the game to change screens. Draw renders the background, then the items, then the
 * buttons.
 */
using Android.App;
using Android.Content.PM;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;
using System;

namespace Crashland
{
	/// <summary>
	/// Needs a Game1 whose Content can load every asset path named below, since the constructor
	/// loads textures straight away.
	/// </summary>
	public class StoreScreen : Activity1
	{
		private Texture2D backgroundTexture;
		private Game1 game;
		private Song songChannel1;
		private int screenWidth;
		private int screenHeight;
		private TouchCollection touchCollection;
		private Sprite blackSneakers;
		private Sprite blueSweater;
		private Sprite backPack;
		private Sprite kilt;
		private Sprite pinkSneakers;
		private Sprite pinkSweater;
		private Sprite redCap;
		private Sprite topHat;
		
		private Sprite backButton;
		Android.Content.Context context;
		private Sprite forwardButton;
		Android.Content.ISharedPreferences sharedPrefs;
		string whichAcornisActive;
		/// <summary>
		/// Holds "None" or one item key such as "Kilt"; as a single string it allows at most one
		/// active accessory at a time.
		/// </summary>
		string whichAccessoryisActive;
		//powerups
		bool hasbluePowerupAcorn;
		bool hasredPowerupAcorn;
		bool hasgreenPowerupAcorn;
		bool hasgoldPowerupAcorn;
		//accessories
		bool hasblackSneakers;
		bool hasblueSweater;
		bool hasbomb;
		bool hasbackPack;
		bool haskilt;
		bool haspinkSneakers;
		bool haspinkSweater;
		bool hasredCap;
		bool hastopHat;
		bool hasExtraLevels;
		
		
		public StoreScreen (Game1 game)
		{			
			this.game = game;
			
			// The sprite and button positions below are laid out in this 480 by 320 space.
			screenHeight = 320;
			screenWidth = 480;
			
			backgroundTexture = game.Content.Load<Texture2D>("Images/extras screen");
			
			blackSneakers = new Sprite();
			blueSweater = new Sprite();
			backPack = new Sprite();
			kilt = new Sprite();
			pinkSneakers = new Sprite();
			pinkSweater = new Sprite();
			redCap = new Sprite();
			topHat = new Sprite();
			
			backButton = new Sprite();
			forwardButton = new Sprite();
			
			// Opens the private preferences file "1"; Update saves to the same file and key name,
			// so both places must change together.
			sharedPrefs = Android.App.Application.Context.GetSharedPreferences("1", Android.Content.FileCreationMode.Private);
			
			sharedPrefs.Edit();

			hasblackSneakers = true;
			hasblueSweater = true;
			
			hasbackPack = true;
			haskilt = true;
			haspinkSneakers = true;
			haspinkSweater = true;
			hasredCap = true;
			hastopHat = true;
			
			// A missing key falls back to "None", which leaves every item inactive.
			whichAcornisActive = sharedPrefs.GetString("whichAcornisActive","None");
			whichAccessoryisActive = sharedPrefs.GetString("whichAccessoryisActive", "None");

			// Each Position is the top-left corner used by SpriteBatch.Draw, and the same sprites
			// are hit-tested in Update.
			blackSneakers.Position = new Vector2(105, 75);
			blueSweater.Position = new Vector2(300,242);
			
			backPack.Position = new Vector2(232,81);
			kilt.Position = new Vector2(359, 156);
			
			pinkSneakers.Position = new Vector2(100, 154);
			pinkSweater.Position = new Vector2(147, 242);
			
			redCap.Position = new Vector2(355, 79);
			topHat.Position = new Vector2(226,154);
			
			
			backButton.Position = new Vector2(19, 255);
			backButton.Texture = game.Content.Load<Texture2D>("Images/left-arrow-button");
			
			forwardButton.Position = new Vector2(430, 255);
			forwardButton.Texture = game.Content.Load<Texture2D>("Images/right-arrow-button");
			
			
			
			// Must run after the ownership flags and whichAccessoryisActive are set, because it
			// reads both.
			DetermineTextures();
		}
		
		/// <summary>
		/// Works in two passes: each item first gets its "inactive2" image if owned or its
		/// "inactive" image if not, then the switch replaces the image of the one active item. For
		/// example, with "Kilt" active, kilt gets kilt-inactive2 and then kilt-active, while the
		/// other seven keep their inactive2 images. Every call loads all eight images again through
		/// Content.Load.
		/// </summary>
		public void DetermineTextures()
		{
			if(hasblackSneakers)
			{
				blackSneakers.Texture = game.Content.Load<Texture2D>("Images/black-sneakers-inactive2");
			}
			else
			{
				blackSneakers.Texture = game.Content.Load<Texture2D>("Images/black-sneakers-inactive");
			}
			if(hasblueSweater)
			{
				blueSweater.Texture = game.Content.Load<Texture2D>("Images/blue-sweater-inactive2");
			}
			else
			{
				blueSweater.Texture = game.Content.Load<Texture2D>("Images/blue-sweater-inactive");
			}
			if(hasbackPack)
			{
				backPack.Texture = game.Content.Load<Texture2D>("Images/green-backpack-inactive2");
			}
			else
			{
				backPack.Texture = game.Content.Load<Texture2D>("Images/green-backpack-inactive");
			}
			if(haskilt)
			{
				kilt.Texture = game.Content.Load<Texture2D>("Images/kilt-inactive2");
			}
			else
			{
				kilt.Texture = game.Content.Load<Texture2D>("Images/kilt-inactive");
			}
			if(haspinkSneakers)
			{
				pinkSneakers.Texture = game.Content.Load<Texture2D>("Images/pink-sneakers-inactive2");
			}
			else
			{
				pinkSneakers.Texture = game.Content.Load<Texture2D>("Images/pink-sneakers-inactive");
			}
			if(haspinkSweater)
				{
				pinkSweater.Texture = game.Content.Load<Texture2D>("Images/pink-sweater-inactive2");
			}
			else
			{
				pinkSweater.Texture = game.Content.Load<Texture2D>("Images/pink-sweater-inactive");
			}
			if(hasredCap)
			{
				redCap.Texture = game.Content.Load<Texture2D>("Images/red-cap-inactive2");
			}
			else
			{
				redCap.Texture = game.Content.Load<Texture2D>("Images/red-cap-inactive");
			}
			if(hastopHat)
			{
				topHat.Texture = game.Content.Load<Texture2D>("Images/tophat-inactive2");
			}
			else
			{
				topHat.Texture = game.Content.Load<Texture2D>("Images/tophat-inactive");
			}
			
		    // Case labels must match the strings Update writes and the preferences store. "None"
		    // or any unmatched name keeps the first-pass images. The active image is applied
		    // without checking the ownership flag.
		    switch (whichAccessoryisActive)
            {
                case "None":

                    break;
                case "BlackSneakers":
                    blackSneakers.Texture = game.Content.Load<Texture2D>("Images/black-sneakers-active");
                    break;
                case "BlueSweater":
                    blueSweater.Texture = game.Content.Load<Texture2D>("Images/blue-sweater-active");
                    break;
                case "BackPack":
                    backPack.Texture = game.Content.Load<Texture2D>("Images/green-backpack-active");
                    break;
                case "Kilt":
                    kilt.Texture = game.Content.Load<Texture2D>("Images/kilt-active");
                    break;
                case "PinkSneakers":
                    pinkSneakers.Texture = game.Content.Load<Texture2D>("Images/pink-sneakers-active");
                    break;
                case "PinkSweater":
                    pinkSweater.Texture = game.Content.Load<Texture2D>("Images/pink-sweater-active");
                    break;
                case "RedCap":
                    redCap.Texture = game.Content.Load<Texture2D>("Images/red-cap-active");
                    break;
                case "TopHat":
                    topHat.Texture = game.Content.Load<Texture2D>("Images/tophat-active");
                    break;
                default:
                    break;
            }

			
					
		
		}
		public void Update(GameTime gameTime)
		{
		 	// Only Released touches are handled, so a held finger toggles an item once rather than
		 	// every frame, and the finger that opens the next screen does not act on it too.
		 	touchCollection = TouchPanel.GetState();
			
			foreach (TouchLocation tl in touchCollection)
			{
			  if (tl.State == TouchLocationState.Released)
			  {
			     // Converts the raw screen touch into layout coordinates by subtracting
			     // InputTranslate and then transforming by InputScale. If the translate were zero
			     // and the scale halved both axes, a touch at (960, 640) would become (480, 320).
			     Vector2 touchPos = Vector2.Transform(tl.Position - game.InputTranslate, game.InputScale);
					
			     // The else-if chain handles only the first item whose box contains the point. The
			     // coordinates are truncated to int before the test.
			     if (blackSneakers.BoundingBox.Contains((int)touchPos.X, (int)touchPos.Y))
					{
				    	if (hasblackSneakers == true)
						{
					      // Tapping an owned item that is not active makes it the active one, and
					      // tapping the active item again sets "None". The previously active item
					      // drops back to its inactive image only through the DetermineTextures
					      // call that follows.
					      if (whichAccessoryisActive != "BlackSneakers")
					      {
					      	 whichAccessoryisActive = "BlackSneakers";
					         blackSneakers.Texture = game.Content.Load<Texture2D>("Images/black-sneakers-active");
					      }
					      else if (whichAccessoryisActive == "BlackSneakers")
					      {
					      	 whichAccessoryisActive = "None";
					         blackSneakers.Texture = game.Content.Load<Texture2D>("Images/black-sneakers-inactive2");
					      }
						}
					}
				    else if (blueSweater.BoundingBox.Contains((int)touchPos.X, (int)touchPos.Y))
				    {
				        if (hasblueSweater == true)
						{
					      if (whichAccessoryisActive != "BlueSweater")
					      {
					      	 whichAccessoryisActive = "BlueSweater";
					         blueSweater.Texture = game.Content.Load<Texture2D>("Images/blue-sweater-active");
					      }
					      else if (whichAccessoryisActive == "BlueSweater")
					      {
					      	 whichAccessoryisActive = "None";
					         blueSweater.Texture = game.Content.Load<Texture2D>("Images/blue-sweater-inactive2");
					      }
						}
					}
				    else if (backPack.BoundingBox.Contains((int)touchPos.X, (int)touchPos.Y))
				    {
				        if (hasbackPack == true)
						{
					      if (whichAccessoryisActive != "BackPack")
					      {
					      	 whichAccessoryisActive = "BackPack";
					         backPack.Texture = game.Content.Load<Texture2D>("Images/green-backpack-active");
					      }
					      else if (whichAccessoryisActive == "BackPack")
					      {
					      	 whichAccessoryisActive = "None";
					         backPack.Texture = game.Content.Load<Texture2D>("Images/green-backpack-inactive2");
					      }
						}
					}
				    else if (kilt.BoundingBox.Contains((int)touchPos.X, (int)touchPos.Y))
				    {
				        if (haskilt == true)
						{
					      if (whichAccessoryisActive != "Kilt")
					      {
					      	 whichAccessoryisActive = "Kilt";
					         kilt.Texture = game.Content.Load<Texture2D>("Images/kilt-active");
					      }
					      else if (whichAccessoryisActive == "Kilt")
					      {
					      	 whichAccessoryisActive = "None";
					         kilt.Texture = game.Content.Load<Texture2D>("Images/kilt-inactive2");
					      }
					}
				}
			  	 else if (pinkSneakers.BoundingBox.Contains((int)touchPos.X, (int)touchPos.Y))
				 {
				     if (haspinkSneakers == true)
						{
					      if (whichAccessoryisActive != "PinkSneakers")
					      {
					      	 whichAccessoryisActive = "PinkSneakers";
					         pinkSneakers.Texture = game.Content.Load<Texture2D>("Images/pink-sneakers-active");
					      }
					      else if (whichAccessoryisActive == "PinkSneakers")
					      {
					      	 whichAccessoryisActive = "None";
					         pinkSneakers.Texture = game.Content.Load<Texture2D>("Images/pink-sneakers-inactive2");
					      }
					}
				}
			  	 else if (pinkSweater.BoundingBox.Contains((int)touchPos.X, (int)touchPos.Y))
				 {
				     if (haspinkSweater == true)
						{
					      if (whichAccessoryisActive != "PinkSweater")
					      {
					      	 whichAccessoryisActive = "PinkSweater";
					         pinkSweater.Texture = game.Content.Load<Texture2D>("Images/pink-sweater-active");
					      }
					      else if (whichAccessoryisActive == "PinkSweater")
					      {
					      	 whichAccessoryisActive = "None";
					         pinkSweater.Texture = game.Content.Load<Texture2D>("Images/pink-sweater-inactive2");
					      }
					}
				}
				else if (redCap.BoundingBox.Contains((int)touchPos.X, (int)touchPos.Y))
				 {
				     if (hasredCap == true)
						{
					      if (whichAccessoryisActive != "RedCap")
					      {
					      	 whichAccessoryisActive = "RedCap";
					         redCap.Texture = game.Content.Load<Texture2D>("Images/red-cap-active");
					      }
					      else if (whichAccessoryisActive == "RedCap")
					      {
					      	 whichAccessoryisActive = "None";
					         redCap.Texture = game.Content.Load<Texture2D>("Images/red-cap-inactive2");
					      }
					}
				}
				else if (topHat.BoundingBox.Contains((int)touchPos.X, (int)touchPos.Y))
				 {
				    if (hastopHat == true)
						{
					      if (whichAccessoryisActive != "TopHat")
					      {
					      	 whichAccessoryisActive = "TopHat";
					         topHat.Texture = game.Content.Load<Texture2D>("Images/tophat-active");
					      }
					      else if (whichAccessoryisActive == "TopHat")
					      {
					      	 whichAccessoryisActive = "None";
					         topHat.Texture = game.Content.Load<Texture2D>("Images/tophat-inactive2");
					      }
					}
				}
				
				// Runs for every released touch, including taps that miss all sprites, and reloads
				// every texture through the content manager.
				DetermineTextures();
			  			  	
				// The arrow checks are separate ifs rather than part of the item chain, so they
				// run after the item handling and DetermineTextures for the same touch.
				if(backButton.BoundingBox.Contains((int)touchPos.X, (int)touchPos.Y))
				{
					// Saves the current accessory under the key the constructor reads. Commit
					// writes synchronously, so the value is stored before the screen changes.
					sharedPrefs = Android.App.Application.Context.GetSharedPreferences("1", Android.Content.FileCreationMode.Private);
				 	Android.Content.ISharedPreferencesEditor editor = sharedPrefs.Edit();
		 		 	editor.PutString("whichAccessoryisActive", whichAccessoryisActive );                                  
					editor.Commit();
				
					// The screen changes only after the commit, so a new StoreScreen built later
					// would read the saved choice.
					game.LevelSelectScreen(6);
				}
				
				// Performs the same save as the back arrow, then goes to the credits screen
				// instead.
				if (forwardButton.BoundingBox.Contains((int)touchPos.X, (int)touchPos.Y))
			    {
					sharedPrefs = Android.App.Application.Context.GetSharedPreferences("1", Android.Content.FileCreationMode.Private);
				 	Android.Content.ISharedPreferencesEditor editor = sharedPrefs.Edit();
		 		 	editor.PutString("whichAccessoryisActive", whichAccessoryisActive );                                  
					editor.Commit();
					
					game.CreditsScreen();
				}
			  }
			}
		}
		
		/// <summary>
		/// The caller must already have called Begin on spriteBatch. The background is drawn first
		/// at the origin so the items and buttons appear over it, and any sprite whose texture is
		/// null is skipped.
		/// </summary>
		public void Draw(SpriteBatch spriteBatch)
		{
			if (backgroundTexture != null)
			{
				spriteBatch.Draw(backgroundTexture, new Vector2(0, 0), Color.White);
			}
			
			// Items use their current Texture, so the image chosen by DetermineTextures or the
			// toggle in Update shows on the next frame.
			if (blackSneakers.Texture != null)
			{
				spriteBatch.Draw(blackSneakers.Texture, blackSneakers.Position, Color.White);
			}
			
			if (blueSweater.Texture != null)
			{
				spriteBatch.Draw(blueSweater.Texture, blueSweater.Position, Color.White);
			}
			
			if (backPack.Texture != null)
			{
				spriteBatch.Draw(backPack.Texture, backPack.Position, Color.White);
			}
			
			if (kilt.Texture != null)
			{
				spriteBatch.Draw(kilt.Texture, kilt.Position, Color.White);
			}
			if (pinkSneakers.Texture != null)
			{
				spriteBatch.Draw(pinkSneakers.Texture, pinkSneakers.Position, Color.White);
			}
			if (pinkSweater.Texture != null)
			{
				spriteBatch.Draw(pinkSweater.Texture, pinkSweater.Position, Color.White);
			}
			if (redCap.Texture != null)
			{
				spriteBatch.Draw(redCap.Texture, redCap.Position, Color.White);
			}
			if (topHat.Texture != null)
			{
				spriteBatch.Draw(topHat.Texture, topHat.Position, Color.White);
			}
			
			// The arrow buttons are drawn last, so they sit above anything they overlap.
			if (backButton.Texture != null)
			{
				spriteBatch.Draw(backButton.Texture, backButton.Position, Color.White);
			}
			
			if (forwardButton.Texture != null)
			{
				spriteBatch.Draw(forwardButton.Texture, forwardButton.Position, Color.White);
			}
		
		}
	}
}
