/*
 * Builds a table of two bumpers sharing one texture-name pair and a ball of radius 8 moving right
 * at 150 units per second, then runs the game.
 */
using Microsoft.Xna.Framework;

namespace PinBall
{
    static class Program
    {
        static void Main()
        {
            using (Game game = new Game())
            {
                // The manager registers itself with the game, so it needs no variable.
                new GraphicsDeviceManager(game);
                game.Content.RootDirectory = "Content";
                string[] images = { "bumper", "bumperLit" };
                game.Components.Add(new PBObjectCircle(game, 20, new Vector2(300, 240), 1, new Vector2(280, 220), images));
                game.Components.Add(new PBObjectCircle(game, 20, new Vector2(500, 240), 1, new Vector2(480, 220), images));
                game.Components.Add(new PinBall(game, 8, new Vector2(100, 250), new Vector2(150, 0)));
                game.Run();
            }
        }
    }
}
