using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

namespace Crashland
{
    public partial class GameScreen
    {
        // Where StartLevel put each car and Gary: a car that leaves the screen, or that the dozer
        // clears, starts again from there, and a hit sends Gary back to his.
        Vector2[] carStartPositions;
        float[] carStartAngles;
        Vector2 garyStartPosition;
        Rectangle[] carBoxes = new Rectangle[6];

        int carSpeed = 2;
        int dozerSpeed = 3;
        // For a second after a hit cars pass over Gary, so the car still on his start spot does
        // not hit him again.
        int garyRecoveryFrames;

        /// <summary>
        /// Called by StartLevel once it has placed the cars and Gary.
        /// </summary>
        void RememberStartPlaces()
        {
            Sprite[] placed = { car1, car2, car3, car4, car5, car6 };
            carStartPositions = Array.ConvertAll(placed, car => car == null ? Vector2.Zero : car.Position);
            carStartAngles = new[] { car1RotationAngle, car2RotationAngle, car3RotationAngle, car4RotationAngle, car5RotationAngle, car6RotationAngle };
            garyStartPosition = gary.Position;
        }

        /// <summary>
        /// One frame of the round: touches, then (unless paused or over) the clock, Gary, the
        /// acorns, the cars, crashes, hits and the dozer.
        /// </summary>
        public void Update(GameTime gameTime)
        {
            Vector2? steerTo = null;
            touchCollection = TouchPanel.GetState();
            foreach (TouchLocation tl in touchCollection)
            {
                Vector2 touchPos = Vector2.Transform(tl.Position - game.InputTranslate, game.InputScale);
                Point p = new Point((int)touchPos.X, (int)touchPos.Y);

                if (pauseButton.BoundingBox.Contains(p))
                {
                    if (tl.State == TouchLocationState.Released && framesRemaining > 0)
                    {
                        gamePaused = !gamePaused;
                    }
                }
                else if (gamePaused || framesRemaining <= 0)
                {
                    // The buttons act when the finger lifts, so it does not act again on the
                    // screen they open.
                    if (tl.State == TouchLocationState.Released)
                    {
                        if (retryButton.BoundingBox.Contains(p))
                        {
                            game.GameScreen(currentLevel);
                            return;
                        }
                        if (nextLevelButton.BoundingBox.Contains(p))
                        {
                            if (currentLevel < 18)
                            {
                                game.GameScreen(currentLevel + 1);
                            }
                            else
                            {
                                game.LevelSelectScreen(6);
                            }
                            return;
                        }
                        if (quitButton.BoundingBox.Contains(p))
                        {
                            // Three levels a page: levels 1 to 3 are on page 1.
                            game.LevelSelectScreen((currentLevel + 2) / 3);
                            return;
                        }
                    }
                }
                else if (tl.State != TouchLocationState.Released)
                {
                    steerTo = touchPos;
                }
            }

            if (framesRemaining <= 0)
            {
                AwardStars();
                return;
            }
            if (gamePaused)
            {
                return;
            }

            framesRemaining--;
            timeRemaining = (framesRemaining + 59) / 60;
            if (framesRemaining == 0)
            {
                EndRound();
                return;
            }

            if (steerTo.HasValue)
            {
                MoveGary(steerTo.Value);
            }

            Rectangle garyBox = new Rectangle((int)gary.Position.X - gary.Texture.Width / 2, (int)gary.Position.Y - gary.Texture.Height / 2, gary.Texture.Width, gary.Texture.Height);
            foreach (Sprite a in new[] { acorn, acorn2, acorn3, acorn4 })
            {
                a.Position += new Vector2(0, acornSpeed);
                bool caught = a.BoundingBox.Intersects(garyBox);
                if (caught)
                {
                    score += acornScoreAmount;
                    settingAcornsCollectedThisTime++;
                    acornSoundEffect.Play();
                    scoreBubble.Position = a.Position;
                    scoreBubbleTimer = 30;
                }
                // Caught or fallen past the bottom: back above the top, as StartLevel puts them.
                if (caught || a.Position.Y > screenHeight)
                {
                    a.Position = new Vector2(random.Next(360) + 40, -(random.Next(150) + 100));
                }
            }
            if (scoreBubbleTimer > 0)
            {
                scoreBubbleTimer--;
            }

            MoveCar(car1, 0, ref car1RotationAngle, ref car1Swerving, ref car1SwerveDirection, ref car1Crashed, car1turningbehavior);
            MoveCar(car2, 1, ref car2RotationAngle, ref car2Swerving, ref car2SwerveDirection, ref car2Crashed, car2turningbehavior);
            MoveCar(car3, 2, ref car3RotationAngle, ref car3Swerving, ref car3SwerveDirection, ref car3Crashed, car3turningbehavior);
            MoveCar(car4, 3, ref car4RotationAngle, ref car4Swerving, ref car4SwerveDirection, ref car4Crashed, car4turningbehavior);
            MoveCar(car5, 4, ref car5RotationAngle, ref car5Swerving, ref car5SwerveDirection, ref car5Crashed, true);
            MoveCar(car6, 5, ref car6RotationAngle, ref car6Swerving, ref car6SwerveDirection, ref car6Crashed, true);

            // Two running cars that touch are both crashed; each such pair is one explosion.
            Sprite[] cars = { car1, car2, car3, car4, car5, car6 };
            bool[] crashed = { car1Crashed, car2Crashed, car3Crashed, car4Crashed, car5Crashed, car6Crashed };
            for (int i = 0; i < cars.Length; i++)
            {
                for (int j = i + 1; j < cars.Length; j++)
                {
                    if (cars[i] != null && cars[j] != null && !crashed[i] && !crashed[j] && carBoxes[i].Intersects(carBoxes[j]))
                    {
                        crashed[i] = true;
                        crashed[j] = true;
                        numberExplosion++;
                        crashSoundEffect.Play();
                        screenShakingCounter = 20;
                    }
                }
            }
            car1Crashed = crashed[0];
            car2Crashed = crashed[1];
            car3Crashed = crashed[2];
            car4Crashed = crashed[3];
            car5Crashed = crashed[4];
            car6Crashed = crashed[5];

            if (garyRecoveryFrames > 0)
            {
                garyRecoveryFrames--;
            }
            else
            {
                for (int i = 0; i < cars.Length; i++)
                {
                    if (cars[i] != null && !crashed[i] && carBoxes[i].Intersects(garyBox))
                    {
                        HitGary();
                        break;
                    }
                }
            }

            if (screenShakingCounter > 0)
            {
                screenShakingCounter--;
                backgroundPosition = screenShakingCounter > 0 ? new Vector2(random.Next(-3, 4), random.Next(-3, 4)) : new Vector2(0, 0);
            }

            // The dozer drives to the first crashed car; with none left it drives back off the
            // right edge and parks there.
            int wreck = Array.IndexOf(crashed, true);
            if (wreck >= 0)
            {
                if (dozer.Position.X >= 500)
                {
                    dozerSoundEffect.Play();
                }
                Vector2 toWreck = carBoxes[wreck].Center.ToVector2() - dozer.BoundingBox.Center.ToVector2();
                dozer.Position += toWreck.Length() > dozerSpeed ? Vector2.Normalize(toWreck) * dozerSpeed : toWreck;
                AnimateDozer();
            }
            else if (dozer.Position.X < 500)
            {
                dozer.Position = dozer.Position.X + dozerSpeed >= 500 ? new Vector2(500, 0) : dozer.Position + new Vector2(dozerSpeed, 0);
                AnimateDozer();
            }
        }

