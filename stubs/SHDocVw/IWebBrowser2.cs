// Stand-in for the Windows type library SHDocVw (Internet Explorer's web browser control), which
// only Windows provides: the interface WebHistory.cs casts the browser's ActiveX instance to.
using System.Runtime.InteropServices;

namespace SHDocVw
{
    [ComImport, Guid("D30C1661-CDAF-11D0-8A3E-00C04FC9E26E"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IWebBrowser2
    {
    }
}
