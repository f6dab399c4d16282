// XNA 4 namespaces that MonoGame 3.8 no longer has; the game names them in using lines only.
namespace Microsoft.Xna.Framework.GamerServices { }
namespace Microsoft.Xna.Framework.Net { }
namespace Microsoft.Xna.Framework.Storage { }
