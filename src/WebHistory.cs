/*
 * Reads the back or forward navigation history of a Windows Forms WebBrowser through the browser's
 * COM travel log. GetHistory casts the control's ActiveX instance to IWebBrowser2 and asks it, as
 * a service provider, for the travel-log storage. It counts the entries in the chosen direction,
 * then enumerates them one at a time and copies each title and URL into a HistoryInfo list. When
 * the storage can't be had, or the count or enumerator comes back empty, it returns an empty list.
 * Failure codes from Next are thrown as exceptions.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace DesktopTube
{
    class WebHistory
    {
        public static List<HistoryInfo> GetHistory(HistoryDirection Dir, System.Windows.Forms.WebBrowser webBrowser)
        {
            List<HistoryInfo> hilist = new List<HistoryInfo>();


            SHDocVw.IWebBrowser2 wb = (SHDocVw.IWebBrowser2)(webBrowser.ActiveXInstance);

            IServiceProvider isp = wb as IServiceProvider;
            // If the browser object doesn't expose the service-provider interface, the cast yields
            // null and the caller gets an empty list.
            if (isp == null) return hilist;

            IntPtr lObjPtr = IntPtr.Zero;
            int lRes = isp.QueryService(ref SID_STravelLogCursor, ref IID_ITravelLogStg, out lObjPtr);
            // A non-zero result or a null pointer both count as no history.
            if ((lObjPtr == IntPtr.Zero) || (lRes != 0)) return hilist;
                 
            ITravelLogStg tls = Marshal.GetObjectForIUnknown(lObjPtr) as ITravelLogStg;
            // The object holds its own reference; the one that QueryService handed out is released.
            Marshal.Release(lObjPtr);
            if (tls != null)
            {
                int lActualEntryCount = 0;


                // Any direction other than HistBack reads forward entries. The count only serves
                // the early return below, and enumeration doesn't rely on it.
                if (Dir == HistoryDirection.HistBack) tls.GetCount((int)TLENUMF.TLEF_RELATIVE_BACK, out lActualEntryCount);
                else tls.GetCount((int)TLENUMF.TLEF_RELATIVE_FORE, out lActualEntryCount);

                if (lActualEntryCount == 0) { Marshal.ReleaseComObject(tls); return hilist; }


                IEnumTravelLogEntry itle = null;
 

                if (Dir == HistoryDirection.HistBack) tls.EnumEntries((int)TLENUMF.TLEF_RELATIVE_BACK, out itle);
                else tls.EnumEntries((int)TLENUMF.TLEF_RELATIVE_FORE, out itle);

                if (itle == null) { Marshal.ReleaseComObject(tls); return hilist; }

 
                ITravelLogEntry itl = null;
                int pceltFetched = 0;
                IntPtr ntpTitle = IntPtr.Zero;
                IntPtr ntpUrl = IntPtr.Zero;

                // Each call asks for one entry. The loop runs while Next returns 0. The
                // end-of-list code 1 isn't a failure, so ThrowExceptionForHR lets it pass and the
                // loop stops.
                lRes = itle.Next(1, out itl, out pceltFetched);

                Marshal.ThrowExceptionForHR(lRes);
                while (lRes == 0)
                {
                    if (itl != null)
                    {
                        HistoryInfo hi;
                        hi = new HistoryInfo();

                        ntpTitle = IntPtr.Zero;
                        ntpUrl = IntPtr.Zero;

                        itl.GetTitle(out ntpTitle);
                        itl.GetURL(out ntpUrl);


                        // An entry lacking either string is skipped. FreeCoTaskMem does nothing
                        // for a zero pointer, so both strings are freed either way.
                        if ((ntpUrl != IntPtr.Zero) && (ntpTitle != IntPtr.Zero))
                        {
                            hi.Url = Marshal.PtrToStringUni(ntpUrl);
                            hi.Title = Marshal.PtrToStringUni(ntpTitle);
                            hilist.Add(hi);
                        }
                        // The entry allocated both strings with the task allocator.
                        Marshal.FreeCoTaskMem(ntpTitle);
                        Marshal.FreeCoTaskMem(ntpUrl);
                    }
                    lRes = itle.Next(1, out itl, out pceltFetched);

                    Marshal.ThrowExceptionForHR(lRes);
            }
            // The enumerator and the storage are released here; the early returns above release
            // the storage, and an error thrown in the loop releases neither.
            System.Runtime.InteropServices.Marshal.ReleaseComObject(itle);
            System.Runtime.InteropServices.Marshal.ReleaseComObject(tls);
            }
            return hilist;
        }
        /// <summary>
        /// GetHistory compares only against HistBack, so any other value means forward.
        /// </summary>
        public enum HistoryDirection
        {
            HistBack = 0, HistFore = 1
        }

        public struct HistoryInfo
        {
            public string Title;
            public string Url;
        }

        #region Dll Import
        public static Guid IID_ITravelLogStg = new Guid("7EBFDD80-AD18-11d3-A4C5-00C04F72D6B8");
        public static Guid SID_STravelLogCursor = new Guid("7EBFDD80-AD18-11d3-A4C5-00C04F72D6B8");
        #endregion
    }
}
