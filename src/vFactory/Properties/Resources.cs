/*
 * Gives typed access to the images embedded in the assembly's resources. One ResourceManager,
 * created on first use, looks up each image by name, and each property casts the result to a
 * Bitmap. No Bitmap is stored in a field here, so every property read goes back to the manager.
 * The property names and the resource names must stay the same, because each getter passes its own
 * name as a string.
 */
using System.Drawing;
using System.Resources;

namespace vFactory.Properties
{
    internal static class Resources
    {
        /// <summary>
        /// Null until ResourceManager is first read; after that it holds the single manager that
        /// every lookup shares.
        /// </summary>
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                // The manager is built lazily on the first read. Its base name must be the
                // embedded resource's full name, namespace included, or the lookups in get fail.
                if (resourceMan == null)
                    resourceMan = new ResourceManager("vFactory.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// GetObject returns null for a name it does not know, and the cast lets that null through,
        /// so the property returns null. An object of any other type makes the cast throw
        /// InvalidCastException.
        /// </summary>
        private static Bitmap get(string sName)
        {
            return (Bitmap)ResourceManager.GetObject(sName);
        }

        /// <summary>
        /// Each property passes a string equal to its own name, so renaming a property or a
        /// resource entry means renaming the other as well.
        /// </summary>
        internal static Bitmap AlignCenter { get { return get("AlignCenter"); } }
        internal static Bitmap AlignLeft { get { return get("AlignLeft"); } }
        internal static Bitmap AlignRight { get { return get("AlignRight"); } }
        internal static Bitmap Back { get { return get("Back"); } }
        internal static Bitmap Char { get { return get("Char"); } }
        internal static Bitmap Float { get { return get("Float"); } }
        internal static Bitmap Home { get { return get("Home"); } }
        internal static Bitmap LightBlue { get { return get("LightBlue"); } }
        internal static Bitmap LightGreen { get { return get("LightGreen"); } }
        internal static Bitmap LightOff { get { return get("LightOff"); } }
        internal static Bitmap LightOrange { get { return get("LightOrange"); } }
        internal static Bitmap LightPurple { get { return get("LightPurple"); } }
        internal static Bitmap LightRed { get { return get("LightRed"); } }
        internal static Bitmap LightYellow { get { return get("LightYellow"); } }
        internal static Bitmap PlacedButtonRight { get { return get("PlacedButtonRight"); } }
        internal static Bitmap RegisterBit { get { return get("RegisterBit"); } }
        internal static Bitmap RegisterI16 { get { return get("RegisterI16"); } }
        internal static Bitmap RegisterI32 { get { return get("RegisterI32"); } }
        internal static Bitmap RegisterUI16 { get { return get("RegisterUI16"); } }
        internal static Bitmap Registers { get { return get("Registers"); } }
        internal static Bitmap ResponseCancel1 { get { return get("ResponseCancel1"); } }
        internal static Bitmap ResponseCancel2 { get { return get("ResponseCancel2"); } }
        internal static Bitmap ResponseCancel3 { get { return get("ResponseCancel3"); } }
        internal static Bitmap ResponseDelete1 { get { return get("ResponseDelete1"); } }
        internal static Bitmap ResponseDelete2 { get { return get("ResponseDelete2"); } }
        internal static Bitmap ResponseDelete3 { get { return get("ResponseDelete3"); } }
        internal static Bitmap ResponseHelp1 { get { return get("ResponseHelp1"); } }
        internal static Bitmap ResponseHelp2 { get { return get("ResponseHelp2"); } }
        internal static Bitmap ResponseHelp3 { get { return get("ResponseHelp3"); } }
        internal static Bitmap ResponseOK1 { get { return get("ResponseOK1"); } }
        internal static Bitmap ResponseOK2 { get { return get("ResponseOK2"); } }
        internal static Bitmap ResponseOK3 { get { return get("ResponseOK3"); } }
        internal static Bitmap tagXandYSame { get { return get("tagXandYSame"); } }
        internal static Bitmap upperLeftSmall { get { return get("upperLeftSmall"); } }
        internal static Bitmap upperMiddleSmall { get { return get("upperMiddleSmall"); } }
        internal static Bitmap upperRightSmall { get { return get("upperRightSmall"); } }
    }
}
