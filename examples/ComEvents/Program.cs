/*
 * Exercises the COM event interop of several ActiveX libraries with no registered control. Each
 * StandInContainer holds one connection point per source interface, the generated event providers
 * advise sinks on it, and Fire calls those sinks as the control would. The numbered sections cover
 * adding and removing handlers, an AxHost wrapper fed by its multicaster, parameterless events,
 * and by-ref arguments written back by handlers.
 */
using System;
using AxICMPV50Lib;
using ComStandIn;
using ICMPV50Lib;
using MelmeDor;
using SydaLia;

namespace ComEvents
{
    /// <summary>
    /// Usage: ComEvents [address] [replyMs] [percent] [timeoutMs]. The stand-in plays each control
    /// and raises events built from these values; the handlers print what they receive.
    /// </summary>
    internal static class Program
    {
        private static void Main(string[] args)
        {
            string address = args.Length > 0 ? args[0] : "127.0.0.1";
            // Arguments are optional and positional. A non-numeric value makes Parse throw, and a
            // percent outside the short range throws OverflowException.
            int replyMs = args.Length > 1 ? int.Parse(args[1]) : 12;
            short percent = args.Length > 2 ? short.Parse(args[2]) : (short)50;
            int timeoutMs = args.Length > 3 ? int.Parse(args[3]) : 1500;

            // 003: the ICMP control's events through _DICMPv50Events_EventProvider.
            var icmp = new StandInContainer(typeof(_DICMPv50Events));
            _DICMPv50Events_Event events = icmp.Provider<_DICMPv50Events_Event>();
            ICMPV50Lib._DICMPv50Events_EchoReplyEventHandler first = (a, ms, err, node) => Console.WriteLine("003 EchoReply #1: {0} {1} ms err {2} node {3}", a, ms, err, node);
            ICMPV50Lib._DICMPv50Events_EchoReplyEventHandler second = (a, ms, err, node) => Console.WriteLine("003 EchoReply #2: {0} {1} ms", a, ms);
            events.add_EchoReply(first);
            events.add_EchoReply(second);
            events.add_OverFlow(max => Console.WriteLine("003 OverFlow: max {0}", max));
            icmp.Fire<_DICMPv50Events>(s => s.EchoReply(address, replyMs, 0, "node-1"));
            events.remove_EchoReply(first);
            Console.WriteLine("003 removed handler #1");
            // Handler #1 has been unadvised, so only #2 prints, with the doubled time (24 ms by
            // default).
            icmp.Fire<_DICMPv50Events>(s => s.EchoReply(address, replyMs * 2, 0, "node-1"));
            // With the default percent of 50, the max is 64.
            icmp.Fire<_DICMPv50Events>(s => s.OverFlow((short)(percent + 14)));

            // 001: AxICMP's events relayed by the multicaster advised on the same control.
            AxICMP ax = StandInContainer.Unhosted<AxICMP>();
            // ax was built by Unhosted without running its constructor, so no window or control
            // lies behind it. These handlers fire only through the multicaster advised below.
            ax.EchoReply += (sender, e) => Console.WriteLine("001 AxICMP.EchoReply: sender is AxICMP {0}, {1} {2} ms node {3}", sender == ax, e.address, e.responseTime, e.nodeID);
            ax.OverFlow += (sender, e) => Console.WriteLine("001 AxICMP.OverFlow: sender is AxICMP {0}, max {1}", sender == ax, e.max);
            int cookie;
            // The multicaster is advised on the same _DICMPv50Events point as the provider's
            // sinks. Each fire below therefore also reaches handler #2 and the OverFlow handler
            // from section 003, alongside the AxICMP handlers.
            icmp.Point<_DICMPv50Events>().Advise(new AxICMPEventMulticaster(ax), out cookie);
            icmp.Fire<_DICMPv50Events>(s => s.EchoReply(address, replyMs + 1, 0, "node-2"));
            icmp.Fire<_DICMPv50Events>(s => s.OverFlow(8));

            // 004: the inventory engine and its active nodes.
            var engine = new StandInContainer(typeof(__InventoryEngine), typeof(__ActiveNodes));
            __InventoryEngine_Event engineEvents = engine.Provider<__InventoryEngine_Event>();
            engineEvents.InventoryStarted += () => Console.WriteLine("004 InventoryStarted");
            engineEvents.InventoryComplete += () => Console.WriteLine("004 InventoryComplete");
            __ActiveNodes_Event nodes = engine.Provider<__ActiveNodes_Event>();
            nodes.InventoryStatus += (ref InventoryNode node, ref short p) =>
            {
                Console.WriteLine("004 InventoryStatus: {0}%", p);
                p = 100;
            };
            InventoryNode none = null;
            short status = percent;
            engine.Fire<__InventoryEngine>(s => s.InventoryStarted());
            // The lambda captures status, so the handler's p = 100 is written back and the next
            // line prints 100 instead of the starting percent.
            engine.Fire<__ActiveNodes>(s => s.InventoryStatus(ref none, ref status));
            Console.WriteLine("004 status written back by the handler: {0}", status);
            engine.Fire<__InventoryEngine>(s => s.InventoryComplete());

            // 006: Settings.Changed and a MIBTable cell-format event.
            var settings = new StandInContainer(typeof(__Settings));
            settings.Provider<__Settings_Event>().add_Changed((ref string name, ref object value) =>
            {
                Console.WriteLine("006 Settings.Changed: {0} = {1}", name, value);
                value = (int)value / 2;
            });
            string option = "SNMPTimeout";
            object timeout = timeoutMs;
            // By default timeout holds a boxed 1500. The handler unboxes it as int and writes back
            // half, so 750 is printed.
            settings.Fire<__Settings>(s => s.Changed(ref option, ref timeout));
            Console.WriteLine("006 value written back by the handler: {0}", timeout);
            var table = new StandInContainer(typeof(__MIBTable));
            table.Provider<__MIBTable_Event>().add_CustomCellFormating((int row, int col, ref string value, ref string parsed) =>
            {
                parsed = value + " ms";
                Console.WriteLine("006 MIBTable.CustomCellFormating: row {0} col {1} '{2}' -> '{3}'", row, col, value, parsed);
            });
            string cell = replyMs.ToString();
            string shown = null;
            // By default cell is "12", and the handler fills shown with "12 ms".
            table.Fire<__MIBTable>(s => s.CustomCellFormating(1, 2, ref cell, ref shown));
            Console.WriteLine("006 cell shown as: {0}", shown);
        }
    }
}
