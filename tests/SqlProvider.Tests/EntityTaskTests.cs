/*
 * Drives the task language against the SQL provider's in-process service. Scripts take an entity
 * argument by key, fetch it, walk its Interfaces navigation and call functions on its properties.
 * EntityPopulate lists an entity's rows and keys, as a picker would.
 */
using System.Data;
using System.Linq;
using ValteMex.ConfigManagement.Core.Tasks;
using Xunit;

namespace SqlProvider.Tests
{
    /// <summary>The task language's entity arguments, rows and keys in process on the SQL provider.</summary>
    public class EntityTaskTests
    {
        public EntityTaskTests()
        {
            // The field is static, so every AdvancedTask uses the service that SqlProviderTests
            // created.
            AdvancedTask._SWISInprocService = SqlProviderTests.Service;
        }

        [Fact]
        public void EntityArgumentIsFetchedAndItsNavigationWalked()
        {
            var task = new AdvancedTask();
            task.LoadScript("script NodeIfaces (Net.Nodes @Node)\n{\n    cli {hostname @Node.Caption}\n" +
                "    foreach (@iface in @Node.Interfaces)\n    {\n        cli {interface @iface.Name}\n    }\n" +
                "    string @oct = GetOctet(@Node.IPAddress, 4)\n    cli {! last octet @oct}\n}\n");
            // The argument is given as a key filter. The node with NodeID 2 is fetched, and the
            // output lists its three interfaces and the fourth octet of its IP address.
            task.PopulateArguments("@Node", "[NodeID=2]");
            Assert.Equal("hostname edge-sw-02\ninterface FastEthernet0/1\ninterface FastEthernet0/2\ninterface GigabitEthernet0/1\n! last octet 12\n",
                task.ExecuteScript());

            // The previous argument is cleared before a new one is bound. Node 4 has no
            // interfaces, so the foreach writes nothing.
            task.ClearAllArguments();
            task.PopulateArguments("@Node", "[NodeID=4]");
            Assert.Equal("hostname lab-srv-04\n! last octet 14\n", task.ExecuteScript());
        }

        [Fact]
        public void EntityRowsAndKeysForAPicker()
        {
            var populate = new EntityPopulate();
            DataTable rows = populate.GetEntityData("Net.Nodes");
            Assert.Equal(new[] { "1,core-rtr-01", "2,edge-sw-02", "3,fw-03", "4,lab-srv-04", "5,access-sw-05" },
                rows.Rows.Cast<DataRow>().Select(r => r["NodeID"] + "," + r["Caption"]).ToArray());
            Assert.Equal(new[] { "NodeID" }, populate.GetKeysForEntity("Net.Nodes").Keys.ToArray());
        }
    }
}
