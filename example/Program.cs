/*
 * Runs the helper types once and prints what they hold. It builds one PrintID from UTF-16 char
 * pointers and one from null-terminated ASCII bytes. It then builds a PrinterProps from
 * star-marked option lists and a finishing-capability map. Last, it creates and disposes a
 * TPInstHelper, and creates an OfficePrinter held in a Printer variable.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DalroTo.DotPrint.Printing;
using DalroTo.Helper;

namespace Example
{
    public static class Program
    {
        public static unsafe void Main()
        {
            // fixed pins both string literals so their char pointers stay valid while PrintID
            // reads them, and the class pointer is passed as null.
            fixed (char* pName = "Office", pDriver = "PCL6")
            {
                PrintID id = new PrintID(pName, null, pDriver, -1, true);
                Console.WriteLine("UTF-16 PrintID: name '{0}', class '{1}', driver '{2}', id {3}, default {4}",
                    id.m_strName, id.m_strClass, id.m_strDriver, id.Id, id.m_fDefault);
            }
            // Encoding.ASCII adds no terminator, so each string ends in an explicit \0. The
            // pointers are then cast to sbyte* to pick that constructor overload.
            fixed (byte* pName = Encoding.ASCII.GetBytes("Lobby\0"), pClass = Encoding.ASCII.GetBytes("Laser\0"))
            {
                PrintID id = new PrintID((sbyte*)pName, (sbyte*)pClass, null, 3, false);
                Console.WriteLine("ANSI PrintID: name '{0}', class '{1}', driver '{2}', id {3}, default {4}",
                    id.m_strName, id.m_strClass, id.m_strDriver, id.Id, id.m_fDefault);
            }

            // A leading * marks the default entry, and the tests show its leading number becomes
            // the default: 7 for trays, 15 for forms, 600 for resolution. Comments keep their
            // mark.
            PrinterProps props = new PrinterProps(new[] { "1,Auto", "*7,Manual" }, new[] { "9,Letter", "*15,A4" },
                new[] { "*600", "300" }, new[] { "*duplex unit" }, new[] { "1", "*3" }, 5,
                new Dictionary<uint, uint> { { (uint)PrinterProps.CapData.CapStaple, 2 } });
            Console.WriteLine("Forms: {0} (default {1})", string.Join(" | ", props.FormData), props.DefaultForm);
            Console.WriteLine("Trays: {0} (default {1})", string.Join(" | ", props.TrayData), props.DefaultTray);
            Console.WriteLine("Resolutions: {0} (default {1})", string.Join(" | ", props.ResolutionData), props.DefaultResolution);
            Console.WriteLine("Colours: {0}; comments: {1}; options {2}", string.Join(" | ", props.NumColors), string.Join(" | ", props.Comments), props.Options);
            Console.WriteLine("CapStaple available {0}, value {1}", props.IsCapAvailable((uint)PrinterProps.CapData.CapStaple),
                props.GetCapValue((uint)PrinterProps.CapData.CapStaple));

            // Created and disposed at once, with no call made in between.
            using (new TPInstHelper())
            {
            }
            Console.WriteLine("TPInstHelper disposed");

            Printer printer = new OfficePrinter();
            // The cast is needed because HasWmi is declared on OfficePrinter, not on Printer.
            Console.WriteLine("Printer {0} has its WMI helper: {1}", printer.GetType().Name, ((OfficePrinter)printer).HasWmi);
        }
    }
}
