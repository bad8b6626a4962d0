using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace PinBall
{
    public class PBObjectCircle : PBObject
    {
        SpriteBatch spriteBatch;
        string[] textureName;
        Texture2D[] texture;
        int numTextures;
        /// <summary>
        /// Set to the last texture on a touching hit, then lowered by one per later Hit call until
        /// it reaches 0.
        /// </summary>
        int whichTexture;
        Vector2 center;
        /// <summary>
        /// Drawing uses this, not center, which only drives collision.
        /// </summary>
        Vector2 spritePosition;
        float radius;

        public PBObjectCircle(Game game, float R, Vector2 C, float B, Vector2 P, string[] T)
            : base(game)
        {
            radius = R;
            center = C;
            bounceFactor = B;
            spritePosition = P;
            textureName = T;
        }

        public override void Initialize()
        {
            spriteBatch = new SpriteBatch(pbGame.GraphicsDevice);
            numTextures = textureName.Count();
            texture = new Texture2D[numTextures];

            // Texture order matters: entry 0 is the sprite shown when no hit is active.
            for (int i = 0; i < numTextures; i++)
                texture[i] = pbGame.Content.Load<Texture2D>(textureName[i]);
            whichTexture = 0;
            base.Initialize();
        }

        public override void Update(GameTime gameTime)
        {
            // nothing to do, all updates are due to Hit on collision with ball
            base.Update(gameTime);
        }

        /// <summary>
        /// Returns the squared gap from the ball's center to the circle's edge, or Single.MaxValue
        /// when the ball is moving away.
        /// </summary>
        public override float Hit(PinBall PB)
        {
            whichTexture = whichTexture > 0 ? whichTexture - 1 : 0;

            Vector2 deltaCenter = PB.center - center;
            // Radius 10 and a ball center 15 away give distance 5 and distanceSq 25; overlap makes
            // distance negative, which squaring hides.
            float distance = deltaCenter.Length() - radius;
            deltaCenter.Normalize();

            // A positive dot product means the speed points away from the circle.
            if (Vector2.Dot(deltaCenter, PB.speed) > 0)
                return Single.MaxValue;

            // Unit vector from the circle's center toward the ball.
            hitNormal = deltaCenter;

            float distanceSq = distance * distance;

            // With radiusSq 36 (ball radius 6), distanceSq 25 counts as touching.
            if (distanceSq < PB.radiusSq) whichTexture = numTextures - 1;

            return distanceSq;
        }

        public override void Draw(GameTime gameTime)
        {
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
            spriteBatch.Draw(texture[whichTexture], spritePosition, Color.White);
            spriteBatch.End();
        }
    }
}
