using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DalroTo.Helper
{
    public class TPInstHelper : IDisposable
    {
        unsafe private HINSTANCE__* m_hTPInstHelperDLL;
        unsafe void ReleaseLibrary() {
            // A null handle means nothing was loaded, so FreeLibrary is skipped; a freed handle is
            // cleared so a second Dispose frees nothing.
            if (m_hTPInstHelperDLL != null) { NativeMethods.FreeLibrary(m_hTPInstHelperDLL); m_hTPInstHelperDLL = null; }
        }
        protected virtual void Dispose(bool disposing) {
            // Only the explicit Dispose path frees the library; a call with disposing false
            // releases nothing.
            if (disposing) { ReleaseLibrary(); }
        }
        public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }
    }

    internal static class NativeMethods
    {
        [DllImport("kernel32.dll")]
        internal static extern unsafe int FreeLibrary(HINSTANCE__* hLibModule);
    }
}
