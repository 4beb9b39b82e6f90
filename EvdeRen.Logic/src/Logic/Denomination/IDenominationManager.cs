/*
 * Converts byr amounts to byn when needed and reports whether a conversion is in progress.
 */
namespace Logic.Denomination
{
    public interface IDenominationManager
    {
        bool ConvertationInProgress { get; }

        void ConvertByrToBynIfNeeded();
    }
}
