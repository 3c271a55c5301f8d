/*
 * Declares the callback delegate types for tag updates, element replacement and value changes,
 * along with the data-type and data-source enums. The Renrorio and vFactory namespaces share
 * Element as the common parameter type.
 */
using System.Windows.Forms;

namespace Renrorio
{
    /// <summary>
    /// Callbacks of this type receive the tagPicker that changed and the new string value.
    /// </summary>
    public delegate void delegateUpdateTag(tagPicker inputTP, string sValue);


    /// <summary>
    /// This delegate and the three after it take the element before and after a change, so a
    /// handler can compare the two.
    /// </summary>
    public delegate void delegateUpdate_bRemote(Element elementOld, Element elementNew);

    public delegate void delegateUpdateConnection_bRemote_Status(Element elementOld, Element elementNew);
    public delegate void delegateUpdate_LinkValid(Element elementOld, Element elementNew);
    public delegate void delegateUpdateConnection_bLinkValid(Element elementOld, Element elementNew);
    public delegate void delegateDictUpdated();
    public delegate void delegateRemoteDataTextChanged();
    public delegate void delegateTextAltered(string sValue);

    /// <summary>
    /// Numbering starts at 1, so default(dataTypes), which is 0, matches no named member, not even
    /// _none.
    /// </summary>
    public enum dataTypes
    {
        _none = 1,
        _bit,
        _ui16,
        _i16,
        _float,
        _char,
        _i32,
        _symbol,
        _blank
    }


    /// <summary>
    /// This enum also starts at 1, so a zero value names no source.
    /// </summary>
    public enum dataSources
    {
        input = 1,
        output,
        register,
        immediate,
        system,
        temporary
    }

    public delegate void delegateRemoteToolDeleted(Element myElement);
}

namespace vFactory
{
    using Renrorio;

    /// <summary>
    /// This delegate and the five variants after it carry only the element that is changing.
    /// </summary>
    public delegate void delegateValueUpdate(Element elementChanging);
    public delegate void delegateValueUpdateOnOff(Element elementChanging);
    public delegate void delegateValueUpdateButton(Element elementChanging);
    public delegate void delegateValueUpdateRadio(Element elementChanging);
    public delegate void delegateValueUpdateSlider(Element elementChanging);
    public delegate void delegateValueUpdateUpDown(Element elementChanging);

    public delegate void delegateSaveRecipeFile();
}
