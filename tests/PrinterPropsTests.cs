/*
 * Checks how PrinterProps strips the * mark from its option lists, takes defaults from marked
 * entries, and looks up finishing capabilities. Make passes empty arrays for every list except
 * forms, and zero for options, so each case changes only the forms and the capability map.
 */
using System;
using System.Collections.Generic;
using DalroTo.Helper;
using Xunit;

namespace DalroTo.Tests
{
    public class PrinterPropsTests
    {
        private static PrinterProps Make(string[] arrstrForms, Dictionary<uint, uint> FinOptions)
        {
            return new PrinterProps(new string[0], arrstrForms, new string[0], new string[0], new string[0], 0, FinOptions);
        }

        [Fact]
        public void CleansListsAndReadsDefaults()
        {
            string[] arrstrForms = { "9,Letter", "*15,A4" };
            string[] arrstrComments = { "*note" };
            PrinterProps props = new PrinterProps(new[] { "*7,Manual", "1,Auto" }, arrstrForms, new[] { "300", "*600" },
                arrstrComments, new[] { "*3" }, 5, new Dictionary<uint, uint>());

            Assert.Equal(new[] { "9,Letter", "15,A4" }, props.FormData);
            // Marks are removed but entries keep the order they were given in.
            Assert.Equal(new[] { "7,Manual", "1,Auto" }, props.TrayData);
            Assert.Equal(new[] { "300", "600" }, props.ResolutionData);
            Assert.Equal(new[] { "3" }, props.NumColors);
            Assert.Equal(15u, props.DefaultForm);
            Assert.Equal(7u, props.DefaultTray);
            Assert.Equal(600u, props.DefaultResolution);
            Assert.Equal(5u, props.Options);
            // Comments come back unchanged, mark included.
            Assert.Equal(new[] { "*note" }, props.Comments);
            // The caller's array still holds the marked entry, so the cleaning works on a copy.
            Assert.Equal("*15,A4", arrstrForms[1]);
        }

        [Fact]
        public void OnlyTheFirstMarkedEntryWithLeadingDigitsSetsTheDefault()
        {
            // With no marked entry, DefaultForm stays 0.
            Assert.Equal(0u, Make(new[] { "15,A4" }, null).DefaultForm);
            // Only the first marked entry is unmarked and read. '12A4' yields no default, and the
            // later '*15,A4' keeps its mark and is not used, so DefaultForm stays 0.
            PrinterProps props = Make(new[] { "*12A4", "*15,A4" }, null);
            Assert.Equal(new[] { "12A4", "*15,A4" }, props.FormData);
            Assert.Equal(0u, props.DefaultForm);
            // 4294967296 is one past uint.MaxValue, so reading it as the default throws
            // OverflowException.
            Assert.Throws<OverflowException>(() => Make(new[] { "*4294967296" }, null));
        }

        [Fact]
        public void LooksUpFinishingCapabilities()
        {
            PrinterProps props = Make(new string[0], new Dictionary<uint, uint>
            {
                { (uint)PrinterProps.CapData.CapStaple, 2 },
                { (uint)PrinterProps.CapData.CapPunch, 0 }
            });

            Assert.True(props.IsCapAvailable((uint)PrinterProps.CapData.CapStaple));
            Assert.Equal(2u, props.GetCapValue((uint)PrinterProps.CapData.CapStaple));
            // A capability counts as available even when its value is 0.
            Assert.True(props.IsCapAvailable((uint)PrinterProps.CapData.CapPunch));
            Assert.False(props.IsCapAvailable((uint)PrinterProps.CapData.CapBind));
            // A missing capability also reads as 0, so only IsCapAvailable tells it apart from one
            // present with value 0.
            Assert.Equal(0u, props.GetCapValue((uint)PrinterProps.CapData.CapBind));
        }
    }
}
