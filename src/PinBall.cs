/*
 * Moves the ball once per update and bounces it off the closest table object. Each PBObject
 * component's Hit returns a squared distance and leaves its hitNormal set. If the smallest
 * distance is inside the ball's squared radius, the velocity is reflected off that object's normal
 * before the center advances.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;

namespace PinBall
{
    public class PinBall : GameComponent
    {
        public Vector2 center;
        public Vector2 speed;
        public float radiusSq;

        public PinBall(Game game, float R, Vector2 C, Vector2 S)
            : base(game)
        {
            radiusSq = R * R;
            center = C;
            speed = S;
        }

        public override void Update(GameTime gameTime)
        {
            PBObject nearest = null;
            float nearestSq = Single.MaxValue;

            foreach (PBObject obj in Game.Components.OfType<PBObject>())
            {
                float distanceSq = obj.Hit(this);
                if (distanceSq < nearestSq)
                {
                    nearest = obj;
                    nearestSq = distanceSq;
                }
            }

            // A hit implies nearestSq is below Single.MaxValue, so nearest is not null. Example:
            // speed (2,-4), normal (0,1), bounceFactor 1.5 gives dot -4, then 2.5·-4 = -10, so
            // speed becomes (2,6).
            if (nearestSq < radiusSq)
                speed -= (1 + nearest.bounceFactor) * Vector2.Dot(speed, nearest.hitNormal) * nearest.hitNormal;

            center += speed * (float)gameTime.ElapsedGameTime.TotalSeconds;
            base.Update(gameTime);
        }
    }
}
