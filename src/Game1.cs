/*
 * Runs one screen at a time: Update and Draw hand each frame to the screen object that
 * currentScreen names. The screen methods, which the screens themselves call, build a fresh screen
 * and switch currentScreen. LoadContent runs before any of this: it works out once how the 480x320
 * layout maps onto the back buffer, then opens the start menu. Every screen draws into the single
 * sprite batch that Draw begins and ends.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Crashland
{
    /// <summary>
    /// The game: currentScreen says whose Update and Draw run each frame. Every screen is laid
    /// out at 480x320; Draw scales that layout to fit the back buffer, centred with black bars,
    /// and InputTranslate and InputScale map a touch back from window pixels into it.
    /// </summary>
    public class Game1 : Game
    {
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;
        Matrix layoutTransform;
        /// <summary>
        /// Clips drawing to GraphicsDevice.ScissorRectangle, which LoadContent sets to the scaled
        /// layout, so anything drawn outside 480x320 is cut off instead of showing in the black
        /// bars.
        /// </summary>
        RasterizerState letterbox = new RasterizerState { ScissorTestEnable = true };

        Screen currentScreen;
        StartMenuScreen startMenuScreen;
        LevelSelectScreen levelSelectScreen;
        GameScreen gameScreen;
        AwardsScreen awardsScreen;
        TutorialScreen tutorialScreen;
        StoreScreen storeScreen;
        CreditsScreen creditsScreen;

        public Vector2 InputTranslate { get; private set; }
        public Matrix InputScale { get; private set; }

        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            // Set before LoadContent runs, so every Load the screens make goes through
            // NamingContentManager.
            Content = new NamingContentManager(Services, "Content");
        }

        /// <summary>
        /// Names each texture after its asset, as loading it from an .xnb file does; one loaded
        /// from a PNG is otherwise left unnamed, and GameScreen reads the way a car's art points
        /// from its name.
        /// </summary>
        class NamingContentManager : ContentManager
        {
            public NamingContentManager(IServiceProvider services, string rootDirectory) : base(services, rootDirectory)
            {
            }

            public override T Load<T>(string assetName)
            {
                T asset = base.Load<T>(assetName);
                if (asset is GraphicsResource resource)
                {
                    resource.Name = assetName;
                }
                return asset;
            }
        }

        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(GraphicsDevice);

            int width = GraphicsDevice.PresentationParameters.BackBufferWidth;
            int height = GraphicsDevice.PresentationParameters.BackBufferHeight;
            // The smaller ratio fits both ways. For a 1280x720 back buffer the ratios are 2.67 and
            // 2.25, so scale is 2.25, the layout fills 1080x720, and the bars are (1280 - 1080) /
            // 2 = 100 pixels on each side.
            float scale = Math.Min(width / 480f, height / 320f);
            InputTranslate = new Vector2((width - 480 * scale) / 2, (height - 320 * scale) / 2);
            // Touch code subtracts InputTranslate and then applies this, undoing layoutTransform
            // in reverse order: window (640, 360) minus (100, 0), times 1/2.25, gives the layout
            // centre (240, 160).
            InputScale = Matrix.CreateScale(1 / scale);
            // Scale, then move: XNA matrices apply left to right, so the offset stays in window
            // pixels; the other order would scale it by 2.25 too.
            layoutTransform = Matrix.CreateScale(scale) * Matrix.CreateTranslation(InputTranslate.X, InputTranslate.Y, 0);
            GraphicsDevice.ScissorRectangle = new Rectangle((int)InputTranslate.X, (int)InputTranslate.Y, (int)(480 * scale), (int)(320 * scale));

            StartMenuScreen();
        }

        /// <summary>
        /// Each screen method builds a new object, so a screen reopens in its constructor's state;
        /// a retry from GameScreen comes through GameScreen below and so gets a new object too.
        /// </summary>
        public void StartMenuScreen()
        {
            startMenuScreen = new StartMenuScreen(this);
            currentScreen = Screen.StartMenuScreen;
        }

        public void LevelSelectScreen(int page)
        {
            levelSelectScreen = new LevelSelectScreen(this);
            // Pages count from 1: GameScreen's quit button passes (level + 2) / 3, so level 7
            // opens page 3.
            levelSelectScreen.SetPageAfterReturnfromLevel(page);
            currentScreen = Screen.LevelSelectScreen;
        }

        public void GameScreen(int level)
        {
            gameScreen = new GameScreen(this);
            gameScreen.StartLevel(level);
            currentScreen = Screen.GameScreen;
        }

        public void AwardsScreen()
        {
            awardsScreen = new AwardsScreen(this);
            currentScreen = Screen.AwardsScreen;
        }

        public void TutorialScreen()
        {
            tutorialScreen = new TutorialScreen(this);
            currentScreen = Screen.TutorialScreen;
        }

        public void StoreScreen()
        {
            storeScreen = new StoreScreen(this);
            currentScreen = Screen.StoreScreen;
        }

        public void CreditsScreen()
        {
            creditsScreen = new CreditsScreen(this);
            currentScreen = Screen.CreditsScreen;
        }

        protected override void Update(GameTime gameTime)
        {
            // Chosen once per call: a screen that switches screens inside its Update still
            // finishes that Update, and the new screen is first updated on a later call.
            switch (currentScreen)
            {
                case Screen.StartMenuScreen:
                    startMenuScreen.Update(gameTime);
                    break;
                case Screen.LevelSelectScreen:
                    levelSelectScreen.Update(gameTime);
                    break;
                case Screen.GameScreen:
                    gameScreen.Update(gameTime);
                    break;
                case Screen.AwardsScreen:
                    awardsScreen.Update(gameTime);
                    break;
                case Screen.TutorialScreen:
                    tutorialScreen.Update(gameTime);
                    break;
                case Screen.StoreScreen:
                    storeScreen.Update(gameTime);
                    break;
                case Screen.CreditsScreen:
                    creditsScreen.Update(gameTime);
                    break;
            }

            base.Update(gameTime);
        }

        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.Black);
            // Screens draw into this batch and must not Begin or End it, since a second Begin
            // before End throws. layoutTransform lets them work in 480x320 coordinates, and
            // Deferred mode sends the sprites at End in drawing order.
            spriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, letterbox, null, layoutTransform);
            switch (currentScreen)
            {
                case Screen.StartMenuScreen:
                    startMenuScreen.Draw(spriteBatch);
                    break;
                case Screen.LevelSelectScreen:
                    levelSelectScreen.Draw(spriteBatch);
                    break;
                case Screen.GameScreen:
                    gameScreen.Draw(spriteBatch);
                    break;
                case Screen.AwardsScreen:
                    awardsScreen.Draw(spriteBatch);
                    break;
                case Screen.TutorialScreen:
                    tutorialScreen.Draw(spriteBatch);
                    break;
                case Screen.StoreScreen:
                    storeScreen.Draw(spriteBatch);
                    break;
                case Screen.CreditsScreen:
                    creditsScreen.Draw(spriteBatch);
                    break;
            }
            spriteBatch.End();

            base.Draw(gameTime);
        }
    }
}
