/*
 * Declares a Printer subtype holding a WMIBase object that derived classes can reach.
 */
using System.Management;
using System.Management.Instrumentation;

namespace DalroTo.DotPrint.Printing
{
    public class PrinterWMI : Printer
    {
        protected WMIBase m_wmi;
    }
}
