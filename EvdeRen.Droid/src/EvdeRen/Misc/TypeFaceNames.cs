/*
 * Font file names, each including the .ttf extension rather than being a family name, so code that
 * receives them gets a complete file name and must not append an extension of its own.
 */
namespace EvdeRen.Misc
{
    public static class TypeFaceNames
    {
        public const string RobotoLight = "Roboto-Light.ttf";
        public const string RobotoMedium = "Roboto-Medium.ttf";
        public const string RobotoRegular = "Roboto-Regular.ttf";
        public const string RobotoThin = "Roboto-Thin.ttf";
        public const string ComfortaaRegular = "Comfortaa-Regular.ttf";
        public const string CopyrightHouseIndustries = "CopyrightHouseIndustries.ttf";
    }
}
