/*
 * Loads one entity instance from the information service and wraps its row as a ManagementObject.
 * The entity type is named by EntityName, and the ID string carries its key values in brackets.
 * PopulateEntity reads the type's property metadata, builds a WHERE clause from the bracketed keys
 * and keeps the first matching row in SelectedEntity. MakeEntityFromRow copies each column into a
 * typed PropertyData. It adds each navigation property as a deferred Func that runs
 * GetChildEntities only when invoked, and that builds children through MakeEntityFromRow again.
 * Queries go through the instance field _connection, which PopulateEntity and GetEntityData set
 * before they query.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Reflection;
using ValteMex.InformationService.InformationServiceClient;

namespace ValteMex.ConfigManagement.Core.Tasks
{
    public class EntityPopulate
    {
        public string EntityName { get; set; }
        public string EntityKey { get; set; }

        /// <summary>
        /// Stays null after a failed PopulateEntity, because it is cleared before the query runs.
        /// </summary>
        public ManagementObject SelectedEntity { get; set; }

        #region Data fetch

        private InformationServiceConnection _connection;
        private Dictionary<string, Property> entityProperties;

        /// <summary>
        /// The in-process service is used whenever AdvancedTask._SWISInprocService is set, and the
        /// remote InfoService otherwise. The connection and the metadata query follow that same
        /// choice.
        /// </summary>
        public void PopulateEntity(string EntityID)
        {
            if (AdvancedTask._SWISInprocService != null)
            {
                _connection = InfoServiceInProc.OpenConnection();
            }
            else
            {
                _connection = InfoService.OpenConnection();
            }
            entityProperties = GetPropertiesForEntity(EntityName);

            // Cleared first so that a throw later in this method cannot leave a previous entity's
            // result in place.
            SelectedEntity = null;

            string query;
            bool conditionAdded = false;
            // Braces are doubled because the key text becomes part of the string.Format pattern
            // below, which turns "{{" back into "{". A key value "{a}" therefore reaches the query
            // as "{a}" instead of breaking the format.
            EntityID = EntityID.Replace("{", "{{");
            EntityID = EntityID.Replace("}", "}}");

            // Matches each bracketed segment. "Orion.Nodes[NodeID=5][Vendor=x]" yields
            // "[NodeID=5]" and "[Vendor=x]".
            string keysPattern = "\\[[^\\]]+\\]";

            MatchCollection keyMatches = Regex.Matches(EntityID, keysPattern);

            query = "SELECT {0} FROM {1} WHERE ";




            foreach (Match key in keyMatches)
            {
                // '[memberId=1111396]' -> member id = 1111396
                string match = key.Value.Replace("[", "");
                // After the brackets are stripped, the text is split at "=", and only the first
                // two pieces are used. A segment with no "=" throws IndexOutOfRangeException.
                match = match.Replace("]", "");
                string[] values = match.Split('=');

                // Conditions after the first are joined with AND. The two segments above give
                // "WHERE NodeID = 5 AND Vendor = x".
                if (conditionAdded)
                {
                    query += " AND ";
                }

                // Values are inserted exactly as written in the ID, so quoting for string values
                // has to be part of the ID text itself.
                query = query + values[0] + " = " + values[1];

                conditionAdded = true;
            }

            // Fills {0} with the non-navigable property names and {1} with the entity type, e.g.
            // "SELECT NodeID, Caption FROM Orion.Nodes WHERE NodeID = 5".
            string sqlQuery = string.Format(query,
                        // select field names that aren't navigation properties
                        string.Join(", ", entityProperties.Values.Where(prop => !prop.IsNavigable).Select(prop => prop.Name).ToArray()),
                        EntityName);

            // Runs on the connection opened at the start of this method.
            DataTable entityData = Query(sqlQuery);

            // Only the first row is used; extra matches are ignored. Navigation properties are
            // attached for lazy loading because the last argument is true.
            if (entityData.Rows.Count > 0)
            {

                SelectedEntity = MakeEntityFromRow(entityData.Rows[0], EntityName, entityProperties, true);
                return;
            }
            else
                Logger.LogMessage("Could not get valid entity data for " + EntityID, Logger.Type.LogError, MethodBase.GetCurrentMethod());

            // Reached only when no row matched; the error is logged above and then thrown, so
            // callers get an exception rather than a null SelectedEntity.
            throw new Exception("Could not get valid entity data for " + EntityID);

        }

        /// <summary>
        /// Always uses the in-process service and returns every row of the entity, with no filter
        /// and only the non-navigable columns. The parameter hides the EntityName property.
        /// </summary>
        public DataTable GetEntityData(string EntityName)
        {
            // Replaces _connection and entityProperties, so this call changes the state that a
            // later lazy child load of this instance will read.
            _connection = InfoServiceInProc.OpenConnection();
            entityProperties = InfoServiceInProc.GetPropertiesForEntity(EntityName);

            var sqlQuery = string.Format("SELECT {0} FROM {1}",
                  // select field names that aren't navigation properties
                  string.Join(", ", entityProperties.Values.Where(prop => !prop.IsNavigable).Select(prop => prop.Name).ToArray()),
                  EntityName);

            return Query(sqlQuery);
        }

        /// <summary>
        /// Returns only the key properties of the entity, indexed by name; the entity name is
        /// quote-escaped before it is put into the query.
        /// </summary>
        public Dictionary<string, Property> GetKeysForEntity(string entity)
        {
            return InfoServiceInProc.CreateQuery<Property>(
                string.Format("SELECT Name, IsKey FROM Metadata.Property WHERE EntityName='{0}'" + "AND IsKey", InfoServiceInProc.EscapeQuotes(entity)))
                .ToDictionary(prop => prop.Name);
        }

        /// <summary>
        /// Reads the property metadata for an entity type, leaving out the Uri property. It uses
        /// the in-process context when the in-process service is set and the remote service
        /// otherwise, and it is also called for child types during lazy loads.
        /// </summary>
        private static Dictionary<string, Property> GetPropertiesForEntity(string entity)
        {
            if (AdvancedTask._SWISInprocService != null)
            {
                return InfoServiceInProc.CreateQuery<Property>(
                string.Format(
                    "SELECT Name, Type, IsNavigable, IsKey FROM Metadata.Property WHERE EntityName='{0}' AND Name<> 'Uri'", InfoServiceInProc.EscapeQuotes(entity)))
                    .ToDictionary(prop => prop.Name);
            }
            // Both branches quote-escape the entity name with InfoServiceInProc.EscapeQuotes, so
            // the remote query gets the same "''" escaping.
            return InfoService.CreateQuery<Property>(
                string.Format(
                "SELECT Name, Type, IsNavigable, IsKey FROM Metadata.Property WHERE EntityName='{0}'" + "AND Name<> 'Uri'",
                InfoServiceInProc.EscapeQuotes(entity)))
                .ToDictionary(prop => prop.Name);
        }

        /// <summary>
        /// Lookup ignores case, so "system.int32" also maps to Int32. Guid, DateTime and Type
        /// values are carried as strings.
        /// </summary>
        private static Dictionary<string, PropertyType> swisTypeToConfigType = new Dictionary<string, PropertyType>(StringComparer.OrdinalIgnoreCase) {
        { "System.Byte", PropertyType.Byte },
        { "System.Int16", PropertyType.Int16 },
        { "System.Int32", PropertyType.Int32 },
        { "System.Guid", PropertyType.String },
        { "System.Double", PropertyType.Double },
        { "System.Boolean", PropertyType.Bool },
        { "System.DateTime", PropertyType.String },
        { "System.Single", PropertyType.Single },
        { "System.String", PropertyType.String },
        { "System.Char", PropertyType.Char },
        { "System.Type", PropertyType.String }
    };

        /// <summary>
        /// Any type name not in the table, including entity type names of navigation targets, falls
        /// back to InstanceRef.
        /// </summary>
        private static PropertyType MapPropertyType(string type)
        {
            PropertyType ret;
            if (swisTypeToConfigType.TryGetValue(type, out ret))
            {
                return ret;
            }
            return PropertyType.InstanceRef;
        }

        /// <summary>
        /// Runs a query on the current _connection and returns the filled table. The command is
        /// disposed when the block ends, and the returned table is kept.
        /// </summary>
        private DataTable Query(string swql)
        {

            using (var cmd = new InformationServiceCommand(swql, _connection))
            {
                var dataAdapter = new InformationServiceDataAdapter(cmd);
                var dataTable = new DataTable();

                dataAdapter.Fill(dataTable);
                return dataTable;

            }
        }

        /// <summary>
        /// Builds one property per result column, with its type mapped from metadata. Every column
        /// name must be a key in properties, or the lookup throws KeyNotFoundException.
        /// </summary>
        private ManagementObject MakeEntityFromRow(DataRow dataRow, string entityName, Dictionary<string, Property> properties,
                                         bool includeChildEntities)
        {

            var instance = new ManagementObject(entityName);

            foreach (DataColumn dataColumn in dataRow.Table.Columns)
            {
                var columnName = dataColumn.ColumnName;

                var prop = new PropertyData(columnName, MapPropertyType(properties[columnName].Type), false);
                // The raw cell is stored as is, so missing values arrive as DBNull.Value rather
                // than null.
                prop.Value = dataRow[dataColumn];

                instance.Properties.Add(prop);
            }

            // Each navigation property becomes a PropertyData whose Value is a Func. No child
            // query runs until a consumer invokes it, and each invocation queries again.
            if (includeChildEntities)
            {
                foreach (var navigationProp in properties.Values.Where(prop => prop.IsNavigable))
                {
                    // set a closure over the navigation property
                    Property savedNavProp = navigationProp;

                    // Holds the delegate under the navigation property's name with type
                    // InstanceRef, in place of any loaded data.
                    var nonExistingNavigationProperty = new PropertyData(navigationProp.Name, PropertyType.InstanceRef, false);
                    // The delegate captures the DataRow, so the row must stay readable for as long
                    // as the delegate may be called.
                    nonExistingNavigationProperty.Value = new Func<object>(() => GetChildEntities(dataRow, entityName, properties, savedNavProp));

                    instance.Properties.Add(nonExistingNavigationProperty);
                }
            }


            return instance;
        }

        /// <summary>
        /// Loads the children reached through one navigation property of a parent row. It queries
        /// the parent entity again, selects the child's columns through the navigation path and
        /// filters by the parent's key values.
        /// </summary>
        private IEnumerable<ManagementObject> GetChildEntities(DataRow parent, string parentEntityName,
                                               Dictionary<string, Property> parentProperties, Property navigationProp)
        {
            var parentDelimiter = parentEntityName.LastIndexOf('.');
            // Strips the namespace: "Orion.Nodes" gives "Nodes", and a name without a dot is kept
            // whole because LastIndexOf returns -1.
            var parentNameNoNamespace = parentEntityName.Substring(parentDelimiter + 1);


            // A navigation property "Interfaces" on "Orion.Nodes" gives the prefix
            // "Nodes.Interfaces.", so each child column is selected as "Nodes.Interfaces.Name".
            var childPrefix = parentNameNoNamespace + "." + navigationProp.Name + ".";
            // navigationProp.Type holds the child entity's type name here, so that type's metadata
            // describes the child columns.
            var childProperties = GetPropertiesForEntity(navigationProp.Type);


            var joinProperties = new Dictionary<string, string>();

            // all primary keys in the same order
            foreach (var key in parentProperties.Values.Where(prop => prop.IsKey))
            {
                // Every key value is converted to text, quote-escaped and wrapped in single
                // quotes: NodeID 5 becomes "NodeID='5'".
                joinProperties.Add(key.Name, string.Format("'{0}'", InfoServiceInProc.EscapeQuotes(Convert.ToString(parent[key.Name]))));
            }
            
            // The FROM clause names the parent entity, not the child; the children come through
            // the prefixed navigation columns. Several keys are joined with " AND ".
            var sqlQuery = string.Format("SELECT {0} FROM {1} WHERE {2}",
                  // select field names that aren't navigation properties
                                         string.Join(", ", childProperties.Values.Where(prop => !prop.IsNavigable).Select(prop => childPrefix + prop.Name).ToArray()),
                                         parentEntityName,
                                         string.Join(" AND ", (from pair in joinProperties
                                                              select string.Format("{0}={1}", pair.Key, pair.Value)).ToArray()));

            // Runs on _connection at the time the delegate is invoked, which may differ from the
            // connection used for the parent row.
            DataTable child = Query(sqlQuery);

            // The navigation is answered as a LEFT JOIN: a parent without children gives one row of NULLs.
            return (from DataRow row in child.Rows
                    where !row.ItemArray.All(value => value is DBNull)
                    select MakeEntityFromRow(row, navigationProp.Type, childProperties, true)).ToList();

        }




        #endregion


    }
}
