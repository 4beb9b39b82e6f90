/*
 * An immutable RGB color; the constructor sets each channel once, and it can only be read
 * afterwards.
 */
namespace EvdeRen.Data.Common
{
    public struct Color
    {
        public Color(int red, int green, int blue)
        {
            Red = red;
            Green = green;
            Blue = blue;
        }

        public int Red { get; }

        public int Green { get; }

        public int Blue { get; }
    }
}
