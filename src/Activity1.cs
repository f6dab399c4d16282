using Android.App;
using Android.OS;

namespace Crashland
{
    /// <summary>
    /// The launcher activity, and the program's start: creates the game and runs it.
    /// </summary>
    public class Activity1 : Activity
    {
        Game1 game;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            game = new Game1();
            game.Run();
        }
    }
}
