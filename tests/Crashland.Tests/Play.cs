using System;
using System.IO;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Xunit;

// Games share MonoGame's static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Crashland.Tests
{
    /// <summary>
    /// A game driven frame by frame, without waiting for real time, with touches queued at points
    /// of the 480x320 layout; its preferences live in a folder of its own.
    /// </summary>
    sealed class Play : IDisposable
    {
        public readonly Game1 Game = new Game1();
        public readonly string PrefsFolder;

        public Play(string prefsFolder = null)
        {
            PrefsFolder = prefsFolder ?? Directory.CreateTempSubdirectory().FullName;
            Environment.SetEnvironmentVariable("SHARED_PREFS_DIR", PrefsFolder);
            Game.IsFixedTimeStep = false;
            Game.InactiveSleepTime = TimeSpan.Zero;
            // A small window draws quicker; the layout is scaled to fit it as to any other.
            Get<GraphicsDeviceManager>(Game, "graphics").PreferredBackBufferWidth = 240;
            Get<GraphicsDeviceManager>(Game, "graphics").PreferredBackBufferHeight = 160;
            Game.RunOneFrame();
        }

        public Screen Screen => Get<Screen>(Game, "currentScreen");

        /// <summary>The screen object that Game1 runs now.</summary>
        public object Current => Get<object>(Game, char.ToLower(Screen.ToString()[0]) + Screen.ToString().Substring(1));

        public void Frames(int count)
        {
            for (int i = 0; i < count; i++)
            {
                Game.RunOneFrame();
            }
        }

        public void Touch(TouchLocationState state, float x, float y)
        {
            Vector2 window = Vector2.Transform(new Vector2(x, y), Matrix.Invert(Game.InputScale)) + Game.InputTranslate;
            TouchScreen.Touches.Enqueue(new TouchLocation(1, state, window));
            Game.RunOneFrame();
        }

        /// <summary>A finger down and up at one point: two frames, as the touch screen gives them.</summary>
        public void Tap(float x, float y)
        {
            Touch(TouchLocationState.Pressed, x, y);
            Touch(TouchLocationState.Released, x, y);
        }

        public static T Get<T>(object target, string field)
        {
            return (T)Find(target, field).GetValue(target);
        }

        public static void Set(object target, string field, object value)
        {
            Find(target, field).SetValue(target, value);
        }

        static FieldInfo Find(object target, string field)
        {
            return target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
        }

        public void Dispose()
        {
            TouchScreen.Touches.Clear();
            Close(Game);
        }

        /// <summary>
        /// Disposes a game so that the next one in this process works. MonoGame deletes a disposed
        /// game's GL context only in a later run loop, by when SDL has quit and the deletion
        /// crashes: it is deleted here while SDL is still up. And disposing shuts the sound down
        /// without marking it so, which leaves the next game without sound: it is marked here.
        /// </summary>
        public static void Close(Game1 game)
        {
            game.GraphicsDevice.Dispose();
            typeof(GraphicsDevice).GetMethod("DisposeContexts", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            game.Dispose();
            FieldInfo soundState = typeof(SoundEffect).GetField("_systemState", BindingFlags.Static | BindingFlags.NonPublic);
            soundState.SetValue(null, Enum.ToObject(soundState.FieldType, 0));
        }
    }
}
