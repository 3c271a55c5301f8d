/*
 * Holds three ushort settings, each defaulting to 65535.
 */
namespace Renrorio
{
    public class connectionProgramDetails
    {
        public ushort TagNumber = 65535;
        public ushort index = 65535;
        public ushort mask = 65535;
    }
}
