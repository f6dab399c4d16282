/*
 * Sets up a round of the game and records its results. StartLevel resets the round counters, then
 * switches on the level number to load that level's background, any overlay layers and car
 * sprites, and to set their start positions and, for the curved roads, their rotation angles.
 * After the switch it drops the four acorns from staggered heights, puts gary near the bottom
 * centre and calls RememberStartPlaces. SaveAchievements later reads currentLevel and
 * numberExplosion, which StartLevel sets, to write per-level bests and running totals to Android
 * shared preferences once per round.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using Android.Content;
using Android.Graphics;

namespace Crashland
{
	public partial class GameScreen
	{
		/// <summary>
		/// Builds the level numbered whichLevel from scratch. A number outside 1 to 18 matches no
		/// case, so only the counters, the acorns and gary are set and the cars keep whatever the
		/// fields already held.
		/// </summary>
		public void StartLevel(int whichLevel)
		{
			// Stored for SaveAchievements, which builds its per-level preference keys from this
			// number.
			currentLevel = whichLevel;
			
			framesRemaining = 1800; // 30 seconds * 60fps = 1800 frames
			// The whole-second counterpart of framesRemaining, set to the same 30 seconds.
			timeRemaining = 30;
			// Reset per round because SaveAchievements adds numberExplosion times two to the
			// lifetime carsCrashed total.
			numberExplosion = 0;
			// Every level starts the acorns at the same speed.
			acornSpeed = 2;
			
			switch(whichLevel)
			{
			// Levels 1 to 3 are straight roads with 2, 4 and 6 lanes; cars start at the left or
			// right edge depending on the direction their texture faces.
			case 1:
				backgroundTexture = game.Content.Load<Texture2D>("Images/2-lane road");
				// Each case resets gary to the first animation frame, so a new level never starts
				// on whatever frame the last one ended on.
				gary.Texture = game.Content.Load<Texture2D>(animframe1);
				
				
				// Fresh Sprite objects per level, so no position or texture carries over from the
				// previous level for the cars a case assigns.
				car1 = new Sprite();
				car2 = new Sprite();
				
				car1.Texture = game.Content.Load<Texture2D>("Images/car-R");
				car1.Position = new Vector2(0, 100);
				
				car2.Texture = game.Content.Load<Texture2D>("Images/truck-L");
				// The truck starts against the right edge, one car-height below car1 so it sits in
				// the next lane.
				car2.Position = new Vector2(screenWidth-car2.Texture.Width, car1.Position.Y+car1.Texture.Height);
				
				break;
				
			case 2:
				backgroundTexture = game.Content.Load<Texture2D>("Images/4-lane road");
				gary.Texture = game.Content.Load<Texture2D>(animframe1);
				
				car1 = new Sprite();
				car2 = new Sprite();
				car3 = new Sprite();
				car4 = new Sprite();
				
				
				car1.Texture = game.Content.Load<Texture2D>("Images/car-R");
				car1.Position = new Vector2(0, 62);
				
				car2.Texture = game.Content.Load<Texture2D>("Images/truck-L");
				// The truck's X is the screen width minus its own width, so its right edge touches
				// the right side of the screen.
				car2.Position = new Vector2(screenWidth-car2.Texture.Width, 167);
				
				car3.Texture = game.Content.Load<Texture2D>("Images/truck-R");
				// car3 starts where car1 ends: X equals car1's X of 0 plus car1's width, so the
				// two are placed end to end rather than overlapping.
				car3.Position = new Vector2(car1.Position.X+car1.Texture.Width,111);
				
				car4.Texture = game.Content.Load<Texture2D>("Images/van-L");
				// car4 is placed directly left of car2, at car2's X minus car4's own width.
				car4.Position = new Vector2(car2.Position.X - car4.Texture.Width, 216);
				break;
				
			case 3:
				backgroundTexture = game.Content.Load<Texture2D>("Images/6-lane-road");
				gary.Texture = game.Content.Load<Texture2D>(animframe1);
				
				car1 = new Sprite();
				car2 = new Sprite();
				car3 = new Sprite();
				car4 = new Sprite();
				
				// The "-med" textures are used on the six-lane road, while levels 1 and 2 use the
				// plain textures; positions are tuned to these sizes.
				car1.Texture = game.Content.Load<Texture2D>("Images/car-R-med");
				car1.Position = new Vector2(0, 55);
				
				car2.Texture = game.Content.Load<Texture2D>("Images/truck-L-med");
				car2.Position = new Vector2(screenWidth-car2.Texture.Width, 169);
				
				car3.Texture = game.Content.Load<Texture2D>("Images/truck-R-med");
				car3.Position = new Vector2(car1.Position.X+car1.Texture.Width,127);
				
				car4.Texture = game.Content.Load<Texture2D>("Images/van-L-med");
				car4.Position = new Vector2(car2.Position.X - car4.Texture.Width, 242);
				break;
			
			// Levels 4 to 6 are crossroads and also load treeTexture, a second layer separate from
			// the background.
			case 4:
				backgroundTexture = game.Content.Load<Texture2D>("Images/crossroads-2lane-bkgrnd");
				treeTexture = game.Content.Load<Texture2D>("Images/crossroads-2lane-trees");
				gary.Texture = game.Content.Load<Texture2D>(animframe1);
				
				car1 = new Sprite();
				car2 = new Sprite();
				
				car1.Texture = game.Content.Load<Texture2D>("Images/car-LU");
				car1.Position = new Vector2(420, 300);
				
				car2.Texture = game.Content.Load<Texture2D>("Images/truck-UR");
				// A negative X starts the truck partly off the left edge.
				car2.Position = new Vector2(-50, 360);
				break;
				
			case 5:
				backgroundTexture = game.Content.Load<Texture2D>("Images/crossroads-4lane-bkgrnd");
				treeTexture = game.Content.Load<Texture2D>("Images/crossroads-4lane-trees");
				gary.Texture = game.Content.Load<Texture2D>(animframe1);
				
				car1 = new Sprite();
				car2 = new Sprite();
				
				car1.Texture = game.Content.Load<Texture2D>("Images/car-LU");
				car1.Position = new Vector2(450,310);
				
				car2.Texture = game.Content.Load<Texture2D>("Images/truck-R");
				// X is minus the texture width, so the truck starts wholly off the left edge.
				car2.Position = new Vector2(-car2.Texture.Width,205);
				break;
				
			case 6:
				backgroundTexture = game.Content.Load<Texture2D>("Images/crossroads-6-lane-bkgrnd");
				treeTexture = game.Content.Load<Texture2D>("Images/crossroads-6-lane-trees");
				gary.Texture = game.Content.Load<Texture2D>(animframe1);
				
				car1 = new Sprite();
				car2 = new Sprite();
				car3 = new Sprite();
				
				car1.Texture = game.Content.Load<Texture2D>("Images/car-LU");
				car1.Position = new Vector2(450,310);
				
				car2.Texture = game.Content.Load<Texture2D>("Images/truck-R");
				car2.Position = new Vector2(-car2.Texture.Width,205);
				
				car3.Texture = game.Content.Load<Texture2D>("Images/car-UR");
				car3.Position = new Vector2(-130,410);
				break;
		
			case 7:
				// Levels 7 to 9 are circle roads with fixed start points given as literal
				// coordinates.
				backgroundTexture = game.Content.Load<Texture2D>("Images/2-lane-circle");
				gary.Texture = game.Content.Load<Texture2D>(animframe1);
				
				car1 = new Sprite();
				car2 = new Sprite();
		
				car1.Texture = game.Content.Load<Texture2D>("Images/car6");
				car1.Position = new Vector2(85, 146);
				
				car2.Texture = game.Content.Load<Texture2D>("Images/van12");
				car2.Position = new Vector2(378, 233);
				
				break;
				
			case 8:
				backgroundTexture = game.Content.Load<Texture2D>("Images/4-lane-circle");
				gary.Texture = game.Content.Load<Texture2D>(animframe1);
				
				car1 = new Sprite();
				car2 = new Sprite();
				car3 = new Sprite();

				
				car1.Texture = game.Content.Load<Texture2D>("Images/car6");
				car1.Position = new Vector2(85, 146);
				
				car2.Texture = game.Content.Load<Texture2D>("Images/van12");
				car2.Position = new Vector2(378, 233);
				
				car3.Texture = game.Content.Load<Texture2D>("Images/truck12");
				car3.Position = new Vector2(178,233);
				
				break;
				
			case 9:
				backgroundTexture = game.Content.Load<Texture2D>("Images/6-lane-circle");
				gary.Texture = game.Content.Load<Texture2D>(animframe1);
				
				car1 = new Sprite();
				car2 = new Sprite();
				car3 = new Sprite();
				car4 = new Sprite();
				car5 = new Sprite();
				car6 = new Sprite();
				
				// car1 and car3 share one texture, as do car2 and car5, and car4 and car6; each
				// Sprite still gets its own position and angle.
				car1.Texture = game.Content.Load<Texture2D>("Images/car6-sml");
				
				car2.Texture = game.Content.Load<Texture2D>("Images/truck6-sml");
				
				
				car3.Texture = game.Content.Load<Texture2D>("Images/car6-sml");
				
				car4.Texture = game.Content.Load<Texture2D>("Images/van6-sml");
				
				car5.Texture = game.Content.Load<Texture2D>("Images/truck6-sml");
				
				
				car6.Texture = game.Content.Load<Texture2D>("Images/van6-sml");
				
				car1.Position = new Vector2(92,172);
				car2.Position = new Vector2(210,36);
				car3.Position = new Vector2(339,148);
				car4.Position = new Vector2(214,230);
				car5.Position = new Vector2(287,149);
				car6.Position = new Vector2(135,149);
				
				// Angles are in radians and built from car1's: car2 is pi/2, car3 pi, car4 minus
				// pi/2, car5 minus pi, and car6 minus 2 pi, which faces the same way as car1's 0.
				car1RotationAngle = 0;
				car2RotationAngle = car1RotationAngle+(float)(Math.PI/2);
				car3RotationAngle = car2RotationAngle + (float)(Math.PI/2);
				car4RotationAngle = car1RotationAngle - (float)(Math.PI/2);
				car5RotationAngle = car4RotationAngle - (float)(Math.PI/2);
				car6RotationAngle = car5RotationAngle - (float)(Math.PI);
				break;
				
			case 10:
				// Levels 10 to 12 share the figure-8 background and tree layer and differ only in
				// cars and angles.
				backgroundTexture = game.Content.Load<Texture2D>("Images/figure-8-bkgrnd");
				treeTexture = game.Content.Load<Texture2D>("Images/figure-8-trees");
				gary.Texture = game.Content.Load<Texture2D>(animframe1);

				
				
				car1 = new Sprite();
				car2 = new Sprite();
				
				car1.Texture = game.Content.Load<Texture2D>("Images/car6-med");
				car2.Texture = game.Content.Load<Texture2D>("Images/truck6-med");
				
				car1.Position = new Vector2(123, 60);
				car1RotationAngle = (float)(Math.PI/2);
				
				car2.Position = new Vector2(307, 56);
				// Level 10 gives car2 pi/2 minus pi, which is minus pi/2, so the two cars face
				// opposite ways.
				car2RotationAngle = car1RotationAngle - (float)(Math.PI);
					
				break;
				
			case 11:
				backgroundTexture = game.Content.Load<Texture2D>("Images/figure-8-bkgrnd");
				treeTexture = game.Content.Load<Texture2D>("Images/figure-8-trees");
				gary.Texture = game.Content.Load<Texture2D>(animframe1);

				
				
				car1 = new Sprite();
				car2 = new Sprite();
				
				car1.Texture = game.Content.Load<Texture2D>("Images/car6-med");
				car2.Texture = game.Content.Load<Texture2D>("Images/truck6-med");
				
				car1.Position = new Vector2(123, 60);
				car1RotationAngle = (float)(Math.PI/2);
				
				car2.Position = new Vector2(307, 56);
				// Unlike level 10, level 11 gives both cars the same angle of pi/2.
				car2RotationAngle = car1RotationAngle;
					
				break;
				
			case 12:
				backgroundTexture = game.Content.Load<Texture2D>("Images/figure-8-bkgrnd");
				treeTexture = game.Content.Load<Texture2D>("Images/figure-8-trees");
				gary.Texture = game.Content.Load<Texture2D>(animframe1);

				
				
				car1 = new Sprite();
				car2 = new Sprite();
				car3 = new Sprite();
				car4 = new Sprite();
				
				car1.Texture = game.Content.Load<Texture2D>("Images/car6-med");
				car2.Texture = game.Content.Load<Texture2D>("Images/truck6-med");
				car3.Texture = game.Content.Load<Texture2D>("Images/van6-med");
				car4.Texture = game.Content.Load<Texture2D>("Images/car6-med");
				
				car1.Position = new Vector2(123, 60);
				car2.Position = new Vector2(123, 238);
				car3.Position = new Vector2(230, 141);
				car4.Position = new Vector2(412, 141);
				
				// Worked angles: car1 pi/2, car2 minus pi/2, car3 pi, car4 0, so the two pairs
				// face opposite ways on their paths.
				car1RotationAngle = (float)(Math.PI/2);
				car2RotationAngle = (float)(car1RotationAngle - Math.PI);
				car3RotationAngle = (float)(car1RotationAngle + Math.PI/2);
				car4RotationAngle = (float)(car3RotationAngle - Math.PI);
					
				break;
				
			case 13:
				backgroundTexture = game.Content.Load<Texture2D>("Images/cloverleaf-bkgrnd");
				treeTexture = game.Content.Load<Texture2D>("Images/cloverleaf-shadow");
				// Levels 13 to 15 use the cloverleaf, which adds two more layers: extraLayer1 and
				// extraLayer2.
				extraLayer1 = game.Content.Load<Texture2D>("Images/cloverleaf-foliage");
				extraLayer2 = game.Content.Load<Texture2D>("Images/cloverleaf-overpass-layer");
				gary.Texture = game.Content.Load<Texture2D>(animframe1);

				
				
				car1 = new Sprite();
				car2 = new Sprite();
				car3 = new Sprite();
				car4 = new Sprite();
				
				car1.Texture = game.Content.Load<Texture2D>("Images/car6-sml");
				car2.Texture = game.Content.Load<Texture2D>("Images/truck6-sml");
				car3.Texture = game.Content.Load<Texture2D>("Images/van6-sml");
				car4.Texture = game.Content.Load<Texture2D>("Images/car6-sml");
				
				car1.Position = new Vector2(145, 121);
				car2.Position = new Vector2(323, 121);
				car3.Position = new Vector2(145, 184);
				car4.Position = new Vector2(323, 184);
				
				// car1 and car3 get pi/2, car2 and car4 get minus pi/2.
				car1RotationAngle = (float)(Math.PI/2);
				car2RotationAngle = (float)(car1RotationAngle - Math.PI);
				car3RotationAngle = car1RotationAngle;
				car4RotationAngle = car2RotationAngle;
				
				// All four under flags start false on level 13, while level 14 sets some to true.
				car1under = false;
				car2under = false;
				car3under = false;
				car4under = false;
				
				// On level 13 every car gets turningbehavior true; levels 14 and 15 mix true and
				// false per car.
				car1turningbehavior = true;
				car2turningbehavior = true;
				car3turningbehavior = true;
				car4turningbehavior = true;
					
				break;
				
			case 14:
				backgroundTexture = game.Content.Load<Texture2D>("Images/cloverleaf-bkgrnd");
				treeTexture = game.Content.Load<Texture2D>("Images/cloverleaf-shadow");
				extraLayer1 = game.Content.Load<Texture2D>("Images/cloverleaf-foliage");
				extraLayer2 = game.Content.Load<Texture2D>("Images/cloverleaf-overpass-layer");
				gary.Texture = game.Content.Load<Texture2D>(animframe1);

				
				
				car1 = new Sprite();
				car2 = new Sprite();
				car3 = new Sprite();
				car4 = new Sprite();
				
				car1.Texture = game.Content.Load<Texture2D>("Images/car6-sml");
				car2.Texture = game.Content.Load<Texture2D>("Images/truck6-sml");
				car3.Texture = game.Content.Load<Texture2D>("Images/van6-sml");
				car4.Texture = game.Content.Load<Texture2D>("Images/car6-sml");
				
				car1.Position = new Vector2(145, 125);
				car2.Position = new Vector2(199, 125);
				car3.Position = new Vector2(292, 125);
				car4.Position = new Vector2(370, 125);
				
				car1RotationAngle = (float)(Math.PI/2);
				car2RotationAngle = car1RotationAngle;
				car3RotationAngle = car1RotationAngle;
				car4RotationAngle = car1RotationAngle;

				car1under = false;
				// Level 14 starts only car1 with under false and turningbehavior true; cars 2 to 4
				// get the opposite values for both flags.
				car2under = true;
				car3under = true;
				car4under = true;
				
				car1turningbehavior = true;
				car2turningbehavior = false;
				car3turningbehavior = false;
				car4turningbehavior = false;
					
				break;
				
			case 15:
				backgroundTexture = game.Content.Load<Texture2D>("Images/cloverleaf-bkgrnd");
				treeTexture = game.Content.Load<Texture2D>("Images/cloverleaf-shadow");
				extraLayer1 = game.Content.Load<Texture2D>("Images/cloverleaf-foliage");
				extraLayer2 = game.Content.Load<Texture2D>("Images/cloverleaf-overpass-layer");
				gary.Texture = game.Content.Load<Texture2D>(animframe1);

				
				
				car1 = new Sprite();
				car2 = new Sprite();
				car3 = new Sprite();
				car4 = new Sprite();
				
				car1.Texture = game.Content.Load<Texture2D>("Images/car6-sml");
				car2.Texture = game.Content.Load<Texture2D>("Images/truck6-sml");
				car3.Texture = game.Content.Load<Texture2D>("Images/van6-sml");
				car4.Texture = game.Content.Load<Texture2D>("Images/car6-sml");
				
				car1.Position = new Vector2(145, 125);
				car2.Position = new Vector2(205, 138);
				car3.Position = new Vector2(249, 138);
				car4.Position = new Vector2(323, 184);
				
				car1RotationAngle = (float)(Math.PI/2);
				// Worked angles: car1 pi/2, car2 0, car3 minus pi, car4 minus pi/2.
				car2RotationAngle = (float)(car1RotationAngle - Math.PI/2);
				car3RotationAngle = (float)(car2RotationAngle - Math.PI);
				car4RotationAngle = (float)(car1RotationAngle - Math.PI);

				car1under = false;
				car2under = false;
				car3under = false;
				car4under = false;
				
				car1turningbehavior = true;
				car2turningbehavior = false;
				car3turningbehavior = false;
				car4turningbehavior = true;
					
				break;
				
			case 16:
				// Levels 16 to 18 share the two-lane spiral background and shadow layer.
				backgroundTexture = game.Content.Load<Texture2D>("Images/spiral-2-lane-bkgrnd");
				treeTexture = game.Content.Load<Texture2D>("Images/spiral-2-lane-shadow");
				gary.Texture = game.Content.Load<Texture2D>(animframe1);

				
				
				car1 = new Sprite();
				car2 = new Sprite();
				
				car1.Texture = game.Content.Load<Texture2D>("Images/car6-sml");
				car2.Texture = game.Content.Load<Texture2D>("Images/truck6-sml");
				
				car1.Position = new Vector2(171, 147);
				car2.Position = new Vector2(318, 189);
				
				car1RotationAngle = (float)(Math.PI*0);
				// Math.PI*0 is 0, so car2's angle is minus 0.75 pi, three eighths of a full turn
				// clockwise from car1's.
				car2RotationAngle = car1RotationAngle - (float)(Math.PI*0.75); 
				
				break;
				
			case 17:
				backgroundTexture = game.Content.Load<Texture2D>("Images/spiral-2-lane-bkgrnd");
				treeTexture = game.Content.Load<Texture2D>("Images/spiral-2-lane-shadow");
				gary.Texture = game.Content.Load<Texture2D>(animframe1);
				
				car1 = new Sprite();
				car2 = new Sprite();
				
				car1.Texture = game.Content.Load<Texture2D>("Images/car6-sml");
				car2.Texture = game.Content.Load<Texture2D>("Images/truck6-sml");
				
				car1.Position = new Vector2(318, 189);
				car2.Position = new Vector2(218, 17 );
				
				// car1 starts at minus 0.75 pi and car2 a further 0.75 pi round, at minus 1.5 pi.
				car1RotationAngle = (float)(-Math.PI*0.75);
				car2RotationAngle = car1RotationAngle - (float)(Math.PI*0.75); 
				
				
				break;
				
			case 18:
				backgroundTexture = game.Content.Load<Texture2D>("Images/spiral-2-lane-bkgrnd");
				treeTexture = game.Content.Load<Texture2D>("Images/spiral-2-lane-shadow");
				gary.Texture = game.Content.Load<Texture2D>(animframe1);
				
				car1 = new Sprite();
				car2 = new Sprite();
				car3 = new Sprite();
				
				car1.Texture = game.Content.Load<Texture2D>("Images/car6-sml");
				car2.Texture = game.Content.Load<Texture2D>("Images/truck6-sml");
				car3.Texture = game.Content.Load<Texture2D>("Images/car6-sml");
				
				car1.Position = new Vector2(79, 154);
				car2.Position = new Vector2(214, 17 );
				car3.Position = new Vector2(339,127);
				
				// Worked angles: car1 minus pi, car2 minus pi/2, car3 0, each a quarter turn from
				// the previous one.
				car1RotationAngle = (float)(-Math.PI*1);
				car2RotationAngle = car1RotationAngle + (float)(Math.PI*0.5);
				car3RotationAngle = car2RotationAngle + (float)(Math.PI*0.5);
				
				
				break;

			}
			
		
			// Runs for every level after the switch, so all levels share the same four acorns.
			acorn.Texture = game.Content.Load<Texture2D>("Images/acorn-lg");
			acorn2.Texture = game.Content.Load<Texture2D>("Images/acorn-lg");
			acorn3.Texture = game.Content.Load<Texture2D>("Images/acorn-lg");
			acorn4.Texture = game.Content.Load<Texture2D>("Images/acorn-lg");

			// The first acorn starts at Y 0 with X equal to half the screen width minus half its
			// texture width.
			acorn.Position = new Vector2(screenWidth/2 - acorn.Texture.Width/2,0);
			// random.Next(360)+40 gives an X from 40 to 399, and random.Next(150)+100 a gap from
			// 100 to 249; each acorn is placed that far above the one before it. For example, gaps
			// of 100, 200 and 150 put acorns 2 to 4 at Y -100, -300 and -450.
			acorn2.Position = new Vector2(random.Next(360)+40,acorn.Position.Y-(random.Next(150)+100));
			acorn3.Position = new Vector2(random.Next(360)+40,acorn2.Position.Y-(random.Next(150)+100));
			acorn4.Position = new Vector2(random.Next(360)+40,acorn3.Position.Y-(random.Next(150)+100));
			
			// Uses gary's texture from the level's case, so the switch must run first; Y puts the
			// sprite half its texture height above the bottom edge of the screen.
			gary.Position = new Vector2(screenWidth/2 - gary.Texture.Width/2, screenHeight - gary.Texture.Height/2);
			// Called last, once every car, acorn and gary has its starting position for this
			// level.
			RememberStartPlaces();
		}
		
		
		/// <summary>
		/// Writes this round's results to shared preferences and returns without writing on any
		/// later call until hasGrantedAchievements is false again.
		/// </summary>
		public void SaveAchievements()
		{
		// The flag stops a second call in the same round from adding totalPlays, acorns and
		// crashes twice.
		if (hasGrantedAchievements == false)
				{
					//adds star level/high score/totalPlays/acornscollected and loads to file
					 sharedPrefs = Android.App.Application.Context.GetSharedPreferences("1", FileCreationMode.Private);
					// Nothing put on the editor is stored until Commit at the end, so all the
					// values below are written together.
					ISharedPreferencesEditor editor = sharedPrefs.Edit();
					
					//find the previous value for star level
					string key = "starRankingLevel"+currentLevel;
					// GetInt returns the default of 0 when the key has never been stored, so a
					// level's first save compares against 0.
					int previousStarRanking = sharedPrefs.GetInt(key, 0);
					
					// The star ranking is stored unless the stored one is better, so a worse round
					// never lowers the best result.
					if(previousStarRanking <= settingStarRanking)
					{
						editor.PutInt(key, settingStarRanking);
					}
					
					key = "highScoreLevel"+currentLevel;
					int previousHighScore = sharedPrefs.GetInt(key, 0);
					// A strict comparison: a score equal to the stored one is not rewritten, and a
					// score of 0 on a level with nothing stored writes nothing.
					if(previousHighScore<score)
					{
						editor.PutInt(key, score);
					}
					 
					key = "totalPlays";
					int previousTotalPlays = sharedPrefs.GetInt(key, 0);
					// Counted once per save, so totalPlays is the number of rounds whose results
					// were saved.
					int totalPlays = previousTotalPlays+1;
					editor.PutInt(key, totalPlays);
					
					
					key = "acornsCaught";
					int previousAcornsCaught = sharedPrefs.GetInt(key, 0);
					// Adds this round's acorns to the lifetime total rather than storing a best.
					int totalAcornsCaught = previousAcornsCaught + settingAcornsCollectedThisTime;
					editor.PutInt(key, totalAcornsCaught);
					
					key = "carsCrashed";
					int previousCarsCrashed = sharedPrefs.GetInt(key, 0);
					// Each explosion adds two crashed cars; for example 3 explosions add 6.
					int totalCarsCrashed = previousCarsCrashed + numberExplosion*2;
					editor.PutInt(key,totalCarsCrashed);
					
					editor.Commit();
					// Set only after the commit, and never reset in this method.
					hasGrantedAchievements = true;
				}
		}
	}
}
