using DalroTo.Helper;
using Xunit;

namespace DalroTo.Tests
{
    public class TPInstHelperTests
    {
        [Fact]
        public void DisposeWithoutLoadedLibrarySkipsFreeLibrary()
        {
            // kernel32 is not on this machine: calling FreeLibrary would throw here.
            using (new TPInstHelper())
            {
            }
        }
    }
}
