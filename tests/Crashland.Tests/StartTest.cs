/*
 * Checks that Activity1 starts the game on the start menu. PerformCreate runs the game and returns
 * only when it exits. A watcher thread waits for the game and its graphics device, then records
 * the screen shown and calls Exit.
 */
using System.Threading;
using Xunit;

namespace Crashland.Tests
{
    public class StartTest
    {
        [Fact]
        public void Activity1StartsTheGameOnTheStartMenu()
        {
            var activity = new Activity1();
            object shown = null;
            var watcher = new Thread(() =>
            {
                Game1 game;
                while ((game = Play.Get<Game1>(activity, "game")) == null || game.GraphicsDevice == null)
                {
                    Thread.Sleep(50);
                }
                // One second for the game to settle on its first screen before it is checked.
                Thread.Sleep(1000);
                if (Play.Get<Screen>(game, "currentScreen") == Screen.StartMenuScreen)
                {
                    shown = Play.Get<object>(game, "startMenuScreen");
                }
                game.Exit();
            });
            watcher.Start();

            activity.PerformCreate(null);
            watcher.Join();
            // Closes the game so that later games in this process start cleanly.
            Play.Close(Play.Get<Game1>(activity, "game"));

            Assert.IsType<StartMenuScreen>(shown);
        }
    }
}
