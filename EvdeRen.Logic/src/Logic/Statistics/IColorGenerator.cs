/*
 * Supplies colors: a fixed gray, random ones, and index-based plain or faded ones.
 */
using EvdeRen.Data.Common;

namespace Logic.Statistics
{
    public interface IColorGenerator
    {
        Color Gray { get; }

        Color Random();

        Color ColorFromIndex(int index);

        Color FadedColorFromIndex(int index);
    }
}
