namespace vFactory
{
    /// <summary>
    /// Settings of an on/off switch tool; it holds no elements yet.
    /// </summary>
    public class DataOnOff
    {
        public static DataOnOff transferDataOnly(object input)
        {
            return new DataOnOff();
        }
    }
}
