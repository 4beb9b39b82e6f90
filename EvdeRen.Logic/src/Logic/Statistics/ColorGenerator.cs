/*
 * Hands out colors from two fixed palettes: a main palette of 16 colors and a faded palette of 14,
 * plus a single gray. Colors are picked either by index, which wraps around the palette length, or
 * at random from the main palette.
 */
using System;
using EvdeRen.Data.Common;

namespace Logic.Statistics
{
    public class ColorGenerator : IColorGenerator
    {
        /// <summary>
        /// Each instance has its own Random created with the default constructor, so separate
        /// instances pick independently.
        /// </summary>
        private readonly Random _random;

        public ColorGenerator()
        {
            _random = new Random();
        }

        private static readonly Color[] _colors = new Color[]
                                                     {
                                                            // first row
                                                            new Color(207, 34, 87),
                                                            new Color(253, 96, 65),
                                                            new Color(223, 55, 51),
                                                            new Color(254, 169, 67),
                                                            new Color(254, 196, 67),

                                                            // second row
                                                            new Color(136, 187, 85),
                                                            new Color(123, 163, 77),
                                                            new Color(59, 112, 76),
                                                            new Color(3, 168, 121),
                                                            new Color(44, 164, 168),

                                                            // third row
                                                            new Color(33, 132, 135),
                                                            new Color(65, 85, 111),
                                                            new Color(95, 124, 162),
                                                            new Color(38, 73, 118),
                                                            new Color(109, 100, 135),
                                                            new Color(63, 53, 92),
                                                     };

        /// <summary>
        /// This array has 14 entries, while the main palette has 16. The same index can therefore
        /// land on different positions in the two palettes.
        /// </summary>
        private static readonly Color[] _fadedColors = new Color[]
                                              {
                                                            // first row
                                                            new Color(221, 172, 177),
                                                            new Color(233, 184, 170),
                                                            new Color(233, 206, 171),
                                                            new Color(233, 217, 171),

                                                            // second row
                                                            new Color(199, 211, 176),
                                                            new Color(190, 204, 174),
                                                            new Color(170, 188, 170),
                                                            new Color(173, 204, 200),

                                                            // third row
                                                            new Color(169, 194, 190),
                                                            new Color(178, 181, 184),
                                                            new Color(187, 193, 198),
                                                            new Color(171, 178, 186),
                                                            new Color(191, 186, 190),
                                                            new Color(177, 171, 178)
                                              };

        public Color Gray
        {
            // A new Color is created on each read.
            get { return new Color(170, 170, 184); }
        }

        /// <summary>
        /// The result is uniform over the 16 main colors, and repeats are possible.
        /// </summary>
        public Color Random()
        {
            int index = _random.Next(_colors.Length);
            return _colors[index];
        }

        /// <summary>
        /// Negative indexes are folded with Math.Abs before the modulo. For example, -18 becomes 18
        /// and 18 % 16 = 2. Passing int.MinValue makes Math.Abs throw OverflowException.
        /// </summary>
        public Color ColorFromIndex(int index)
        {
            var normalizedIndex = Math.Abs(index) % _colors.Length;
            return _colors[normalizedIndex];
        }

        /// <summary>
        /// Indexes wrap by the faded palette's length of 14. For example, 15 gives 1 here, while
        /// ColorFromIndex(15) gives 15.
        /// </summary>
        public Color FadedColorFromIndex(int index)
        {
            var normalizedIndex = Math.Abs(index) % _fadedColors.Length;
            return _fadedColors[normalizedIndex];
        }
    }
}
