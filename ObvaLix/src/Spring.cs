using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// A damped spring that pulls a point toward a target, one step per call (60 steps a second).
    /// </summary>
    public class Spring
    {
        readonly double mK;
        readonly double mFriction;
        double mX;
        double mY;
        double mVelocityX;
        double mVelocityY;

        public Spring(double K, double friction, double X = 0, double Y = 0)
        {
            mK = K;
            mFriction = friction;
            mX = X;
            mY = Y;
        }

        /// <summary>
        /// Moves one step toward (targetX, targetY) and returns the new position.
        /// </summary>
        public Point Move(double targetX, double targetY)
        {
            mVelocityX = (mVelocityX + (targetX - mX) * mK) * mFriction;
            mVelocityY = (mVelocityY + (targetY - mY) * mK) * mFriction;
            mX += mVelocityX;
            mY += mVelocityY;
            return new Point(mX, mY);
        }
    }
}