        /// <summary>
        /// Walks Gary (Position is his centre) toward the touch, facing it and stepping through
        /// his three frames, and keeps him on the screen.
        /// </summary>
        void MoveGary(Vector2 target)
        {
            Vector2 toTarget = target - gary.Position;
            if (toTarget.Length() < garySpeed)
            {
                return;
            }
            direction = Vector2.Normalize(toTarget);
            garyRotationAngle = (float)Math.Atan2(direction.Y, direction.X);
            Vector2 half = new Vector2(gary.Texture.Width / 2, gary.Texture.Height / 2);
            gary.Position = Vector2.Clamp(gary.Position + direction * garySpeed, half, new Vector2(screenWidth, screenHeight) - half);

            garyFrameCounter++;
            if (garyFrameCounter % 8 == 0)
            {
                garyFrame = garyFrame % 3 + 1;
                garyFrameString = garyFrame == 1 ? animframe1 : garyFrame == 2 ? animframe2 : animframe3;
                gary.Texture = game.Content.Load<Texture2D>(garyFrameString);
            }
        }

        /// <summary>
        /// Drives one car a frame and leaves its hit box in carBoxes. Cars drawn turned (levels 9
        /// to 18, and car1 on levels 7 and 8) drive along their heading, which points up at
        /// angle 0, and go round a loop, unless turningBehavior is false on levels 13 to 15. The
        /// others drive straight the way their art's name points. A crashed car stands still.
        /// </summary>
        void MoveCar(Sprite car, int index, ref float angle, ref bool swerving, ref bool swerveDirection, ref bool crashed, bool turningBehavior)
        {
            if (car == null)
            {
                return;
            }
            bool turned = currentLevel >= 9 || (currentLevel >= 7 && index == 0);
            Vector2 heading = turned ? new Vector2((float)Math.Sin(angle), -(float)Math.Cos(angle)) : ArtDirection(car.Texture.Name);
            Vector2 middle = new Vector2(screenWidth / 2, screenHeight / 2);

            if (!crashed)
            {
                // Gary just ahead in its path makes it swerve, one way or the other at random.
                Vector2 toGary = gary.Position - (turned ? car.Position : car.BoundingBox.Center.ToVector2());
                float ahead = Vector2.Dot(toGary, heading);
                float aside = heading.X * toGary.Y - heading.Y * toGary.X;
                if (!swerving && ahead > 0 && ahead < 80 && Math.Abs(aside) < 30)
                {
                    swerving = true;
                    swerveDirection = random.Next(2) == 0;
                }
                // true means counter clock wise, which on the screen (y down) lowers the angle
                float swerveSign = swerveDirection ? -1 : 1;

                car.Position += heading * carSpeed;
                if (!turned && swerving)
                {
                    car.Position += new Vector2(-heading.Y, heading.X) * swerveSign;
                }
                else if (swerving)
                {
                    angle += swerveSign * carSpeed / 30f;
                }
                else if (turned && (turningBehavior || currentLevel < 13 || currentLevel > 15))
                {
                    // The loop runs through the start place along the start heading, round the
                    // point square to that heading nearest the middle of the screen, 50 to 160
                    // pixels off: the cars of a ring or spiral go round its middle in lanes, those
                    // of a figure 8 round its two halves. The cloverleaf's loops (levels 13 to 15)
                    // bend away from the middle instead, into its four leaves.
                    Vector2 startHeading = new Vector2((float)Math.Sin(carStartAngles[index]), -(float)Math.Cos(carStartAngles[index]));
                    Vector2 toMiddle = middle - carStartPositions[index];
                    float side = startHeading.X * toMiddle.Y - startHeading.Y * toMiddle.X;
                    bool clockwise = (side >= 0) != (currentLevel >= 13 && currentLevel <= 15);
                    angle += (clockwise ? 1 : -1) * carSpeed / MathHelper.Clamp(Math.Abs(side), 30, 160);
                }
            }

            // Off the screen and heading away from it, or a wreck that the dozer has reached:
            // back to where StartLevel put it, running.
            Rectangle box = CarBox(car, angle, turned);
            if ((!box.Intersects(new Rectangle(0, 0, screenWidth, screenHeight)) && Vector2.Dot(heading, middle - box.Center.ToVector2()) < 0)
                || (crashed && dozer.BoundingBox.Intersects(box)))
            {
                car.Position = carStartPositions[index];
                angle = carStartAngles[index];
                crashed = false;
                swerving = false;
            }
            carBoxes[index] = CarBox(car, angle, turned);
        }

