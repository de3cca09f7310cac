/*
 * Checks that PrintID reads UTF-16 and null-terminated ASCII strings into its fields. A null
 * pointer gives an empty string, an id of -1 reads back as 65535, and the default flag is kept as
 * passed.
 */
using System.Text;
using DalroTo.Helper;
using Xunit;

namespace DalroTo.Tests
{
    public class PrintIDTests
    {
        [Fact]
        public unsafe void ReadsUtf16Strings()
        {
            fixed (char* pName = "Office", pDriver = "PCL6")
            {
                PrintID id = new PrintID(pName, null, pDriver, -1, true);
                Assert.Equal("Office", id.m_strName);
                Assert.Equal("", id.m_strClass);
                Assert.Equal("PCL6", id.m_strDriver);
                // -1 cut to 16 bits is 0xFFFF, which is 65535.
                Assert.Equal(65535, id.Id);
                Assert.True(id.m_fDefault);
            }
        }

        [Fact]
        public unsafe void ReadsAnsiStrings()
        {
            fixed (byte* pName = Encoding.ASCII.GetBytes("Office\0"), pClass = Encoding.ASCII.GetBytes("Laser\0"))
            {
                PrintID id = new PrintID((sbyte*)pName, (sbyte*)pClass, null, -1, false);
                Assert.Equal("Office", id.m_strName);
                Assert.Equal("Laser", id.m_strClass);
                Assert.Equal("", id.m_strDriver);
                Assert.Equal(65535, id.Id);
                Assert.False(id.m_fDefault);
            }
        }
    }
}
