/*
 * A PrinterWMI subclass that fills its inherited m_wmi field with a new WMIBase and reports
 * whether that field is set.
 */
using DalroTo.DotPrint.Printing;

namespace Example
{
    public class OfficePrinter : PrinterWMI
    {
        public OfficePrinter()
        {
            m_wmi = new WMIBase();
        }

        public bool HasWmi
        {
            get { return m_wmi != null; }
        }
    }
}
