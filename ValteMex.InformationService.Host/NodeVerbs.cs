using System.Data.SqlClient;

namespace ValteMex.InformationService.Host
{
    /// <summary>
    /// Verbs of Net.Nodes, named by the schema as codeBehind "ValteMex.InformationService.Host.NodeVerbs, ValteMex.InformationService.Host".
    /// </summary>
    public class NodeVerbs
    {
        /// <summary>
        /// Marks a node unmanaged; returns the number of nodes changed.
        /// </summary>
        public static int Unmanage(int nodeId)
        {
            using (var connection = new SqlConnection(new PluginConnectionStringProvider().ConnectionString))
            using (var command = new SqlCommand("UPDATE Nodes SET Unmanaged = 1 WHERE NodeID = @nodeId", connection))
            {
                command.Parameters.AddWithValue("@nodeId", nodeId);
                connection.Open();
                return command.ExecuteNonQuery();
            }
        }
    }
}
