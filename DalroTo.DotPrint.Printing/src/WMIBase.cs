/*
 * Declares an empty public class, WMIBase, with no members or state.
 */
namespace DalroTo.DotPrint.Printing
{
    public class WMIBase
    {
    }
}
