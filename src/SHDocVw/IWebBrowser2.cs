/*
 * Declares the browser control interface, which extends IWebBrowserApp and IWebBrowser with
 * navigation, window handle and visibility members called by dispatch ID.
 */
namespace SHDocVw
{
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;

    [ComImport, Guid("D30C1661-CDAF-11D0-8A3E-00C04FC9E26E"), DefaultMember("Name"), TypeIdentifier]
    public interface IWebBrowser2 : IWebBrowserApp, IWebBrowser
    {
        /// <summary>
        /// The optional arguments are passed by reference and marshaled as VARIANTs, so callers
        /// must supply object variables.
        /// </summary>
        [DispId(0x68)]
        void Navigate([In] [MarshalAs(UnmanagedType.BStr)] string URL, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object Flags, [MarshalAs(UnmanagedType.Struct), Optional, In] ref object TargetFrameName, [Optional, MarshalAs(UnmanagedType.Struct), In] ref object PostData, [Optional, In, MarshalAs(UnmanagedType.Struct)] ref object Headers);

        /// <summary>
        /// -515 is the standard dispatch ID for a window handle property.
        /// </summary>
        int HWND { [DispId(-515)] get; }

        bool Visible { [DispId(0x192)] get; [param: In] [DispId(0x192)] set; }

        /// <summary>
        /// Unlike Navigate, this takes the URL itself as a VARIANT rather than a BSTR.
        /// </summary>
        [DispId(500)]
        void Navigate2([MarshalAs(UnmanagedType.Struct), In] ref object URL, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object Flags, [MarshalAs(UnmanagedType.Struct), Optional, In] ref object TargetFrameName, [MarshalAs(UnmanagedType.Struct), Optional, In] ref object PostData, [MarshalAs(UnmanagedType.Struct), Optional, In] ref object Headers);
    }
}
