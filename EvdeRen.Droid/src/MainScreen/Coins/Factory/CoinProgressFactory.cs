/*
 * Picks the coin progress view for a category type: Goal categories get the radial view, and every
 * other type, including unlisted ones, gets the matrix view.
 */
using Android.Content;
using MainScreen.Coins.Progress;
using Evderen.Services.CommonLogic.Enums;

namespace MainScreen.Coins.Factory
{
    public class CoinProgressFactory : ICoinProgressFactory
    {
        public CoinProgressFactory()
        {
        }

        public ICoinProgressView Create(Context context, CategoryType type)
        {
            switch (type)
            {
                case CategoryType.Goal:
                    return new RadialProgressView(context);
                default:
                    return new MatrixProgressView(context);
            }
        }
    }
}
