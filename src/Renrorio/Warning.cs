/*
 * One warning or error message tied to the cell it refers to.
 */
namespace Renrorio
{
    public class Warning
    {
        public enum type
        {
            warning = 1,
            error = 2,
        }
        public Warning.type myType;
        public cell myCell = new cell();
        public string sError = "";
    }
}
