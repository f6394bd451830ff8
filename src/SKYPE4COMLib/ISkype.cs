/*
 * Declares the part of the Skype COM automation interface that this program uses: reading the
 * active calls and placing a call.
 */
using System;
using System.Runtime.InteropServices;

namespace SKYPE4COMLib
{
    [ComImport]		
    [Guid("B1878BFE-53D3-402E-8C86-190B19AF70D5")]
    [TypeIdentifier]
    public interface ISkype		
    {
        CallCollection ActiveCalls
        {
            [DispId(15)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// DispId 0x16 is 22; C# callers must pass only Target, because the other three arguments
        /// default to empty strings.
        /// </summary>
        [DispId(0x16)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Call PlaceCall([In, MarshalAs(UnmanagedType.BStr)] string Target,[In, MarshalAs(UnmanagedType.BStr)] string Target2="", [In, MarshalAs(UnmanagedType.BStr)] string Target3="", [In, MarshalAs(UnmanagedType.BStr)] string Target4="");
    }
}
