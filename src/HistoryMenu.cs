/*
 * Declares COM interop interfaces for reading and changing the Internet Explorer travel log (back
 * and forward history). IServiceProvider.QueryService returns a raw pointer that the caller turns
 * into an ITravelLogStg. That interface counts, enumerates, creates, removes or travels to
 * entries. EnumEntries or FindEntries yields an IEnumTravelLogEntry, which hands out
 * ITravelLogEntry objects exposing each title and URL. TLENUMF supplies the flag values that
 * choose which entries are listed.
 */
using System;
using System.Runtime.InteropServices;

namespace DesktopTube
{
    #region Interop library
    /// <summary>
    /// The result arrives as an IntPtr, so the caller must turn it into an interface object before
    /// any ITravelLogStg method can be called.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("6d5140c1-7436-11ce-8034-00aa006009fa")]
    [ComVisible(true)]
    public interface IServiceProvider
    {
        /// <summary>
        /// With PreserveSig, the HRESULT comes back as an int, so failure codes are returned rather
        /// than thrown.
        /// </summary>
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.I4)]
        int QueryService(
        [In] ref Guid guidService,
        [In] ref Guid riid,
        out IntPtr ppvObject);
    }

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("7EBFDD85-AD18-11d3-A4C5-00C04F72D6B8")]
    [ComVisible(true)]
    public interface IEnumTravelLogEntry
    {
        /// <summary>
        /// rgelt receives a single entry, so this declaration fits calls with celt of 1. Check
        /// pceltFetched to tell whether an entry was produced.
        /// </summary>
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.I4)]
        int Next([In, MarshalAs(UnmanagedType.U4)] int celt,
             out ITravelLogEntry rgelt,
           [MarshalAs(UnmanagedType.U4)] out int pceltFetched);

        [PreserveSig]
        [return: MarshalAs(UnmanagedType.I4)]
        int Skip([In, MarshalAs(UnmanagedType.U4)] int celt);

        /// <summary>
        /// Reset and Clone lack PreserveSig, so a failing HRESULT surfaces as a COMException.
        /// </summary>
        void Reset();
        void Clone(out IEnumTravelLogEntry ppenum);
    }

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("7EBFDD87-AD18-11d3-A4C5-00C04F72D6B8")]
    [ComVisible(true)]
    public interface ITravelLogEntry
    {
        /// <summary>
        /// Titles and URLs come back as raw pointers to wide strings, which the caller must read
        /// itself, for example with Marshal.PtrToStringUni.
        /// </summary>
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.I4)]
        int GetTitle(out IntPtr ppszTitle);

        [PreserveSig]
        [return: MarshalAs(UnmanagedType.I4)]
        int GetURL(out IntPtr ppszURL);
    }

    /// <summary>
    /// The methods keep the order of the Windows interface, since COM calls them by slot.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("7EBFDD80-AD18-11d3-A4C5-00C04F72D6B8")]
    [ComVisible(true)]
    public interface ITravelLogStg
    {
        [PreserveSig]
        int CreateEntry([MarshalAs(UnmanagedType.LPWStr)] string pszUrl, [MarshalAs(UnmanagedType.LPWStr)] string pszTitle,
            ITravelLogEntry ptleRelativeTo, [MarshalAs(UnmanagedType.Bool)] bool fPrepend, out ITravelLogEntry pptle);

        [PreserveSig]
        int TravelTo(ITravelLogEntry ptle);

        [PreserveSig]
        int EnumEntries(int flags, out IEnumTravelLogEntry ppenum);

        [PreserveSig]
        int FindEntries(int flags, [MarshalAs(UnmanagedType.LPWStr)] string pszUrl, out IEnumTravelLogEntry ppenum);

        [PreserveSig]
        int GetCount(int flags, [MarshalAs(UnmanagedType.U4)] out int pcEntries);

        [PreserveSig]
        int RemoveEntry(ITravelLogEntry ptle);

        [PreserveSig]
        int GetRelativeEntry(int iOffset, out ITravelLogEntry ptle);
    }
    #endregion Interop library

    #region IE history list with menu

    /// <summary>
    /// Bit flags choosing which entries, relative to the current page, an enumeration or count
    /// covers.
    /// </summary>
    public enum TLENUMF
    {
        TLEF_RELATIVE_INCLUDE_CURRENT = 0x00000001,
        TLEF_RELATIVE_BACK = 0x00000010,
        TLEF_RELATIVE_FORE = 0x00000020,
        TLEF_INCLUDE_UNINVOKEABLE = 0x00000040,
        /// <summary>
        /// 0x01 | 0x10 | 0x20 = 0x31: the current, back and forward entries. Uninvokeable entries
        /// stay out unless 0x40 is also set.
        /// </summary>
        TLEF_ABSOLUTE = TLEF_RELATIVE_INCLUDE_CURRENT | TLEF_RELATIVE_BACK | TLEF_RELATIVE_FORE
    }
    #endregion IE history list with menu
}
