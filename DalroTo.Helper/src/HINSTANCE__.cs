namespace DalroTo.Helper
{
    /// <summary>
    /// The native module handle that FreeLibrary takes; only pointers to it are used.
    /// </summary>
    internal struct HINSTANCE__
    {
        public int unused;
    }
}
