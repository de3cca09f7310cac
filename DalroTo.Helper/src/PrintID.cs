/*
 * Holds one printer entry: its name, class and driver strings copied from native null-terminated
 * buffers, plus a numeric ID and a default flag.
 */
namespace DalroTo.Helper
{
    // モデル
    public class PrintID
    {
        /// <summary>
        /// Reads UTF-16 character pointers; a null pointer becomes an empty string, so the string
        /// fields are never null.
        /// </summary>
        public unsafe PrintID(char* lpszName, char* lpszClass, char* lpszDriver, short nID, bool fDefault)
        {
            if (lpszName != null)
                m_strName = new string(lpszName);
            else
                m_strName = "";
            if (lpszClass != null)
                m_strClass = new string(lpszClass);
            else
                m_strClass = "";
            if (lpszDriver != null)
                m_strDriver = new string(lpszDriver);
            else
                m_strDriver = "";
            // The short is reinterpreted bit for bit, so a negative value such as -1 becomes
            // 65535.
            Id = (ushort)nID;
            m_fDefault = fDefault;
        }

        /// <summary>
        /// Works like the char* overload but reads null-terminated 8-bit strings.
        /// </summary>
        public unsafe PrintID(sbyte* lpszName, sbyte* lpszClass, sbyte* lpszDriver, short nID, bool fDefault)
        {
            if (lpszName != null)
                m_strName = new string(lpszName);
            else
                m_strName = "";
            if (lpszClass != null)
                m_strClass = new string(lpszClass);
            else
                m_strClass = "";
            if (lpszDriver != null)
                m_strDriver = new string(lpszDriver);
            else
                m_strDriver = "";
            Id = (ushort)nID;
            m_fDefault = fDefault;
        }

        public string m_strName;
        public string m_strClass;
        public string m_strDriver;
        public ushort Id;
        public bool m_fDefault;
    }
}
