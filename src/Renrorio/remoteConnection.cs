/*
 * Holds the settings for one remote link: its IP address, two ushort values with a matching
 * Element each, an association number and a list of remoteAddressConnection entries.
 * transferDataOnly builds a new instance field by field, passing each Element and list entry
 * through that type's own transferDataOnly.
 */
using System.Collections;
using System.Net;
using System.Net.Sockets;

namespace Renrorio
{
    public class remoteConnection
    {
        //VARIABLES--------------------------------------
        public IPAddress ipRemoteAddress;
        public ushort uiDataCurrent = 30;
        public ushort uiLinkActive = 100;
        public Element elDataCurrent = new Element();
        public Element elLinkActive = new Element();
        public ArrayList alRemoteAddressConnections = new ArrayList();
        public byte byRemoteAssociationNumber = 255;

        //FUNCTIONS
        public static remoteConnection transferDataOnly(remoteConnection input)
        {
            remoteConnection srcRem = new remoteConnection();
            // Rebuilds the address from its numeric Address value; that property only works for
            // IPv4, and a null address throws here.
            IPAddress newAdd = new IPAddress(input.ipRemoteAddress.Address);
            srcRem.ipRemoteAddress = newAdd;
            srcRem.uiDataCurrent = input.uiDataCurrent;
            srcRem.uiLinkActive = input.uiLinkActive;
            srcRem.elDataCurrent = Element.transferDataOnly(input.elDataCurrent);
            srcRem.elLinkActive = Element.transferDataOnly(input.elLinkActive);
            srcRem.byRemoteAssociationNumber = input.byRemoteAssociationNumber;


            // Each list item is cast to remoteAddressConnection, so an item of any other type
            // throws InvalidCastException.
            for (int i = 0; i < input.alRemoteAddressConnections.Count; i++)
            {
                srcRem.alRemoteAddressConnections.Add(Renrorio.remoteAddressConnection.transferDataOnly((remoteAddressConnection)input.alRemoteAddressConnections[i]));
            }

            return srcRem;
        }

    }
}
