// Stand-in for the touch screen: MonoGame's DesktopGL build feeds no touches to TouchPanel, so
// this TouchPanel, compiled into the game, takes the place of MonoGame's. The left mouse button
// is one finger, reported in window pixels as a touch panel reports it.
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace Microsoft.Xna.Framework.Input.Touch
{
    public static class TouchPanel
    {
        static bool fingerDown;

        /// <summary>
        /// One queued touch a call, if any; else the mouse: Pressed on the frame the left button
        /// goes down, Moved while it is held, Released once on the frame it comes up.
        /// </summary>
        public static TouchCollection GetState()
        {
            if (TouchScreen.Touches.Count > 0)
            {
                return new TouchCollection(new[] { TouchScreen.Touches.Dequeue() });
            }

            MouseState mouse = Mouse.GetState();
            bool down = mouse.LeftButton == ButtonState.Pressed;
            TouchLocationState state = down ? (fingerDown ? TouchLocationState.Moved : TouchLocationState.Pressed)
                : (fingerDown ? TouchLocationState.Released : TouchLocationState.Invalid);
            fingerDown = down;
            if (state == TouchLocationState.Invalid)
            {
                return new TouchCollection();
            }
            return new TouchCollection(new[] { new TouchLocation(1, state, new Vector2(mouse.X, mouse.Y)) });
        }
    }

    /// <summary>Touches queued here (in window pixels) are read before the mouse, one a frame.</summary>
    public static class TouchScreen
    {
        public static readonly Queue<TouchLocation> Touches = new Queue<TouchLocation>();
    }
}