        /// <summary>
        /// A car's hit box. Draw turns a turned car's art by angle - pi/2 about its centre, which
        /// is its Position; this is the box around the turned art.
        /// </summary>
        static Rectangle CarBox(Sprite car, float angle, bool turned)
        {
            if (!turned)
            {
                return car.BoundingBox;
            }
            float sin = Math.Abs((float)Math.Sin(angle - MathHelper.PiOver2));
            float cos = Math.Abs((float)Math.Cos(angle - MathHelper.PiOver2));
            int width = (int)(car.Texture.Width * cos + car.Texture.Height * sin);
            int height = (int)(car.Texture.Width * sin + car.Texture.Height * cos);
            return new Rectangle((int)car.Position.X - width / 2, (int)car.Position.Y - height / 2, width, height);
        }

        /// <summary>
        /// The way an unturned car's art points, from its name: R right, L left, LU left and up,
        /// UR up and right (the crossroads run two across to one up), and "12" straight up.
        /// </summary>
        static Vector2 ArtDirection(string artName)
        {
            if (artName.Contains("-LU"))
            {
                return Vector2.Normalize(new Vector2(-2, -1));
            }
            if (artName.Contains("-UR"))
            {
                return Vector2.Normalize(new Vector2(2, -1));
            }
            if (artName.Contains("-R"))
            {
                return new Vector2(1, 0);
            }
            if (artName.Contains("-L"))
            {
                return new Vector2(-1, 0);
            }
            return new Vector2(0, -1);
        }

