/*
 * Sets up a game screen for a fixed 480x320 layout. The constructor creates the button, powerup,
 * marker and star sprites, loads their textures and the sound effects through the game's content
 * manager, and gives each sprite a starting position. Sprites that should not be seen yet are
 * parked at (2000, 2000), far outside the screen, so showing one later only needs a new position.
 * It then reads the chosen accessory from Android shared preferences and stores three asset paths
 * for the player character's animation frames; these are kept as strings, and no texture is loaded
 * from them here. The fields declared alongside hold game state such as score, timers, car swerve
 * and crash flags, and saved settings.
 */
using System;
using System.Text;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Net;
using Microsoft.Xna.Framework.Media;

namespace Crashland
{
    public partial class GameScreen
    {

        Texture2D backgroundTexture;
        Texture2D treeTexture;
        Texture2D pauseTexture;
        Game1 game;
        int screenWidth;
        int screenHeight;

        TouchCollection touchCollection;

        /// <summary>
        /// Of these sprites, the constructor does not create car1 to car6, so they are still null
        /// when it returns; gary, the acorns and the dozer are created, but gary and the acorns get
        /// no texture here.
        /// </summary>
        Sprite gary;
        Sprite acorn;
        Sprite acorn2;
        Sprite acorn3;
        Sprite acorn4;
        Sprite dozer;
        Sprite pauseButton;
        Sprite retryButton;
        Sprite nextLevelButton;
        Sprite quitButton;
        Sprite car1;
        Sprite car2;
        Sprite car3;
        Sprite car4;
        Sprite car5;
        Sprite car6;

        int timeRemaining;
        int framesRemaining;
        int score;
        int currentLevel;

        /// <summary>
        /// garyFrame and dozerFrame start at 1, while their frame counters and gary's rotation
        /// angle start at the default 0.
        /// </summary>
        int garyFrame = 1;
        int garySpeed = 4;
        float garyRotationAngle;
        string garyFrameString;
        int garyFrameCounter;
        int dozerFrame = 1;
        int dozerFrameCounter;
        string dozerFrameString;
        /// <summary>
        /// acornScoreAmount and acornSpeed are ordinary fields rather than constants, so their
        /// starting values of 500 and 4 can be changed while the screen is in use.
        /// </summary>
        int acornScoreAmount = 500;

        SoundEffect acornSoundEffect;
        SoundEffect crashSoundEffect;
        SoundEffect dozerSoundEffect;
        SoundEffect dieSoundEffect;
        SoundEffect powerupSoundEffect;
        SoundEffect bombSoundEffect;

        int numberExplosion;

        Vector2 direction;
        Vector2 scoreOnesPosition;
        Vector2 scoreTensPosition;
        Vector2 scoreHundredsPosition;
        Vector2 scoreThousandsPosition;
        Vector2 scoreTenThousandsPosition;
        Vector2 scoreHundredThousandsPosition;

        Random random = new Random();
        /// <summary>
        /// Each car has a swerving flag, a direction flag and a crashed flag; only the swerving
        /// flags are set explicitly, and the others take the bool default false, which for the
        /// direction flag means clockwise under the note beside it.
        /// </summary>
        bool car1Swerving = false;
        bool car1SwerveDirection; // true means counter clock wise
        bool car1Crashed;

        bool car2Swerving = false;
        bool car2SwerveDirection; // true means counter clock wise
        bool car2Crashed;

        bool car3Swerving = false;
        bool car3SwerveDirection; // true means counter clock wise
        bool car3Crashed;

        bool car4Swerving = false;
        bool car4SwerveDirection; // true means counter clock wise
        bool car4Crashed;

        bool car5Swerving = false;
        bool car5SwerveDirection; // true means counter clock wise
        bool car5Crashed;

        bool car6Swerving = false;
        bool car6SwerveDirection; // true means counter clock wise
        bool car6Crashed;

        /// <summary>
        /// The six rotation angles start at 0f.
        /// </summary>
        float car1RotationAngle;
        float car2RotationAngle;
        float car3RotationAngle;
        float car4RotationAngle;
        float car5RotationAngle;
        float car6RotationAngle;

        bool gamePaused = false;
        int acornSpeed = +4;
        int screenShakingCounter = 0;
        /// <summary>
        /// This is the only public field, so code outside the class can read or move the
        /// background; the constructor sets it to (0, 0) again.
        /// </summary>
        public Vector2 backgroundPosition = new Vector2(0, 0);

        Sprite redPowerup;
        Sprite bluePowerup;
        Sprite greenPowerup;
        Sprite goldPowerup;
        bool hasGivenPowerup = false;

