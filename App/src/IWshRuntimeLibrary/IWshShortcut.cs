/*
 * Declares the COM shortcut interface that the shortcut helper casts to. ComImport and
 * TypeIdentifier make it an embedded interop type, matched to the COM interface by its Guid. Calls
 * are dispatched by DispId, so each accessor must keep its number.
 */
namespace IWshRuntimeLibrary
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    [ComImport, DefaultMember("FullName"), TypeIdentifier, Guid("F935DC23-1CF0-11D0-ADB9-00C04FD58A0B")]
    public interface IWshShortcut
    {
        /// <summary>
        /// The getter and setter share one DispId. Strings cross the COM boundary as BSTRs in both
        /// directions.
        /// </summary>
        string Description
        {
            [DispId(0x3e9)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(0x3e9)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        string IconLocation
        {
            [DispId(0x3eb)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(0x3eb)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        string TargetPath
        {
            [DispId(0x3ed)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(0x3ed)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        string WorkingDirectory
        {
            [DispId(0x3ef)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(0x3ef)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Writes the shortcut file to the path passed to CreateShortcut.
        /// </summary>
        [DispId(0x7d1)]
        void Save();
    }
}