        void AnimateDozer()
        {
            dozerFrameCounter++;
            if (dozerFrameCounter % 8 == 0)
            {
                dozerFrame = dozerFrame % 3 + 1;
                dozerFrameString = "Images/dozer-isometric-anim" + dozerFrame;
                dozer.Texture = game.Content.Load<Texture2D>(dozerFrameString);
            }
        }

        /// <summary>
        /// A running car hit Gary: the next red X shows and he goes back to his start; the third
        /// ends the round.
        /// </summary>
        void HitGary()
        {
            dieSoundEffect.Play();
            totalRedXs++;
            Sprite redX = totalRedXs == 1 ? redX1 : totalRedXs == 2 ? redX2 : redX3;
            redX.Position = new Vector2(5 + (totalRedXs - 1) * 35, 5);
            gary.Position = garyStartPosition;
            garyRecoveryFrames = 60;
            if (totalRedXs >= 3)
            {
                EndRound();
            }
        }

        /// <summary>
        /// Ends the round once: a star for each 2500 points, up to three, and the result saved.
        /// </summary>
        void EndRound()
        {
            framesRemaining = 0;
            timeRemaining = 0;
            settingStarRanking = Math.Min(score / 2500, 3);
            awardStar1.Position = new Vector2(156, 100);
            awardStar2.Position = new Vector2(216, 100);
            awardStar3.Position = new Vector2(276, 100);
            SaveAchievements();
        }

        /// <summary>
        /// After the round, turns each earned star gold with its sound, half a second apart.
        /// </summary>
        void AwardStars()
        {
            starAllotmentCounter++;
            if (starAllotmentCounter == 30 && settingStarRanking >= 1)
            {
                awardStar1.Texture = game.Content.Load<Texture2D>("Images/gold star");
                star1AwardSound.Play();
            }
            else if (starAllotmentCounter == 60 && settingStarRanking >= 2)
            {
                awardStar2.Texture = game.Content.Load<Texture2D>("Images/gold star");
                star2AwardSound.Play();
            }
            else if (starAllotmentCounter == 90 && settingStarRanking >= 3)
            {
                awardStar3.Texture = game.Content.Load<Texture2D>("Images/gold star");
                star3AwardSound.Play();
            }
        }
    }
}
