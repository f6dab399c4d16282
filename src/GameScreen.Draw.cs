/*
 * Renders one frame of the game screen through the caller's SpriteBatch, relying on call order so
 * each later draw covers the earlier ones. The frame is built bottom-up: black clear, background,
 * Gary and the cars chosen by currentLevel, tree and extra scenery layers, acorns, powerups, red X
 * markers and the dozer, the score bubble, the pause UI, the timer, the end-of-round cover with
 * its buttons and stars, and finally the score digits. Most sprites are skipped while their
 * Texture is null, so whether a texture is set decides what appears. The method also rewrites the
 * six score digit positions every frame, and the score digits drawn at the end read them.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using Crashland;

namespace Crashland
{
    public partial class GameScreen
    {
        /// <summary>
        /// This method will draw the game
        /// </summary>
        /// <param name="spriteBatch"></param>
        public void Draw(SpriteBatch spriteBatch)
        {
            // Wipe the slate clean until something interesting happens...
            game.GraphicsDevice.Clear(Color.Black);

            //If the inital background image asn't been loaded yet then don't try to draw it
            if (backgroundTexture != null)
            {
                //This is the "INITAL" background. It will be drawn behind the background that changes
                spriteBatch.Draw(backgroundTexture, backgroundPosition, Color.White);
            }

            #region Garys Draw
            //Draws Gary
            if ((gary.Texture != null))
            {
                // Gary is drawn here, under the cars and scenery, on every level except 13, 14 and
                // 15. Those three levels draw him after the switch instead. The two conditions are
                // exact opposites, so for any value of currentLevel Gary is drawn once per frame.
                // A level added to one list must be added to the other, or he will be drawn twice
                // or not at all.
                if (currentLevel != 13 && currentLevel != 14 && currentLevel != 15)
                {
                    // The origin is the texture's centre, so gary.Position is the point he rotates
                    // around, not his top-left corner. The extra quarter turn (Math.PI / 2) is
                    // added to the stored angle. For example, garyRotationAngle 0 gives a rotation
                    // of about 1.571 radians, a quarter turn clockwise on screen because y grows
                    // downward. Width / 2 and Height / 2 are integer divisions, so an odd width of
                    // 41 gives an origin x of 20. Math.PI is a double, so the sum is cast back to
                    // float for SpriteBatch.
                    spriteBatch.Draw(gary.Texture, gary.Position, null, Color.White, (float)(garyRotationAngle + Math.PI / 2), new Vector2(gary.Texture.Width / 2, gary.Texture.Height / 2), 1, SpriteEffects.None, 0);
                }
            }
            #endregion

            // The switch picks which cars, and for some levels which scenery, belong to the
            // current level. A level with no matching case, including any value above 18, falls
            // through with no cars drawn. Everything after the switch is still drawn. Each car is
            // tested for a null Texture on its own, so a level can show fewer cars than its case
            // lists.
            switch (currentLevel)
            {
                //Draws nothing after calling the inital draw and Gary draw
                case 0:
                    // Level 0 adds nothing. The frame holds only the background, Gary and the
                    // shared sprites drawn after the switch.
                    break;
                #region Draw Level1
                //Draws 2 cars
                case 1:
                    //Car 1's Draw
                    if ((car1.Texture != null))
                    {
                        // Levels 1 to 6 use the simple Draw overload. Here car.Position is the
                        // texture's top-left corner and no rotation is applied. Rotated cars on
                        // later levels treat Position as the centre instead. Moving a car from one
                        // overload to the other shifts it by half its width and height unless its
                        // Position is adjusted.
                        spriteBatch.Draw(car1.Texture, car1.Position, Color.White);
                    }

                    //Car 2's Draw
                    if ((car2.Texture != null))
                    {
                        // Car 2 is drawn after car 1, so where the two overlap, car 2 appears on
                        // top.
                        spriteBatch.Draw(car2.Texture, car2.Position, Color.White);
                    }
                    break;
                #endregion

                #region Draw Level2
                //Draws 4 Cars
                case 2:
                    //Car 1's Draw
                    if ((car1.Texture != null))
                    {
                        // Level 2 is the first case to use car3 and car4. All four cars are
                        // unrotated and drawn in numeric order, so higher-numbered cars cover
                        // lower-numbered ones where they overlap.
                        spriteBatch.Draw(car1.Texture, car1.Position, Color.White);
                    }

                    //Car 2's Draw
                    if ((car2.Texture != null))
                    {
                        spriteBatch.Draw(car2.Texture, car2.Position, Color.White);
                    }

                    //Car 3's Draw
                    if ((car3.Texture != null))
                    {
                        spriteBatch.Draw(car3.Texture, car3.Position, Color.White);
                    }

                    //Car 4's Draw
                    if ((car4.Texture != null))
                    {
                        spriteBatch.Draw(car4.Texture, car4.Position, Color.White);
                    }
                    // Level 3's case, below, draws exactly what level 2 draws. Only the positions
                    // and textures set for the level can make the two look different.
                    break;
                #endregion

                #region Draw Level 3
                //Draws 4 cars
                case 3:
                    //Car 1's Draw
                    if ((car1.Texture != null))
                    {
                        spriteBatch.Draw(car1.Texture, car1.Position, Color.White);
                    }

                    //Car 2's Draw
                    if ((car2.Texture != null))
                    {
                        spriteBatch.Draw(car2.Texture, car2.Position, Color.White);
                    }

                    //Car 3's Draw
                    if ((car3.Texture != null))
                    {
                        spriteBatch.Draw(car3.Texture, car3.Position, Color.White);
                    }

                    //Car 4's Draw
                    if ((car4.Texture != null))
                    {
                        spriteBatch.Draw(car4.Texture, car4.Position, Color.White);
                    }
                    break;
                #endregion

                #region Draw Level 4
                //Draws 2 Cars
                case 4:
                    //Car 1's Draw
                    if ((car1.Texture != null)) { spriteBatch.Draw(car1.Texture, car1.Position, Color.White); }

                    //Car 2's Draw
                    if ((car2.Texture != null)) { spriteBatch.Draw(car2.Texture, car2.Position, Color.White); }
                    // Level 4 draws its cars here, but its tree is drawn after the switch by the
                    // block for levels 4 to 6. That tree also ends up above Gary and both cars.
                    break;
                #endregion

                #region Draw Level 5
                //Draws 2 Cars
                case 5:
                    //Car 1 Draw
                    if ((car1.Texture != null))
                    {
                        // Level 5 draws the same two unrotated cars as level 4. Its tree also
                        // comes from the block after the switch, because 5 lies between 3 and 7.
                        spriteBatch.Draw(car1.Texture, car1.Position, Color.White);
                    }

                    //Car 2 Draw
                    if ((car2.Texture != null))
                    {
                        spriteBatch.Draw(car2.Texture, car2.Position, Color.White);
                    }
                    break;
                #endregion

                #region Draw Level6
                //Draws 3 cars
                case 6:
                    //Draw Car 1
                    if ((car1.Texture != null))
                    {
                        // Level 6 has three unrotated cars. It is the last level that gets its
                        // tree from the block after the switch rather than from inside its own
                        // case.
                        spriteBatch.Draw(car1.Texture, car1.Position, Color.White);
                    }

                    //Draw Car 2
                    if ((car2.Texture != null))
                    {
                        spriteBatch.Draw(car2.Texture, car2.Position, Color.White);
                    }

                    //Draw Car 3
                    if ((car3.Texture != null)) { spriteBatch.Draw(car3.Texture, car3.Position, Color.White); }
                    // Car 3's draw, on the single line above, is still drawn under the tree added
                    // after the switch for level 6.
                    break;
                #endregion

                #region Draw Level 7
                //Draw 2 cars, the first one ROTATED
                case 7:
                    //Draw Car 1
                    if ((car1.Texture != null))
                    {
                        // From level 7 on, cars are rotated about their centre. Position is the
                        // centre point, and a quarter turn is subtracted from the stored angle.
                        // For example, car1RotationAngle = MathHelper.Pi / 2 gives a rotation of
                        // 0, so the texture is drawn as stored. An angle of 0 gives minus a
                        // quarter turn, which is counter-clockwise on screen. This offset is the
                        // opposite sign from Gary's +Math.PI / 2.
                        spriteBatch.Draw(car1.Texture, car1.Position, null, Color.White, car1RotationAngle - MathHelper.Pi / 2, new Vector2(car1.Texture.Width / 2, car1.Texture.Height / 2), 1, SpriteEffects.None, 0);
                    }

                    //Draw Car 2
                    if ((car2.Texture != null))
                    {
                        // On level 7 only car 1 turns. Car 2 still uses the top-left overload, so
                        // its Position is a corner while car 1's is a centre.
                        spriteBatch.Draw(car2.Texture, car2.Position, Color.White);
                    }
                    break;
                #endregion

                #region Draw Level 8
                //Draws 3 cars
                case 8:
                    //Draw Car 1
                    if ((car1.Texture != null))
                    {
                        // Level 8 matches level 7 but adds an unrotated car 3. Car 1 is again the
                        // only car with a rotation angle applied.
                        spriteBatch.Draw(car1.Texture, car1.Position, null, Color.White, car1RotationAngle - MathHelper.Pi / 2, new Vector2(car1.Texture.Width / 2, car1.Texture.Height / 2), 1, SpriteEffects.None, 0);
                    }

                    //Draw Car 2
                    if ((car2.Texture != null))
                    {
                        spriteBatch.Draw(car2.Texture, car2.Position, Color.White);
                    }

                    //Draw Car 3
                    if ((car3.Texture != null))
                    {
                        spriteBatch.Draw(car3.Texture, car3.Position, Color.White);
                    }
                    break;
                #endregion

                #region Draw Level 9
                //Draws 6 cars
                case 9:
                    //Draw Car 1
                    if ((car1.Texture != null))
                    {
                        // Level 9 is the only level that draws all six cars. Every car uses its
                        // own rotation angle and a centre origin, so each carNRotationAngle field
                        // must hold a sensible value here, not only car1's.
                        spriteBatch.Draw(car1.Texture, car1.Position, null, Color.White, car1RotationAngle - MathHelper.Pi / 2, new Vector2(car1.Texture.Width / 2, car1.Texture.Height / 2), 1, SpriteEffects.None, 0);
                    }

                    //Draw Car 2
                    if ((car2.Texture != null))
                    {
                        spriteBatch.Draw(car2.Texture, car2.Position, null, Color.White, car2RotationAngle - MathHelper.Pi / 2, new Vector2(car2.Texture.Width / 2, car2.Texture.Height / 2), 1, SpriteEffects.None, 0);
                    }

                    //Draw Car 3
                    if ((car3.Texture != null))
                    {
                        spriteBatch.Draw(car3.Texture, car3.Position, null, Color.White, car3RotationAngle - MathHelper.Pi / 2, new Vector2(car3.Texture.Width / 2, car3.Texture.Height / 2), 1, SpriteEffects.None, 0);
                    }

                    //Draw Car 4
                    if ((car4.Texture != null))
                    {
                        spriteBatch.Draw(car4.Texture, car4.Position, null, Color.White, car4RotationAngle - MathHelper.Pi / 2, new Vector2(car4.Texture.Width / 2, car4.Texture.Height / 2), 1, SpriteEffects.None, 0);
                    }

                    //Draw Car 5
                    if ((car5.Texture != null))
                    {
                        spriteBatch.Draw(car5.Texture, car5.Position, null, Color.White, car5RotationAngle - MathHelper.Pi / 2, new Vector2(car5.Texture.Width / 2, car5.Texture.Height / 2), 1, SpriteEffects.None, 0);
                    }

                    //Draw Car 6
                    if ((car6.Texture != null))
                    {
                        // Car 6 is drawn last and therefore sits above cars 1 to 5 wherever they
                        // overlap.
                        spriteBatch.Draw(car6.Texture, car6.Position, null, Color.White, car6RotationAngle - MathHelper.Pi / 2, new Vector2(car6.Texture.Width / 2, car6.Texture.Height / 2), 1, SpriteEffects.None, 0);
                    }
                    break;
                #endregion

                #region Draw Level 10
                //Draw 2 cars and king tree
                case 10:
                    //Draw Car 1
                    if ((car1.Texture != null))
                    {
                        // On levels 10 to 12 and 16 to 18, all listed cars are rotated. The tree
                        // is drawn inside the case, after the cars, instead of in the separate
                        // block used for levels 4 to 6.
                        spriteBatch.Draw(car1.Texture, car1.Position, null, Color.White, car1RotationAngle - MathHelper.Pi / 2, new Vector2(car1.Texture.Width / 2, car1.Texture.Height / 2), 1, SpriteEffects.None, 0);
                    }

                    //Draw Car 2
                    if ((car2.Texture != null))
                    {
                        spriteBatch.Draw(car2.Texture, car2.Position, null, Color.White, car2RotationAngle - MathHelper.Pi / 2, new Vector2(car2.Texture.Width / 2, car2.Texture.Height / 2), 1, SpriteEffects.None, 0);
                    }

                    //Draw King Tree
                    if ((treeTexture != null))
                    {
                        // The tree texture is drawn unrotated at the screen origin (0, 0) with no
                        // scaling. It is therefore treated as a layer aligned to the top-left of
                        // the screen, and because it follows the cars it covers any car under its
                        // opaque pixels.
                        spriteBatch.Draw(treeTexture, new Vector2(0, 0), Color.White);
                    }
                    break;
                #endregion

                #region Draw Level 11
                //Draw 2 cars and king tree
                case 11:
                    //Draw Car 1
                    if ((car1.Texture != null))
                    {
                        // Level 11 repeats level 10's order: two rotated cars, then the tree over
                        // them. Only per-level data set outside this method separates the two.
                        spriteBatch.Draw(car1.Texture, car1.Position, null, Color.White, car1RotationAngle - MathHelper.Pi / 2, new Vector2(car1.Texture.Width / 2, car1.Texture.Height / 2), 1, SpriteEffects.None, 0);
                    }

                    //Draw Car 2
                    if ((car2.Texture != null))
                    {
                        spriteBatch.Draw(car2.Texture, car2.Position, null, Color.White, car2RotationAngle - MathHelper.Pi / 2, new Vector2(car2.Texture.Width / 2, car2.Texture.Height / 2), 1, SpriteEffects.None, 0);
                    }

                    //Draw KingTree
                    if ((treeTexture != null))
                    {
                        // As on level 10, the tree comes after both cars, so a car driving under
                        // an opaque part of it is hidden.
                        spriteBatch.Draw(treeTexture, new Vector2(0, 0), Color.White);
                    }
                    break;
                #endregion

                #region Draw Level 12
                //Draw 4 cars and king tree
                case 12:
                    //draw Car 1
                    if ((car1.Texture != null))
                    {
                        // Level 12 raises the count to four rotated cars. All of them are still
                        // drawn before the tree, so none can pass over it.
                        spriteBatch.Draw(car1.Texture, car1.Position, null, Color.White, car1RotationAngle - MathHelper.Pi / 2, new Vector2(car1.Texture.Width / 2, car1.Texture.Height / 2), 1, SpriteEffects.None, 0);
                    }

                    //draw Car 2
                    if ((car2.Texture != null))
                    {
                        spriteBatch.Draw(car2.Texture, car2.Position, null, Color.White, car2RotationAngle - MathHelper.Pi / 2, new Vector2(car2.Texture.Width / 2, car2.Texture.Height / 2), 1, SpriteEffects.None, 0);
                    }

                    //draw Car 3
                    if ((car3.Texture != null))
                    {
                        spriteBatch.Draw(car3.Texture, car3.Position, null, Color.White, car3RotationAngle - MathHelper.Pi / 2, new Vector2(car3.Texture.Width / 2, car3.Texture.Height / 2), 1, SpriteEffects.None, 0);
                    }

                    //Draw Car 4
                    if ((car4.Texture != null))
                    {
                        spriteBatch.Draw(car4.Texture, car4.Position, null, Color.White, car4RotationAngle - MathHelper.Pi / 2, new Vector2(car4.Texture.Width / 2, car4.Texture.Height / 2), 1, SpriteEffects.None, 0);
                    }

                    //Draw King Tree
                    if ((treeTexture != null))
                    {
                        // The tree is the last draw in this case. All four cars sit beneath it,
                        // unlike levels 13 to 15, where each car can choose a side.
                        spriteBatch.Draw(treeTexture, new Vector2(0, 0), Color.White);
                    }
                    break;
                #endregion

                #region Draw Level 13
                //Draw 4 cars, king tree
                case 13:
                    //Car 1 Draw
                    // On layered levels each car has an "under" flag. Cars with the flag set are
                    // drawn before the tree and extra layers, so the scenery covers them. Cars
                    // without it are drawn again after the layers. A car is drawn exactly once per
                    // frame, because the flag is either true or false.
                    if ((car1.Texture != null) && (car1under == true))
                    {
                        spriteBatch.Draw(car1.Texture, car1.Position, null, Color.White, car1RotationAngle - MathHelper.Pi / 2, new Vector2(car1.Texture.Width / 2, car1.Texture.Height / 2), 1, SpriteEffects.None, 0);
                    }

                    //Car 2 Draw
                    if ((car2.Texture != null) && (car2under == true))
                    {
                        spriteBatch.Draw(car2.Texture, car2.Position, null, Color.White, car2RotationAngle - MathHelper.Pi / 2, new Vector2(car2.Texture.Width / 2, car2.Texture.Height / 2), 1, SpriteEffects.None, 0);
                    }

                    //Car 3 Draw
                    if ((car3.Texture != null) && (car3under == true))
                    {
                        spriteBatch.Draw(car3.Texture, car3.Position, null, Color.White, car3RotationAngle - MathHelper.Pi / 2, new Vector2(car3.Texture.Width / 2, car3.Texture.Height / 2), 1, SpriteEffects.None, 0);
                    }

                    //Car 4 Draw
                    if ((car4.Texture != null) && (car4under == true))
                    {
                        spriteBatch.Draw(car4.Texture, car4.Position, null, Color.White, car4RotationAngle - MathHelper.Pi / 2, new Vector2(car4.Texture.Width / 2, car4.Texture.Height / 2), 1, SpriteEffects.None, 0);
                    }

                    //King Tree Draw
                    if ((treeTexture != null))
                    {
                        // On the layered levels the tree sits between the two car passes. Cars
                        // flagged "under" are hidden by it, and the rest appear above it.
                        spriteBatch.Draw(treeTexture, new Vector2(0, 0), Color.White);
                    }

                    //Extra Layer 1
                    if ((extraLayer1 != null))
                    {
                        // Both extra layers are drawn at the origin after the tree, with layer 1
                        // first and layer 2 on top. Either one is skipped while its texture is
                        // null, which leaves the under-cars visible through that layer's area.
                        spriteBatch.Draw(extraLayer1, new Vector2(0, 0), Color.White);
                    }

                    //Extra Layer 2
                    if ((extraLayer2 != null))
                    {
                        spriteBatch.Draw(extraLayer2, new Vector2(0, 0), Color.White);
                    }

                    //Car 1 Draw (on top)
                    // This is the second pass of the under/over split. Only cars whose under flag
                    // is false are drawn here, above the tree and both extra layers.
                    if ((car1.Texture != null) && (car1under == false))
                    {
                        spriteBatch.Draw(car1.Texture, car1.Position, null, Color.White, car1RotationAngle - MathHelper.Pi / 2, new Vector2(car1.Texture.Width / 2, car1.Texture.Height / 2), 1, SpriteEffects.None, 0);
                    }

                    //Car 2 Draw (on top)
                    if ((car2.Texture != null) && (car2under == false))
                    {
                        spriteBatch.Draw(car2.Texture, car2.Position, null, Color.White, car2RotationAngle - MathHelper.Pi / 2, new Vector2(car2.Texture.Width / 2, car2.Texture.Height / 2), 1, SpriteEffects.None, 0);
                    }

                    //Car 3 Draw (on top)
                    if ((car3.Texture != null) && (car3under == false))
                    {
                        spriteBatch.Draw(car3.Texture, car3.Position, null, Color.White, car3RotationAngle - MathHelper.Pi / 2, new Vector2(car3.Texture.Width / 2, car3.Texture.Height / 2), 1, SpriteEffects.None, 0);
                    }

                    //Car 4 Draw (on top)
                    if ((car4.Texture != null) && (car4under == false))
                    {
                        spriteBatch.Draw(car4.Texture, car4.Position, null, Color.White, car4RotationAngle - MathHelper.Pi / 2, new Vector2(car4.Texture.Width / 2, car4.Texture.Height / 2), 1, SpriteEffects.None, 0);
                    }
                    // After this break the Gary block for levels 13 to 15 runs. Gary is therefore
                    // drawn above both car passes and every scenery layer on this level.
                    break;
                #endregion

                #region Draw Level 14
                //Draw 4 cars and king tree
                case 14:
                    //Draw Car 1
                    if ((car1.Texture != null) && (car1under == true))
                    {
                        // Level 14 uses the same two-pass split as level 13. Cars whose carNunder
                        // flag is true are drawn here, before the tree and layers.
                        spriteBatch.Draw(car1.Texture, car1.Position, null, Color.White, car1RotationAngle - MathHelper.Pi / 2, new Vector2(car1.Texture.Width / 2, car1.Texture.Height / 2), 1, SpriteEffects.None, 0);
                    }

                    //Draw Car 2
                    if ((car2.Texture != null) && (car2under == true))
                    {
                        spriteBatch.Draw(car2.Texture, car2.Position, null, Color.White, car2RotationAngle - MathHelper.Pi / 2, new Vector2(car2.Texture.Width / 2, car2.Texture.Height / 2), 1, SpriteEffects.None, 0);
                    }

                    //Draw Car 3
                    if ((car3.Texture != null) && (car3under == true))
                    {
                        spriteBatch.Draw(car3.Texture, car3.Position, null, Color.White, car3RotationAngle - MathHelper.Pi / 2, new Vector2(car3.Texture.Width / 2, car3.Texture.Height / 2), 1, SpriteEffects.None, 0);
                    }

                    //Draw Car 4
                    if ((car4.Texture != null) && (car4under == true))
                    {
                        spriteBatch.Draw(car4.Texture, car4.Position, null, Color.White, car4RotationAngle - MathHelper.Pi / 2, new Vector2(car4.Texture.Width / 2, car4.Texture.Height / 2), 1, SpriteEffects.None, 0);
                    }

                    //Draw kingTree
                    if ((treeTexture != null))
                    {
                        // The tree and the two extra layers go between the under pass and the over
                        // pass, in the same order as on level 13.
                        spriteBatch.Draw(treeTexture, new Vector2(0, 0), Color.White);
                    }

                    //Extra Layer 1
                    if ((extraLayer1 != null))
                    {
                        spriteBatch.Draw(extraLayer1, new Vector2(0, 0), Color.White);
                    }

                    //Extra Layer 2
                    if ((extraLayer2 != null))
                    {
                        spriteBatch.Draw(extraLayer2, new Vector2(0, 0), Color.White);
                    }

                    //Car 1 Draw (on top)
                    if ((car1.Texture != null) && (car1under == false))
                    {
                        // This is the over pass. Only cars whose under flag is false are drawn
                        // here, so the flags decide for each car which side of the scenery it
                        // lands on.
                        spriteBatch.Draw(car1.Texture, car1.Position, null, Color.White, car1RotationAngle - MathHelper.Pi / 2, new Vector2(car1.Texture.Width / 2, car1.Texture.Height / 2), 1, SpriteEffects.None, 0);
                    }

                    //Car 2 Draw (on top)
                    if ((car2.Texture != null) && (car2under == false))
                    {
                        spriteBatch.Draw(car2.Texture, car2.Position, null, Color.White, car2RotationAngle - MathHelper.Pi / 2, new Vector2(car2.Texture.Width / 2, car2.Texture.Height / 2), 1, SpriteEffects.None, 0);
                    }

                    //Car 3 Draw (on top)
                    if ((car3.Texture != null) && (car3under == false))
                    {
                        spriteBatch.Draw(car3.Texture, car3.Position, null, Color.White, car3RotationAngle - MathHelper.Pi / 2, new Vector2(car3.Texture.Width / 2, car3.Texture.Height / 2), 1, SpriteEffects.None, 0);
                    }

                    //Car 4 Draw (on top)
                    if ((car4.Texture != null) && (car4under == false))
                    {
                        spriteBatch.Draw(car4.Texture, car4.Position, null, Color.White, car4RotationAngle - MathHelper.Pi / 2, new Vector2(car4.Texture.Width / 2, car4.Texture.Height / 2), 1, SpriteEffects.None, 0);
                    }

                    break;
                #endregion

                #region Draw Level 15
                //Draw 4 cars
                case 15:
                    //Draw Car 1
                    if ((car1.Texture != null) && (car1under == true))
                    {
                        // Besides the four cars, level 15 also draws the tree and both extra
                        // layers. It follows the same under/over split as levels 13 and 14.
                        spriteBatch.Draw(car1.Texture, car1.Position, null, Color.White, car1RotationAngle - MathHelper.Pi / 2, new Vector2(car1.Texture.Width / 2, car1.Texture.Height / 2), 1, SpriteEffects.None, 0);
                    }
                    //Draw Car 2
                    if ((car2.Texture != null) && (car2under == true))
                    {
                        spriteBatch.Draw(car2.Texture, car2.Position, null, Color.White, car2RotationAngle - MathHelper.Pi / 2, new Vector2(car2.Texture.Width / 2, car2.Texture.Height / 2), 1, SpriteEffects.None, 0);
                    }

                    //Draw Car 3
                    if ((car3.Texture != null) && (car3under == true))
                    {
                        spriteBatch.Draw(car3.Texture, car3.Position, null, Color.White, car3RotationAngle - MathHelper.Pi / 2, new Vector2(car3.Texture.Width / 2, car3.Texture.Height / 2), 1, SpriteEffects.None, 0);
                    }

                    //Draw Car 4
                    if ((car4.Texture != null) && (car4under == true))
                    {
                        spriteBatch.Draw(car4.Texture, car4.Position, null, Color.White, car4RotationAngle - MathHelper.Pi / 2, new Vector2(car4.Texture.Width / 2, car4.Texture.Height / 2), 1, SpriteEffects.None, 0);
                    }

                    //Draw KingTree
                    if ((treeTexture != null))
                    {
                        // The scenery sits between the car passes here too. Gary is drawn above
                        // all of it once the switch ends.
                        spriteBatch.Draw(treeTexture, new Vector2(0, 0), Color.White);
                    }

                    //Extra Layer 1
                    if ((extraLayer1 != null))
                    {
                        spriteBatch.Draw(extraLayer1, new Vector2(0, 0), Color.White);
                    }

                    //Extra Layer 2
                    if ((extraLayer2 != null))
                    {
                        spriteBatch.Draw(extraLayer2, new Vector2(0, 0), Color.White);
                    }

                    //Car 1 Draw (on top)
                    if ((car1.Texture != null) && (car1under == false))
                    {
                        // These are the level 15 cars with a false under flag. They are drawn
                        // above the tree and both extra layers, but below Gary.
                        spriteBatch.Draw(car1.Texture, car1.Position, null, Color.White, car1RotationAngle - MathHelper.Pi / 2, new Vector2(car1.Texture.Width / 2, car1.Texture.Height / 2), 1, SpriteEffects.None, 0);
                    }

                    //Car 2 Draw (on top)
                    if ((car2.Texture != null) && (car2under == false))
                    {
                        spriteBatch.Draw(car2.Texture, car2.Position, null, Color.White, car2RotationAngle - MathHelper.Pi / 2, new Vector2(car2.Texture.Width / 2, car2.Texture.Height / 2), 1, SpriteEffects.None, 0);
                    }

                    //Car 3 Draw (on top)
                    if ((car3.Texture != null) && (car3under == false))
                    {
                        spriteBatch.Draw(car3.Texture, car3.Position, null, Color.White, car3RotationAngle - MathHelper.Pi / 2, new Vector2(car3.Texture.Width / 2, car3.Texture.Height / 2), 1, SpriteEffects.None, 0);
                    }

                    //Car 4 Draw (on top)
                    if ((car4.Texture != null) && (car4under == false))
                    {
                        spriteBatch.Draw(car4.Texture, car4.Position, null, Color.White, car4RotationAngle - MathHelper.Pi / 2, new Vector2(car4.Texture.Width / 2, car4.Texture.Height / 2), 1, SpriteEffects.None, 0);
                    }
                    break;
                #endregion

                #region Draw Level 16
                //Draw 2 cars and KingTree
                case 16:
                    //Draw Car 1
                    if ((car1.Texture != null))
                    {
                        // Levels 16 to 18 return to the single-pass layout: rotated cars first,
                        // then the tree over all of them. The carNunder flags are not read here.
                        spriteBatch.Draw(car1.Texture, car1.Position, null, Color.White, car1RotationAngle - MathHelper.Pi / 2, new Vector2(car1.Texture.Width / 2, car1.Texture.Height / 2), 1, SpriteEffects.None, 0);
                    }

                    //Draw Car 2
                    if ((car2.Texture != null))
                    {
                        spriteBatch.Draw(car2.Texture, car2.Position, null, Color.White, car2RotationAngle - MathHelper.Pi / 2, new Vector2(car2.Texture.Width / 2, car2.Texture.Height / 2), 1, SpriteEffects.None, 0);
                    }

                    //Draw KingTree
                    if ((treeTexture != null))
                    {
                        // The tree is drawn last in the case, so on level 16 both cars pass under
                        // it.
                        spriteBatch.Draw(treeTexture, new Vector2(0, 0), Color.White);
                    }
                    break;
                #endregion

                #region Draw Level 17
                //Draws 2 cars and king tree
                case 17:
                    //Draw Car 1
                    if ((car1.Texture != null))
                    {
                        // Level 17 has the same structure as level 16: two rotated cars, then the
                        // tree.
                        spriteBatch.Draw(car1.Texture, car1.Position, null, Color.White, car1RotationAngle - MathHelper.Pi / 2, new Vector2(car1.Texture.Width / 2, car1.Texture.Height / 2), 1, SpriteEffects.None, 0);
                    }

                    //Draw Car 2
                    if ((car2.Texture != null))
                    {
                        spriteBatch.Draw(car2.Texture, car2.Position, null, Color.White, car2RotationAngle - MathHelper.Pi / 2, new Vector2(car2.Texture.Width / 2, car2.Texture.Height / 2), 1, SpriteEffects.None, 0);
                    }

                    //Draw KingTree
                    if ((treeTexture != null))
                    {
                        // The tree is at (0, 0) again, drawn after the cars so it covers them.
                        spriteBatch.Draw(treeTexture, new Vector2(0, 0), Color.White);
                    }
                    break;
                #endregion

                #region Draw Level 18
                //Draws 3 cars and king tree
                case 18:
                    //Draw Car 1
                    if ((car1.Texture != null))
                    {
                        // Level 18 adds a third rotated car. All three are drawn in numeric order
                        // before the tree.
                        spriteBatch.Draw(car1.Texture, car1.Position, null, Color.White, car1RotationAngle - MathHelper.Pi / 2, new Vector2(car1.Texture.Width / 2, car1.Texture.Height / 2), 1, SpriteEffects.None, 0);
                    }

                    //Draw Car 2
                    if ((car2.Texture != null))
                    {
                        spriteBatch.Draw(car2.Texture, car2.Position, null, Color.White, car2RotationAngle - MathHelper.Pi / 2, new Vector2(car2.Texture.Width / 2, car2.Texture.Height / 2), 1, SpriteEffects.None, 0);
                    }

                    //Draw Car 3
                    if ((car3.Texture != null))
                    {
                        spriteBatch.Draw(car3.Texture, car3.Position, null, Color.White, car3RotationAngle - MathHelper.Pi / 2, new Vector2(car3.Texture.Width / 2, car3.Texture.Height / 2), 1, SpriteEffects.None, 0);
                    }

                    //Draw KingTree
                    if ((treeTexture != null))
                    {
                        // This is the last case. Any higher level value matches nothing, and no
                        // cars or case-drawn tree appear.
                        spriteBatch.Draw(treeTexture, new Vector2(0, 0), Color.White);
                    }
                    break;
                #endregion
            }

            #region GarysDraw (again)
            //Draws Gary AGAIN (for the levels where parts are layered)
            if ((gary.Texture != null))
            {
                // This is the second half of the Gary split. It runs only for levels 13 to 15,
                // which are exactly the levels skipped by the first block. The draw call is the
                // same, so his size, rotation and centre origin stay consistent between the two
                // positions in the stack.
                if (currentLevel == 13 || currentLevel == 14 || currentLevel == 15)
                {
                    spriteBatch.Draw(gary.Texture, gary.Position, null, Color.White, (float)(garyRotationAngle + Math.PI / 2), new Vector2(gary.Texture.Width / 2, gary.Texture.Height / 2), 1, SpriteEffects.None, 0);
                }
            }
            #endregion

            #region KingTree
            // Levels 4, 5 and 6 are the only ones whose tree is drawn outside the switch. Placing
            // it here puts it above the cars and Gary, who is drawn before the switch on these
            // levels.
            if ((currentLevel > 3) && (currentLevel < 7))
            {
                if ((treeTexture != null))
                {
                    // The tree uses the same unrotated draw at the origin as the trees inside the
                    // switch cases.
                    spriteBatch.Draw(treeTexture, new Vector2(0, 0), Color.White);
                }
            }
            #endregion

            #region Acorn Draw
            // From here down, sprites are drawn on every level. The only check is whether each
            // object's Texture is null, so an acorn with a texture set appears above the cars,
            // Gary and the tree.
            if ((acorn.Texture != null))
            {
                spriteBatch.Draw(acorn.Texture, acorn.Position, Color.White);
            }
            #endregion

            #region Acorn2 Draw
            // The second acorn is drawn after the first. Where they overlap, acorn2 is on top.
            if ((acorn2.Texture != null))
            {
                spriteBatch.Draw(acorn2.Texture, acorn2.Position, Color.White);
            }
            #endregion

            #region Acorn3 Draw
            // Acorn 3 follows the same null-texture rule and is drawn in sequence after acorns 1
            // and 2.
            if ((acorn3.Texture != null))
            {
                spriteBatch.Draw(acorn3.Texture, acorn3.Position, Color.White);
            }
            #endregion

            #region Acorn4 Draw
            // Acorn 4 is the last acorn, so it covers the other three where they overlap.
            if ((acorn4.Texture != null))
            {
                spriteBatch.Draw(acorn4.Texture, acorn4.Position, Color.White);
            }
            #endregion

            #region RedPowerup Draw
            // The four powerups come after all acorns and are drawn unrotated at their top-left
            // Position. Red, blue, green and gold are drawn in that order, so gold is topmost.
            if ((redPowerup.Texture != null))
            {
                spriteBatch.Draw(redPowerup.Texture, redPowerup.Position, Color.White);
            }
            #endregion

            #region BluePowerup Draw
            // The blue powerup sits above the red one but below green and gold.
            if ((bluePowerup.Texture != null))
            {
                spriteBatch.Draw(bluePowerup.Texture, bluePowerup.Position, Color.White);
            }
            #endregion

            #region GreenPowerup Draw
            // The green powerup is drawn third of the four.
            if ((greenPowerup.Texture != null))
            {
                spriteBatch.Draw(greenPowerup.Texture, greenPowerup.Position, Color.White);
            }
            #endregion

            #region GoldPowerup Draw
            // The gold powerup is the last powerup drawn.
            if ((goldPowerup.Texture != null))
            {
                spriteBatch.Draw(goldPowerup.Texture, goldPowerup.Position, Color.White);
            }
            #endregion

            #region RedX1 Draw
            // The three red X markers come after the powerups, so they cover any powerup or acorn
            // they overlap.
            if ((redX1.Texture != null))
            {
                spriteBatch.Draw(redX1.Texture, redX1.Position, Color.White);
            }
            #endregion

            #region Redx2 Draw
            // Red X 2 follows the same rule as the other markers: it is drawn only while its
            // texture is not null.
            if ((redX2.Texture != null))
            {
                spriteBatch.Draw(redX2.Texture, redX2.Position, Color.White);
            }
            #endregion

            #region RedX3 Draw
            // Red X 3 is the last of the three markers.
            if ((redX3.Texture != null))
            {
                spriteBatch.Draw(redX3.Texture, redX3.Position, Color.White);
            }
            #endregion

            #region Dozer Draw
            // The dozer is drawn after every collectible and marker. It therefore passes over
            // acorns, powerups and red Xs.
            if ((dozer.Texture != null))
            {
                spriteBatch.Draw(dozer.Texture, dozer.Position, Color.White);
            }
            #endregion

            #region ScoreBubble Draw
            // The score bubble needs both a texture and a positive scoreBubbleTimer. This method
            // only reads the timer; a value of 0 or below hides the bubble even while its texture
            // is set.
            if ((scoreBubble.Texture != null))
            {
                if (scoreBubbleTimer > 0)
                {
                    spriteBatch.Draw(scoreBubble.Texture, scoreBubble.Position, Color.White);
                }
            }
            #endregion

            #region Pause Menu Draw
            // While gamePaused is true, a full overlay is drawn above all the gameplay sprites so
            // far.
            if (gamePaused == true)
            {
                // The pause image goes at the origin before the buttons, so the buttons sit above
                // it. Unlike most sprites here, pauseTexture is not checked for null before it is
                // drawn.
                spriteBatch.Draw(pauseTexture, new Vector2(0, 0), Color.White);

                // Retry, next level and quit are drawn in that order on top of the pause overlay.
                // Each is skipped on its own if its texture is null.
                if ((retryButton.Texture != null))
                {
                    spriteBatch.Draw(retryButton.Texture, retryButton.Position, Color.White);
                }
                if ((nextLevelButton.Texture != null))
                {
                    spriteBatch.Draw(nextLevelButton.Texture, nextLevelButton.Position, Color.White);
                }
                if ((quitButton.Texture != null))
                {
                    spriteBatch.Draw(quitButton.Texture, quitButton.Position, Color.White);
                }
            }
            #endregion

            #region Pause Button Draw
            //Draw the pause button all the time
            if ((pauseButton.Texture != null))
            {
                // The pause button is drawn after the pause overlay, so it stays visible above it
                // while the game is paused.
                spriteBatch.Draw(pauseButton.Texture, pauseButton.Position, Color.White);
            }
            #endregion

            #region Timer Draw
            // The timer shows two digit images whenever framesRemaining is above zero. The digit
            // values come from timeRemaining, so the two counters are read separately. This branch
            // also fixes where the score digits go for the rest of this call.
            if (framesRemaining > 0)
            {
                // Integer division gives the tens digit. For example, timeRemaining 27 gives 2,
                // and timeRemaining 7 gives 0.
                int tensDigit = timeRemaining / 10; //draws the FIRST digit of the timer
                // The asset name is built from the digit's value. Digit 2 loads "Images/2", the
                // same images the score uses. ContentManager caches loaded assets by name, so
                // repeating this load every frame returns the texture it already has.
                string digitAsset = "Images/" + tensDigit;
                // The colour passed to Draw tints the white digit art. While the tens digit is
                // above 0 the time is drawn light green. From 9 down it turns red; for example, 7
                // draws "0" and "7" in red.
                if (tensDigit > 0) { spriteBatch.Draw(game.Content.Load<Texture2D>(digitAsset), new Vector2(0, 290), Color.LightGreen); }
                else { spriteBatch.Draw(game.Content.Load<Texture2D>(digitAsset), new Vector2(0, 290), Color.Red); }
                // The remainder gives the ones digit. For example, 27 % 10 = 7, drawn 20 pixels to
                // the right of the tens digit at (20, 290).
                int onesDigit = timeRemaining % 10; //draws the SECOND digit of the timer
                digitAsset = "Images/" + onesDigit;
                // This checks tensDigit, not onesDigit, so both digits change colour together.
                if (tensDigit > 0) { spriteBatch.Draw(game.Content.Load<Texture2D>(digitAsset), new Vector2(20, 290), Color.LightGreen); }
                else { spriteBatch.Draw(game.Content.Load<Texture2D>(digitAsset), new Vector2(20, 290), Color.Red); }


                //Set the positions for the score counter (since the timer is displaying)
                scoreOnesPosition = new Vector2(460, 290);
                // While the timer runs, the score sits in the row at y = 290, to the right of it.
                // Each digit is 20 pixels apart, from hundred-thousands at x = 360 to ones at x =
                // 460. These positions are stored in fields, and the score drawing at the end of
                // this method reads them.
                scoreTensPosition = new Vector2(440, 290);
                scoreHundredsPosition = new Vector2(420, 290);
                scoreThousandsPosition = new Vector2(400, 290);
                scoreTenThousandsPosition = new Vector2(380, 290);
                scoreHundredThousandsPosition = new Vector2(360, 290);
            }
            else //When the timer stops, draw a red zero in place of the timer
            {
                // Once framesRemaining is 0 or below, only a red "0" is drawn, in the ones slot at
                // (20, 290).
                spriteBatch.Draw(game.Content.Load<Texture2D>("Images/0"), new Vector2(20, 290), Color.Red);


                //Change the positions of the score to be in a more desired location
                scoreHundredsPosition = new Vector2(screenWidth / 2 - 9, (screenHeight / 2) + 13);
                // The score moves to the middle of the screen and is laid out from the hundreds
                // digit outward. For example, with a screen width of 400 and height of 300,
                // hundreds is at (191, 163), tens at 211 and ones at 231, all at that same y.
                scoreTensPosition = new Vector2(scoreHundredsPosition.X + 20, scoreHundredsPosition.Y);
                scoreOnesPosition = new Vector2(scoreTensPosition.X + 20, scoreTensPosition.Y);

                // The higher digits go left in 20-pixel steps, all at the hundreds row's y. In the
                // same example, thousands is at 171, ten-thousands at 151 and hundred-thousands at
                // 131.
                scoreThousandsPosition = new Vector2((scoreHundredsPosition.X - 20), scoreHundredsPosition.Y);
                scoreTenThousandsPosition = new Vector2(scoreThousandsPosition.X - 20, scoreHundredsPosition.Y);
                scoreHundredThousandsPosition = new Vector2(scoreTenThousandsPosition.X - 20, scoreHundredsPosition.Y);
            }
            #endregion

            #region Draws Behind Retry, NextLevel, and Quit Buttons
            // At the end of a round, backgroundTexture is drawn again at the origin, tinted black.
            // A Color.Black tint turns every pixel black, so this covers everything drawn so far
            // within the texture's area, leaving only the buttons, stars and score that follow.
            if (framesRemaining <= 0)
            {
                //Draws a background behind the buttons
                spriteBatch.Draw(backgroundTexture, new Vector2(0, 0), Color.Black);
                // The end-of-round buttons are drawn above the black cover, in the same order as
                // on the pause menu: retry, next level, quit.
                if ((retryButton.Texture != null))
                {
                    spriteBatch.Draw(retryButton.Texture, retryButton.Position, Color.White);
                }
                if ((nextLevelButton.Texture != null))
                {
                    spriteBatch.Draw(nextLevelButton.Texture, nextLevelButton.Position, Color.White);
                }
                if ((quitButton.Texture != null))
                {
                    spriteBatch.Draw(quitButton.Texture, quitButton.Position, Color.White);
                }
            }
            #endregion

            #region Star Award Draw
            // The award stars are also drawn only once framesRemaining is 0 or below. Each star
            // appears only if its texture is set, so the number of stars shown depends on which
            // awardStar textures are assigned.
            if (framesRemaining <= 0)
            {
                if ((awardStar1.Texture != null))
                {
                    spriteBatch.Draw(awardStar1.Texture, awardStar1.Position, Color.White);
                }
                if ((awardStar2.Texture != null))
                {
                    spriteBatch.Draw(awardStar2.Texture, awardStar2.Position, Color.White);

                }
                if ((awardStar3.Texture != null))
                {
                    spriteBatch.Draw(awardStar3.Texture, awardStar3.Position, Color.White);
                }
            }
            #endregion

            #region ScoreText Draw
            //This portion draws the numbers on the screen that represent the score
            spriteBatch.Draw(game.Content.Load<Texture2D>("Images/0"), scoreOnesPosition, Color.White);

            spriteBatch.Draw(game.Content.Load<Texture2D>("Images/0"), scoreTensPosition, Color.White);

            // The hundreds digit is isolated by removing everything above it, then dividing. For
            // example, score 12345 gives 12345 % 1000 = 345, and 345 / 100 = 3, which draws
            // "Images/3" at scoreHundredsPosition. The positions used here are the ones set
            // earlier in this same call.
            switch (score % 1000 / 100)
            {
                case 0:
                    spriteBatch.Draw(game.Content.Load<Texture2D>("Images/0"), scoreHundredsPosition, Color.White);
                    break;
                case 1:
                    spriteBatch.Draw(game.Content.Load<Texture2D>("Images/1"), scoreHundredsPosition, Color.White);
                    break;
                case 2:
                    spriteBatch.Draw(game.Content.Load<Texture2D>("Images/2"), scoreHundredsPosition, Color.White);
                    break;
                case 3:
                    spriteBatch.Draw(game.Content.Load<Texture2D>("Images/3"), scoreHundredsPosition, Color.White);
                    break;
                case 4:
                    spriteBatch.Draw(game.Content.Load<Texture2D>("Images/4"), scoreHundredsPosition, Color.White);
                    break;
                case 5:
                    spriteBatch.Draw(game.Content.Load<Texture2D>("Images/5"), scoreHundredsPosition, Color.White);
                    break;
                case 6:
                    spriteBatch.Draw(game.Content.Load<Texture2D>("Images/6"), scoreHundredsPosition, Color.White);
                    break;
                case 7:
                    spriteBatch.Draw(game.Content.Load<Texture2D>("Images/7"), scoreHundredsPosition, Color.White);
                    break;
                case 8:
                    spriteBatch.Draw(game.Content.Load<Texture2D>("Images/8"), scoreHundredsPosition, Color.White);
                    break;
                case 9:
                    spriteBatch.Draw(game.Content.Load<Texture2D>("Images/9"), scoreHundredsPosition, Color.White);
                    break;
                // The default case is reached only when the remainder is negative, which happens
                // with a negative score. A "0" is then drawn in the hundreds slot.
                default:
                    spriteBatch.Draw(game.Content.Load<Texture2D>("Images/0"), scoreHundredsPosition, Color.White);
                    break;
            }
            // The thousands digit uses the same method. For example, 12345 % 10000 = 2345, and
            // 2345 / 1000 = 2. This switch has no default, so a negative score draws nothing in
            // this slot.
            switch (score % 10000 / 1000)
            {
                case 0:
                    spriteBatch.Draw(game.Content.Load<Texture2D>("Images/0"), scoreThousandsPosition, Color.White);
                    break;
                case 1:
                    spriteBatch.Draw(game.Content.Load<Texture2D>("Images/1"), scoreThousandsPosition, Color.White);
                    break;
                case 2:
                    spriteBatch.Draw(game.Content.Load<Texture2D>("Images/2"), scoreThousandsPosition, Color.White);
                    break;
                case 3:
                    spriteBatch.Draw(game.Content.Load<Texture2D>("Images/3"), scoreThousandsPosition, Color.White);
                    break;
                case 4:
                    spriteBatch.Draw(game.Content.Load<Texture2D>("Images/4"), scoreThousandsPosition, Color.White);
                    break;
                case 5:
                    spriteBatch.Draw(game.Content.Load<Texture2D>("Images/5"), scoreThousandsPosition, Color.White);
                    break;
                case 6:
                    spriteBatch.Draw(game.Content.Load<Texture2D>("Images/6"), scoreThousandsPosition, Color.White);
                    break;
                case 7:
                    spriteBatch.Draw(game.Content.Load<Texture2D>("Images/7"), scoreThousandsPosition, Color.White);
                    break;
                case 8:
                    spriteBatch.Draw(game.Content.Load<Texture2D>("Images/8"), scoreThousandsPosition, Color.White);
                    break;
                case 9:
                    spriteBatch.Draw(game.Content.Load<Texture2D>("Images/9"), scoreThousandsPosition, Color.White);
                    break;
            }
            // For the ten-thousands digit, 12345 % 100000 = 12345, and 12345 / 10000 = 1, which
            // draws "Images/1". A leading zero is still drawn here; for example, score 345 shows
            // "0" in this slot.
            switch (score % 100000 / 10000)
            {
                case 0:
                    spriteBatch.Draw(game.Content.Load<Texture2D>("Images/0"), scoreTenThousandsPosition, Color.White);
                    break;
                case 1:
                    spriteBatch.Draw(game.Content.Load<Texture2D>("Images/1"), scoreTenThousandsPosition, Color.White);
                    break;
                case 2:
                    spriteBatch.Draw(game.Content.Load<Texture2D>("Images/2"), scoreTenThousandsPosition, Color.White);
                    break;
                case 3:
                    spriteBatch.Draw(game.Content.Load<Texture2D>("Images/3"), scoreTenThousandsPosition, Color.White);
                    break;
                case 4:
                    spriteBatch.Draw(game.Content.Load<Texture2D>("Images/4"), scoreTenThousandsPosition, Color.White);
                    break;
                case 5:
                    spriteBatch.Draw(game.Content.Load<Texture2D>("Images/5"), scoreTenThousandsPosition, Color.White);
                    break;
                case 6:
                    spriteBatch.Draw(game.Content.Load<Texture2D>("Images/6"), scoreTenThousandsPosition, Color.White);
                    break;
                case 7:
                    spriteBatch.Draw(game.Content.Load<Texture2D>("Images/7"), scoreTenThousandsPosition, Color.White);
                    break;
                case 8:
                    spriteBatch.Draw(game.Content.Load<Texture2D>("Images/8"), scoreTenThousandsPosition, Color.White);
                    break;
                case 9:
                    spriteBatch.Draw(game.Content.Load<Texture2D>("Images/9"), scoreTenThousandsPosition, Color.White);
                    break;
            }
            // The top digit is not reduced by a modulo. A score of 345678 gives 3, but a score of
            // 1000000 or more gives 10 or more, which matches no case, so nothing is drawn in this
            // slot.
            switch (score / 100000)
            {
                // A zero in the hundred-thousands place is left blank, unlike the lower slots,
                // which draw their leading zeros.
                case 0: break;
                case 1:
                    spriteBatch.Draw(game.Content.Load<Texture2D>("Images/1"), scoreHundredThousandsPosition, Color.White);
                    break;
                case 2:
                    spriteBatch.Draw(game.Content.Load<Texture2D>("Images/2"), scoreHundredThousandsPosition, Color.White);
                    break;
                case 3:
                    spriteBatch.Draw(game.Content.Load<Texture2D>("Images/3"), scoreHundredThousandsPosition, Color.White);
                    break;
                case 4:
                    spriteBatch.Draw(game.Content.Load<Texture2D>("Images/4"), scoreHundredThousandsPosition, Color.White);
                    break;
                case 5:
                    spriteBatch.Draw(game.Content.Load<Texture2D>("Images/5"), scoreHundredThousandsPosition, Color.White);
                    break;
                case 6:
                    spriteBatch.Draw(game.Content.Load<Texture2D>("Images/6"), scoreHundredThousandsPosition, Color.White);
                    break;
                case 7:
                    spriteBatch.Draw(game.Content.Load<Texture2D>("Images/7"), scoreHundredThousandsPosition, Color.White);
                    break;
                case 8:
                    spriteBatch.Draw(game.Content.Load<Texture2D>("Images/8"), scoreHundredThousandsPosition, Color.White);
                    break;
                case 9:
                    spriteBatch.Draw(game.Content.Load<Texture2D>("Images/9"), scoreHundredThousandsPosition, Color.White);
                    break;
            }
            #endregion


        }   //end main Draw method
    }   //end GameScreen Class
}   //end Crashland namespace
