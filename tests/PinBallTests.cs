/*
 * Checks the circle bumper's distance, normal and bounce step, and that the bumper draws lit after
 * a close contact and dimmer after a distant one.
 */
using System;
using Microsoft.Xna.Framework;
using Xunit;

namespace PinBall
{
    public class PinBallTests
    {
        string[] images = { "bumper", "bumperLit" };

        [Fact]
        public void BallBouncesOffNearestBumper()
        {
            using (Game game = new Game())
            {
                PBObjectCircle bumper = new PBObjectCircle(game, 4, Vector2.Zero, 1.5f, Vector2.Zero, images);
                PinBall ball = new PinBall(game, 7, new Vector2(0, 10), new Vector2(2, -4));
                game.Components.Add(bumper);
                // A far bumper makes Update choose between several objects.
                game.Components.Add(new PBObjectCircle(game, 4, new Vector2(0, -1000), 1, Vector2.Zero, images));
                game.Components.Add(ball);
                // Distance from (0,10) to a radius-4 bumper's edge is 6, squared 36.
                Assert.Equal(36, bumper.Hit(ball));
                Assert.Equal(Vector2.UnitY, bumper.hitNormal);

                // A half-second step gives speed (2,6), and center (0,10)+(1,3) gives (1,13).
                ball.Update(new GameTime(TimeSpan.Zero, TimeSpan.FromSeconds(0.5)));
                Assert.Equal(new Vector2(2, 6), ball.speed);
                Assert.Equal(new Vector2(1, 13), ball.center);

                // This ball gets Single.MaxValue, and hitNormal keeps its previous value.
                Assert.Equal(Single.MaxValue, bumper.Hit(new PinBall(game, 7, new Vector2(10, 0), Vector2.UnitX)));
                Assert.Equal(Vector2.UnitY, bumper.hitNormal);
            }
        }

        [Fact]
        public void BumperLightsOnContactAndFades()
        {
            using (Game game = new Game())
            {
                new GraphicsDeviceManager(game);
                game.Content.RootDirectory = "Content";
                PBObjectCircle bumper = new PBObjectCircle(game, 4, Vector2.Zero, 1, Vector2.Zero, images);
                game.Components.Add(bumper);
                // One frame is run first so the graphics device exists before Draw.
                game.RunOneFrame();
                Color[] pixels = new Color[1];
                foreach (int y in new[] { 10, 100 })
                {
                    bumper.Hit(new PinBall(game, 7, new Vector2(0, y), -Vector2.UnitY));
                    bumper.Draw(null);
                    game.GraphicsDevice.GetBackBufferData(new Rectangle(0, 0, 1, 1), pixels, 0, 1);
                    // A contact at y 10 leaves the top-left pixel white, and one at y 100 leaves
                    // it gray.
                    Assert.Equal(y == 10 ? Color.White : Color.Gray, pixels[0]);
                }
            }
        }
    }
}