        Sprite redX1;
        Sprite redX2;
        Sprite redX3;
        /// <summary>
        /// totalRedXs starts at 0, and the three red X sprites it goes with start off-screen.
        /// </summary>
        int totalRedXs = 0;

        Sprite scoreBubble;
        int scoreBubbleTimer;

        int starAllotmentCounter = 0;
        Sprite awardStar1;
        Sprite awardStar2;
        Sprite awardStar3;

        SoundEffect star1AwardSound;
        SoundEffect star2AwardSound;
        SoundEffect star3AwardSound;

        Context context;
        /// <summary>
        /// Assigned in the constructor and kept for the life of the screen, so the same preferences
        /// object can be used again without reopening it.
        /// </summary>
        ISharedPreferences sharedPrefs;
        int settingStarRanking;
        int settingHighScore;
        int settingAcornsCollectedThisTime;
        int settingCarsCrashed;
        bool settingUsedDeployablePowerup;

        string animframe1;
        string animframe2;
        string animframe3;
        string whichAcornisActive;

        int bombExplosionTimer;
        Texture2D extraLayer1;
        Texture2D extraLayer2;

        /// <summary>
        /// The under and turning-behavior flags exist only for cars 1 to 4, not for cars 5 and 6.
        /// </summary>
        bool car1under = false;
        bool car2under = false;
        bool car3under = false;
        bool car4under = false;
        bool car1turningbehavior = false;
        bool car2turningbehavior = false;
        bool car3turningbehavior = false;
        bool car4turningbehavior = false;

        bool hasGrantedAchievements = false;
 
