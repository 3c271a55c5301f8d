/*
 * Plain holder for a picked tag reference: address and index texts with their data types, sources
 * and error codes, plus bracket, whole-array and global flags. Element reads only the address,
 * index, whole-array flag and address type.
 */
namespace Renrorio
{
    public class tagPickerData
    {        
        public bool bContainsBrackets = false;
        public bool bWholeArray = false;
        public bool bIsAtLeastPartGlobal = false;
        public string sAddress = "";
        public dataTypes dtAddress;
        public string sIndex = "";
        public dataTypes dtIndex;
        public dataSources dsAddress;
        public dataSources dsIndex;
        public ValidTypes vtElement = new ValidTypes() ;
        public ValidTypes.myErrors errorAddress = ValidTypes.myErrors.noError;
        public ValidTypes.myErrors errorIndex = ValidTypes.myErrors.noError;
    }
}
