using System;
using System.Collections.Generic;
using AxICMPV50Lib;
using ComStandIn;
using ICMPV50Lib;
using MelmeDor;
using SydaLia;
using Xunit;

namespace ComInterop.Tests
{
    public class ComEventTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this log starts empty in every test and
        /// collects entries in firing order.
        /// </summary>
        private readonly List<string> log = new List<string>();

        [Fact]
        public void Icmp_SubscribeFireUnsubscribe()
        {
            var c = new StandInContainer(typeof(_DICMPv50Events));
            var ev = c.Provider<_DICMPv50Events_Event>();
            ICMPV50Lib._DICMPv50Events_EchoReplyEventHandler a = (ip, ms, err, node) => log.Add("a " + ip + " " + ms + " " + err + " " + node);
            ICMPV50Lib._DICMPv50Events_EchoReplyEventHandler b = (ip, ms, err, node) => log.Add("b " + ms);
            ICMPV50Lib._DICMPv50Events_OverFlowEventHandler o = max => log.Add("o " + max);
            ev.add_EchoReply(a);
            ev.add_EchoReply(b);
            ev.add_OverFlow(o);
            c.Fire<_DICMPv50Events>(s => s.EchoReply("127.0.0.1", 5, 0, "n1"));
            ev.remove_EchoReply(a);
            // Removing a handler that is already gone must not throw; the following fire then
            // reaches only b, which gives the single "b 6" entry.
            ev.remove_EchoReply(a);
            c.Fire<_DICMPv50Events>(s => s.EchoReply("127.0.0.1", 6, 0, "n1"));
            c.Fire<_DICMPv50Events>(s => s.OverFlow(9));
            Assert.Equal(new[] { "a 127.0.0.1 5 0 n1", "b 5", "b 6", "o 9" }, log);
            // After three subscriptions on two events of one source interface, the assert requires
            // Finds to be 1, so one connection-point lookup has to serve them all.
            Assert.Equal(1, c.Finds);
            ev.remove_EchoReply(b);
            // With b gone, o still listens on OverFlow, and a single entry is expected in Sinks,
            // so one sink serves every event of the interface.
            Assert.Single(c.Point<_DICMPv50Events>().Sinks);
            // The last removal releases the connection point as a COM object, which a managed one is not.
            Assert.Throws<ArgumentException>(() => ev.remove_OverFlow(o));
            // Sinks is empty even though the removal threw, so the sink must be detached before
            // the release step that raises the exception.
            Assert.Empty(c.Point<_DICMPv50Events>().Sinks);
        }

        [Fact]
        public void AxIcmp_MulticasterRelaysWithAxHostAsSender()
        {
            AxICMP ax = StandInContainer.Unhosted<AxICMP>();
            // Logging sender == ax checks that the multicaster raises the wrapper's events with
            // the AxHost itself as sender, not with the sink.
            ax.EchoReply += (sender, e) => log.Add((sender == ax) + " " + e.address + " " + e.responseTime + " " + e.err + " " + e.nodeID);
            ax.OverFlow += (sender, e) => log.Add((sender == ax) + " " + e.max);
            ICMPV50Lib._DICMPv50Events sink = new AxICMPEventMulticaster(ax);
            sink.EchoReply("127.0.0.1", 3, 11010, "n2");
            sink.OverFlow(4);
            Assert.Equal(new[] { "True 127.0.0.1 3 11010 n2", "True 4" }, log);
        }

        [Fact]
        public void SydaLia_EngineAndSettingsEvents()
        {
            var c = new StandInContainer(typeof(__InventoryEngine), typeof(__InventorySettings));
            var engine = c.Provider<__InventoryEngine_Event>();
            __InventoryEngine_InventoryCompleteEventHandler done = () => log.Add("complete");
            engine.InventoryStarted += () => log.Add("started");
            engine.InventoryCanceled += () => log.Add("canceled");
            engine.InventoryComplete += done;
            engine.InventoryComplete += () => log.Add("complete 2");
            engine.InventoryCompleteFailed += () => log.Add("failed");
            c.Fire<__InventoryEngine>(s => s.InventoryStarted());
            c.Fire<__InventoryEngine>(s => s.InventoryComplete());
            // After done is removed, the second InventoryComplete reaches only the other handler,
            // which is why "complete 2" appears twice and "complete" once.
            engine.InventoryComplete -= done;
            c.Fire<__InventoryEngine>(s => s.InventoryComplete());
            c.Fire<__InventoryEngine>(s => s.InventoryCanceled());
            c.Fire<__InventoryEngine>(s => s.InventoryCompleteFailed());
            Assert.Equal(new[] { "started", "complete", "complete 2", "complete 2", "canceled", "failed" }, log);

            // The handler writes through its ref parameter, and Fire is expected to copy that back
            // into v, so 8 becomes "ConcurrentNodes=8".
            c.Provider<__InventorySettings_Event>().Changed += (ref string name, ref object value) => value = name + "=" + value;
            string n = "ConcurrentNodes";
            object v = 8;
            c.Fire<__InventorySettings>(s => s.Changed(ref n, ref v));
            Assert.Equal("ConcurrentNodes=8", v);
        }

