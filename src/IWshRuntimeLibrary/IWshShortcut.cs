/*
 * Declares the Windows Script Host shortcut object as a COM interface whose string properties are
 * marshaled as BSTRs and whose members are reached by dispatch ID.
 */
namespace IWshRuntimeLibrary
{
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;

    /// <summary>
    /// TypeIdentifier together with the Guid lets the runtime treat this as the same type as other
    /// definitions carrying that Guid; FullName is the default member.
    /// </summary>
    [ComImport, DefaultMember("FullName"), TypeIdentifier, Guid("F935DC23-1CF0-11D0-ADB9-00C04FD58A0B")]
    public interface IWshShortcut
    {
        string FullName { [DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// Dispatch IDs must stay as they are; early-bound calls also rely on the member order,
        /// which must match the native interface.
        /// </summary>
        string Arguments { [DispId(0x3e8)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x3e8)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        string Description { [DispId(0x3e9)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x3e9)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        string Hotkey { [DispId(0x3ea)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x3ea)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        string IconLocation { [DispId(0x3eb)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x3eb)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// RelativePath has only a setter, so it can be assigned but not read through this
        /// interface.
        /// </summary>
        string RelativePath { [DispId(0x3ec)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        string TargetPath { [DispId(0x3ed)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x3ed)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// WindowStyle is a plain integer and needs no string marshaling.
        /// </summary>
        int WindowStyle { [DispId(0x3ee)] get; [DispId(0x3ee)] [param: In] set; }

        string WorkingDirectory { [DispId(0x3ef)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x3ef)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// Load takes the shortcut file path as a BSTR, while Save takes no arguments.
        /// </summary>
        [DispId(0x7d0)]
        void Load([In, MarshalAs(UnmanagedType.BStr)] string PathLink);

        [DispId(0x7d1)]
        void Save();
    }
}
