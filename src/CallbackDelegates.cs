/*
 * Declares the COM event delegate that reports a Skype Call together with its new CallStatus.
 */
using System.Runtime.InteropServices;
using SKYPE4COMLib;

[TypeIdentifier("03282b5d-b38f-469d-849a-09b0a7f4881b", "SKYPE4COMLib._ISkypeEvents_CallStatusEventHandler")]
public delegate void CallStatusEventHandler([In, MarshalAs(UnmanagedType.Interface)] SKYPE4COMLib.Call p0, [In] CallStatus p1);