        /// <summary>
        /// Needs game.Content to be usable, since every asset is loaded through it here; if an
        /// asset name is not found, Load throws and the screen is never constructed.
        /// </summary>
        public GameScreen(Game1 game)
        {
            this.game = game;
            // The layout is fixed at 480x320: only the pause button's x follows screenWidth; the
            // other button positions below use these numbers directly, so changing the size here
            // does not move them.
            screenWidth = 480;
            screenHeight = 320;

            gary = new Sprite();
            acorn = new Sprite();
            acorn2 = new Sprite();
            acorn3 = new Sprite();
            acorn4 = new Sprite();
            dozer = new Sprite();
            pauseButton = new Sprite();
            nextLevelButton = new Sprite();
            retryButton = new Sprite();
            quitButton = new Sprite();
            redPowerup = new Sprite();
            bluePowerup = new Sprite();
            greenPowerup = new Sprite();
            goldPowerup = new Sprite();
            redX1 = new Sprite();
            redX2 = new Sprite();
            redX3 = new Sprite();
            scoreBubble = new Sprite();
            awardStar1 = new Sprite();
            awardStar2 = new Sprite();
            awardStar3 = new Sprite();

            // Five effects are loaded here; the bomb effect field is left null by this
            // constructor.
            acornSoundEffect = game.Content.Load<SoundEffect>("Audio/acornpickup1");
            crashSoundEffect = game.Content.Load<SoundEffect>("Audio/Explosion1");
            dozerSoundEffect = game.Content.Load<SoundEffect>("Audio/dozer");
            dieSoundEffect = game.Content.Load<SoundEffect>("Audio/fallD2");
            powerupSoundEffect = game.Content.Load<SoundEffect>("Audio/Powerup");

            // An x of 500 is 20 pixels past the right edge of the 480-wide screen, so the dozer
            // starts just out of view.
            dozer.Texture = game.Content.Load<Texture2D>("Images/dozer-isometric-anim1");
            dozer.Position = new Vector2(500, 0);
            pauseButton.Texture = game.Content.Load<Texture2D>("Images/pause button");
            // The button's x is screenWidth minus its own width, which puts its right edge on the
            // screen edge; for example, a texture 40 pixels wide gives x = 480 - 40 = 440.
            pauseButton.Position = new Vector2(screenWidth - pauseButton.Texture.Width, 0);
            pauseTexture = game.Content.Load<Texture2D>("Images/PAUSE screen");
            nextLevelButton.Texture = game.Content.Load<Texture2D>("Images/next level");
            retryButton.Texture = game.Content.Load<Texture2D>("Images/retry");
            nextLevelButton.Position = new Vector2(188, 218);
            retryButton.Position = new Vector2(39, 231);

            backgroundPosition = new Vector2(0, 0);

            redPowerup.Texture = game.Content.Load<Texture2D>("Images/red acorn");
            bluePowerup.Texture = game.Content.Load<Texture2D>("Images/blue acorn");
            greenPowerup.Texture = game.Content.Load<Texture2D>("Images/green acorn");
            goldPowerup.Texture = game.Content.Load<Texture2D>("Images/gold acorn");

            // (2000, 2000) lies far beyond the 480x320 screen, so these sprites exist and have
            // textures but stay hidden until they are moved.
            redPowerup.Position = new Vector2(2000, 2000);
            bluePowerup.Position = new Vector2(2000, 2000);
            greenPowerup.Position = new Vector2(2000, 2000);
            goldPowerup.Position = new Vector2(2000, 2000);
            scoreBubble.Position = new Vector2(2000, 2000);
            scoreBubble.Texture = game.Content.Load<Texture2D>("Images/score bubble");

            quitButton.Texture = game.Content.Load<Texture2D>("Images/quit");
            // 325 - 100 works out to 225, so the quit button's top-left corner is at (320, 225).
            quitButton.Position = new Vector2(320, 325 - 100);

            // The content manager caches assets by name, so all three Loads of the same name
            // return one shared Texture2D.
            redX1.Texture = game.Content.Load<Texture2D>("Images/x");
            redX1.Position = new Vector2(2000, 2000);
            redX2.Texture = game.Content.Load<Texture2D>("Images/x");
            redX2.Position = new Vector2(2000, 2000);
            redX3.Texture = game.Content.Load<Texture2D>("Images/x");
            redX3.Position = new Vector2(2000, 2000);

            // All three award stars start hidden and use the blank star texture.
            awardStar1.Position = new Vector2(2000, 2000);
            awardStar1.Texture = game.Content.Load<Texture2D>("Images/blank star");
            awardStar2.Position = new Vector2(2000, 2000);
            awardStar2.Texture = game.Content.Load<Texture2D>("Images/blank star");
            awardStar3.Position = new Vector2(2000, 2000);
            awardStar3.Texture = game.Content.Load<Texture2D>("Images/blank star");

            star1AwardSound = game.Content.Load<SoundEffect>("Audio/firststar");
            star2AwardSound = game.Content.Load<SoundEffect>("Audio/secondstar");
            star3AwardSound = game.Content.Load<SoundEffect>("Audio/thirdstar");

            // Opens the preferences file named "1" in private mode, so only this app can read or
            // write it.
            sharedPrefs = Android.App.Application.Context.GetSharedPreferences("1", FileCreationMode.Private);
            
            // GetString returns the fallback "None" when the key has never been saved, so a first
            // run uses the plain gary frames.
            string activeAccessory = sharedPrefs.GetString("whichAccessoryisActive", "None");
            switch(activeAccessory) 
            { 
            // Putting default first does not change how a C# switch matches; a stored value not
            // listed below falls to it and leaves all three frame paths null.
            default:
                break;
            case "None":
                animframe1 = "Images/gary-anim1-lg";
                animframe2 = "Images/gary-anim2-lg";
                animframe3 = "Images/gary-anim3-lg";
                break;
            case "BlackSneakers":
                animframe1 = "Images/black-sneakers-anim1";
                animframe2 = "Images/black-sneakers-anim2";
                animframe3 = "Images/black-sneakers-anim3";
                break;
            case "BlueSweater":
                animframe1 = "Images/blue-sweater-anim1";
                animframe2 = "Images/blue-sweater-anim2";
                animframe3 = "Images/blue-sweater-anim3";
                break;
            case "BackPack":
                animframe1 = "Images/green-backpack-anim1";
                animframe2 = "Images/green-backpack-anim2";
                animframe3 = "Images/green-backpack-anim3";
                break;
            case "Kilt":
                animframe1 = "Images/kilt-anim1";
                animframe2 = "Images/kilt-anim2";
                animframe3 = "Images/kilt-anim3";
                break;
            case "PinkSneakers":
                animframe1 = "Images/pink-sneakers-anim1";
                animframe2 = "Images/pink-sneakers-anim2";
                animframe3 = "Images/pink-sneakers-anim3";
                break;
            case "PinkSweater":
                animframe1 = "Images/pink-sweater-anim1";
                animframe2 = "Images/pink-sweater-anim2";
                animframe3 = "Images/pink-sweater-anim3";
                break;
            case "RedCap":
                animframe1 = "Images/red-cap-anim1";
                animframe2 = "Images/red-cap-anim2";
                animframe3 = "Images/red-cap-anim3";
                break;
            case "TopHat":
                animframe1 = "Images/top-hat-anim1";
                animframe2 = "Images/top-hat-anim2";
                animframe3 = "Images/top-hat-anim3";
                break;
            } 
            
        }
    }
}
