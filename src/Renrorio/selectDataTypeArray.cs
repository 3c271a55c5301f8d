namespace Renrorio
{
    /// <summary>
    /// The data type choice for a new tag in a field that takes arrays; it sets the picker data's
    /// type and source as selectDataType does, and a cancel leaves the type 0.
    /// </summary>
    public class selectDataTypeArray : selectDataType
    {
        public selectDataTypeArray(tagPicker inputTagPicker, bool bIsGlobal, bool bAllowNewArrays)
            : base(inputTagPicker)
        {
        }
    }
}