        [Fact]
        public void SydaLia_ActiveNodeEventsWriteBack()
        {
            var c = new StandInContainer(typeof(__ActiveNodes));
            var nodes = c.Provider<__ActiveNodes_Event>();
            nodes.InventoryStarted += (ref InventoryNode node) => log.Add("started " + (node == null));
            nodes.InventoryStatus += (ref InventoryNode node, ref short percent) => percent += 25;
            nodes.InventoryFailed += (ref InventoryNode node, ref string error) => error = "seen: " + error;
            nodes.InventoryCanceled += (ref InventoryNode node) => log.Add("canceled");
            nodes.InventoryComplete += (ref InventoryNode node) => log.Add("complete");
            InventoryNode none = null;
            short p = 50;
            string err = "timeout";
            // InventoryCanceled is never fired, and the status and failure handlers write no log
            // entry, so the log holds just "started True" and "complete".
            c.Fire<__ActiveNodes>(s => s.InventoryStarted(ref none));
            c.Fire<__ActiveNodes>(s => s.InventoryStatus(ref none, ref p));
            c.Fire<__ActiveNodes>(s => s.InventoryFailed(ref none, ref err));
            c.Fire<__ActiveNodes>(s => s.InventoryComplete(ref none));
            Assert.Equal(new[] { "started True", "complete" }, log);
            // The status handler adds 25 to the by-ref percent, and the assert requires that to
            // reach the caller: 50 + 25 = 75.
            Assert.Equal(75, p);
            Assert.Equal("seen: timeout", err);
        }

        [Fact]
        public void MelmeDor_SettingsAndTableEvents()
        {
            var c = new StandInContainer(typeof(__Settings), typeof(__MIBTable));
            // The handler unboxes 2, adds 1 and boxes 3 into the by-ref value, which the assert
            // below expects to see in v.
            c.Provider<__Settings_Event>().add_Changed((ref string name, ref object value) => value = (int)value + 1);
            string n = "SNMPRetries";
            object v = 2;
            c.Fire<__Settings>(s => s.Changed(ref n, ref v));
            Assert.Equal(3, v);

            var table = c.Provider<__MIBTable_Event>();
            __MIBTable_UnSupportedTableEventHandler un = () => log.Add("unsupported");
            table.add_UnSupportedTable(un);
            table.add_UnSupportedTable(() => log.Add("unsupported 2"));
            table.add_CustomCellFormating((int row, int col, ref string value, ref string parsed) => parsed = row + "," + col + ":" + value);
            table.add_CustomHeaderFormating((int index, ref string value, ref string parsed) => parsed = index + ":" + value);
            table.add_SelChange((ref string selected) => log.Add("sel " + selected));
            table.add_Continue((ref bool cancel) => cancel = true);
            string cell = "up", shown = null, header = "ifOperStatus", title = null, oid = "1.3.6.1.2.1.2.2";
            bool stop = false;
            c.Fire<__MIBTable>(s => s.UnSupportedTable());
            // Once un is removed, the second UnSupportedTable reaches only the remaining handler,
            // which gives the log "unsupported", "unsupported 2", "unsupported 2".
            table.remove_UnSupportedTable(un);
            c.Fire<__MIBTable>(s => s.UnSupportedTable());
            c.Fire<__MIBTable>(s => s.CustomCellFormating(2, 3, ref cell, ref shown));
            c.Fire<__MIBTable>(s => s.CustomHeaderFormating(1, ref header, ref title));
            c.Fire<__MIBTable>(s => s.SelChange(ref oid));
            c.Fire<__MIBTable>(s => s.Continue(ref stop));
            Assert.Equal(new[] { "unsupported", "unsupported 2", "unsupported 2", "sel 1.3.6.1.2.1.2.2" }, log);
            // The cell handler formats row, column and value as "2,3:up", and the header handler
            // gives "1:ifOperStatus" from index 1.
            Assert.Equal("2,3:up", shown);
            Assert.Equal("1:ifOperStatus", title);
            Assert.True(stop);
        }

