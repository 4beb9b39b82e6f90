/*
 * Creates a coin progress view for a Context and a category type.
 */
using Android.Content;
using Evderen.Services.CommonLogic.Enums;
using MainScreen.Coins.Progress;

namespace MainScreen.Coins.Factory
{
    public interface ICoinProgressFactory
    {
        ICoinProgressView Create(Context context, CategoryType type);
    }
}
