/*
 * Declares P/Invoke signatures for SetupCopyOEMInfW in setupapi.dll, which copies an INF file into
 * the system INF store, and for GetLastError in kernel32.dll.
 */
using System;
using System.Text;
using System.Runtime.InteropServices; 

namespace vFactory
{
    class SetupAPI
    {
        public enum OEMSourceMediaTypes : int
        {
            SPOST_NONE = 0x000,
            SPOST_PATH = 0x001,
            SPOST_URL = 0x002
        }


        /// <summary>
        /// SetLastError makes the marshaler save the error code, which can then be read with
        /// Marshal.GetLastWin32Error.
        /// </summary>
        [DllImport("setupapi.dll", EntryPoint = "SetupCopyOEMInfW", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern Boolean SetupCopyOEMInf
        (
          [In] String SourceInfFileName,
          [In] IntPtr OEMSourceMediaLocation,
          [In] OEMSourceMediaTypes OEMSourceMediaType,
          [In] UInt32 CopyStyle,
          [In, Out] StringBuilder DestinationInfFileName,
          [In] UInt32 DestinationInfFileNameSize,
          [Out] IntPtr RequiredSize,
          [Out] IntPtr DestinationInfFileNameComponent
        );

        [DllImport("kernel32.dll")]
        public static extern UInt32 GetLastError();
    }

}