        [Fact]
        public void MelmeDor_TreeEvents()
        {
            var c = new StandInContainer(typeof(__MIBXTree), typeof(__SingleMIBTree));
            var x = c.Provider<__MIBXTree_Event>();
            var single = c.Provider<__SingleMIBTree_Event>();
            x.add_SelectionChanged((ref OID oid) => log.Add("x selection " + (oid == null)));
            x.add_KeyPress((ref short key) => key = 13);
            single.add_OIDDoubleClick((ref OID oid) => log.Add("single double-click"));
            single.add_MouseDown((ref short button, ref short shift, ref float px, ref float py) => log.Add("single mouse " + button + " " + px + "," + py));
            OID none = null;
            short k = 65, b = 1, sh = 0;
            float fx = 1.5f, fy = 2.5f;
            c.Fire<__MIBXTree>(s => s.SelectionChanged(ref none));
            c.Fire<__MIBXTree>(s => s.KeyPress(ref k));
            c.Fire<__SingleMIBTree>(s => s.OIDDoubleClick(ref none));
            c.Fire<__SingleMIBTree>(s => s.MouseDown(ref b, ref sh, ref fx, ref fy));
            // No KeyPress handler is attached to the single tree, so this fire leaves k at 13, the
            // value the other tree's handler set.
            c.Fire<__SingleMIBTree>(s => s.KeyPress(ref k));
            Assert.Equal(new[] { "x selection True", "single double-click", "single mouse 1 1.5,2.5" }, log);
            Assert.Equal(13, k);
        }

        [Fact]
        public void SinkHelpers_DropCallsWithoutDelegate()
        {
            // NewSink gives sink helpers with no delegates set; calls on them must do nothing and
            // leave by-ref arguments as they were.
            var echo = StandInContainer.NewSink<_DICMPv50Events_SinkHelper>();
            echo.EchoReply("127.0.0.1", 1, 0, "n");
            echo.OverFlow(1);
            var tree = StandInContainer.NewSink<__MIBTree_SinkHelper>();
            short key = 65;
            tree.KeyPress(ref key);
            // key stays 65 because no KeyPress delegate was set; once one is assigned, the call
            // through the interface runs it and sets 66.
            Assert.Equal(65, key);
            tree.m_KeyPressDelegate = (ref short k) => k = 66;
            ((__MIBTree)tree).KeyPress(ref key);
            Assert.Equal(66, key);
            var browser = StandInContainer.NewSink<__MIBBrowser_SinkHelper>();
            string columns = "Name,Value";
            // With no delegate the first MoveColumn keeps "Name,Value"; after the delegate is set
            // the second call rewrites it.
            browser.MoveColumn(ref columns);
            browser.m_MoveColumnDelegate = (ref string list) => list = "Value,Name";
            browser.MoveColumn(ref columns);
            Assert.Equal("Value,Name", columns);
            var import = StandInContainer.NewSink<__ImportMIBX_SinkHelper>();
            string name = "sysDescr", value = "1.3.6.1.2.1.1.1";
            bool keep = false;
            import.OID(ref name, ref value, ref keep);
            import.m_OIDDelegate = (ref string oidName, ref string oidValue, ref bool flag) => flag = oidName == "sysDescr";
            import.OID(ref name, ref value, ref keep);
            // The delegate sets flag only when oidName is "sysDescr", which holds here, so keep
            // turns true on the second call.
            Assert.True(keep);
            // DblClick on a helper without a delegate is expected to return without throwing.
            StandInContainer.NewSink<__ManageMIBs_SinkHelper>().DblClick();
            var nodes = StandInContainer.NewSink<__ActiveNodes_SinkHelper>();
            InventoryNode none = null;
            short p = 10;
            nodes.InventoryStatus(ref none, ref p);
            // No InventoryStatus delegate is set, so the by-ref percent keeps its value of 10.
            Assert.Equal(10, p);
        }
    }
}
