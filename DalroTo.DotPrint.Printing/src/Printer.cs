/*
 * Declares an empty public class, Printer, with no members or state.
 */
namespace DalroTo.DotPrint.Printing
{
    public class Printer
    {
    }
}
