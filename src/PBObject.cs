using Microsoft.Xna.Framework;

namespace PinBall
{
    public abstract class PBObject : DrawableGameComponent
    {
        protected Game pbGame;
        public float bounceFactor;
        public Vector2 hitNormal;

        public PBObject(Game game)
            : base(game)
        {
            pbGame = game;
        }

        // Squared distance to the ball, Single.MaxValue where it can't hit.
        public abstract float Hit(PinBall PB);
    }
}
