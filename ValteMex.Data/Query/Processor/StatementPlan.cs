/*
 * Binds one SELECT to the schema and compiles its expressions into nodes for the in-memory
 * pipeline. The constructor works in order: it turns sources and joins into steps, links them to
 * Root, and compiles the ON conditions. It then expands SELECT *, compiles WHERE, decides whether
 * the statement is grouped, compiles the output columns, and adds hidden ORDER BY columns.
 * Resolving names can append navigation steps and register columns on entity references as a side
 * effect, so each entity's row offset is assigned only at the very end. Lookups share the alias,
 * navigation and per-type property caches kept in the fields.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ValteMex.Data.Entity;
using ValteMex.Data.Entity.SchemaModel;
using ValteMex.Data.SWQL.AST;
using ValteMex.InformationService.Addons;
using Tuple = ValteMex.Data.Query.Tuple;

namespace ValteMex.Data.Query.Processor
{
    /// <summary>How an entity joins the rows built before it (the first source has none).</summary>
    internal sealed class JoinStep
    {
        public EntityRef Entity;
        public JoinType Type;
        /// <summary>
        /// True for comma-separated sources after the first; such steps have no ON and join as a
        /// cross product.
        /// </summary>
        public bool Cross;
        public Node On;
        /// <summary>
        /// Set only for explicit JOIN clauses; Rewrite reuses it for pass-through.
        /// </summary>
        public SwqlExpression OnAst;
        /// <summary>
        /// Non-null only for navigation steps created by Navigate, as pairs of (from column, target
        /// column).
        /// </summary>
        public List<KeyValuePair<PropertyRef, PropertyRef>> Keys;
    }

    internal sealed class AggregateSpec
    {
        public string Function;
        public bool Distinct;
        /// <summary>
        /// Null for COUNT(*); otherwise compiled over the joined member rows, not the group row.
        /// </summary>
        public Node Argument;
        public Type Type;
    }

    /// <summary>Grouped compilation: GROUP BY keys then aggregates form the group row.</summary>
    internal sealed class GroupScope
    {
        /// <summary>
        /// Original GROUP BY expressions, matched by Same so that an identical expression in
        /// SELECT, HAVING or ORDER BY reads its key slot.
        /// </summary>
        public readonly List<SwqlExpression> KeyAsts = new List<SwqlExpression>();
        public readonly List<Node> Keys = new List<Node>();
        public readonly List<AggregateSpec> Aggregates = new List<AggregateSpec>();
    }

    /// <summary>
    /// One SELECT bound to the schema: its entities (sources, joins and navigation targets, in join
    /// order), compiled expressions, and the in-memory pipeline up to projection and DISTINCT.
    /// </summary>
    internal sealed partial class StatementPlan
    {
        readonly QueryExecutionContext _context;
        readonly SelectStatement _statement;
        readonly List<JoinStep> _steps = new List<JoinStep>();
        /// <summary>
        /// Alias to entity for FROM and JOIN sources only, compared without regard to case.
        /// </summary>
        readonly Dictionary<string, EntityRef> _aliases = new Dictionary<string, EntityRef>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Navigation targets keyed by "alias.Property", so repeated paths share one join.
        /// </summary>
        readonly Dictionary<string, EntityRef> _navigations = new Dictionary<string, EntityRef>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Property lookup cached per entity type, shared by every alias of that type.
        /// </summary>
        readonly Dictionary<EntityType, Dictionary<string, Property>> _properties = new Dictionary<EntityType, Dictionary<string, Property>>();
        /// <summary>
        /// Dynamic entity types whose provider listed no columns; any column name is accepted for
        /// them.
        /// </summary>
        readonly HashSet<EntityType> _unchecked = new HashSet<EntityType>();
        readonly List<Node> _output = new List<Node>();
        Node _where;
        Node _having;
        GroupScope _group;

        public StatementPlan(QueryExecutionContext context, SelectStatement statement, bool allowHiddenSortColumns)
        {
            _context = context;
            _statement = statement;
            if (statement.FromClause.Sources.Count == 0)
                throw new EntityQueryException("A query needs a FROM clause.");
            foreach (SourceExpression source in statement.FromClause.Sources)
                _steps.Add(new JoinStep { Entity = AddSource(source), Type = JoinType.Inner, Cross = _steps.Count > 0 });
            foreach (JoinClause join in statement.FromClause.Joins)
                _steps.Add(new JoinStep { Entity = AddSource(join.Source), Type = join.Type, OnAst = join.OnFragment });
            Root = _steps[0].Entity;
            // Navigate can append steps while ON conditions compile. Those steps already have On
            // set and no OnAst.
            for (int i = 0; i < _steps.Count; i++)
            {
                if (i > 0)
                    Root.AddLinked(_steps[i].Entity.Alias, _steps[i].Entity);
                if (_steps[i].OnAst != null)
                    _steps[i].On = Compile(_steps[i].OnAst, null);
            }
            ExpandStar();
            if (statement.WhereClause.IsDefined)
                _where = Compile(statement.WhereClause.Expression, null);

            var columns = statement.SelectClause.Columns;
            // A statement is grouped if it has GROUP BY, HAVING, or an aggregate in SELECT. An
            // aggregate only in ORDER BY does not make it grouped.
            bool grouped = statement.GroupBy.IsDefined || columns.Any(c => HasAggregate(c.Expression))
                || (statement.GroupBy.Having != null && statement.GroupBy.Having.IsDefined);
            if (grouped)
            {
                _group = new GroupScope();
                foreach (SwqlExpression key in statement.GroupBy.Expressions)
                {
                    _group.KeyAsts.Add(key);
                    // Keys compile without a scope because they are evaluated on joined rows
                    // inside Group.
                    _group.Keys.Add(Compile(key, null));
                }
                if (statement.GroupBy.Having != null && statement.GroupBy.Having.IsDefined)
                    _having = Compile(statement.GroupBy.Having.Expression, _group);
            }

            for (int i = 0; i < columns.Count; i++)
            {
                Node node = Compile(columns[i].Expression, _group);
                _output.Add(node);
                var name = columns[i].Expression as EntityExpression;
                // Binding is set only for plain name columns, which resolve again to the same
                // PropertyRef.
                columns[i].Binding = name == null ? null : Resolve(name);
                var column = node as ColNode;
                // The first output column that uses a stored column claims it, with its output
                // index and alias. Repeats and computed columns become computed properties on
                // Root. A repeated alias "Name" at index 3 gets the key "Name#3".
                if (column != null && column.Ref.Ordinal == -1)
                {
                    column.Ref.Ordinal = i;
                    column.Ref.OutputName = columns[i].Alias;
                }
                else
                {
                    string key = Root.ComputedPropertyRefs.ContainsKey(columns[i].Alias) ? columns[i].Alias + "#" + i : columns[i].Alias;
                    Root.ComputedPropertyRefs[key] = new ComputedPropertyRef(columns[i].Alias, new ConceptualPropertyType(node.Type), i);
                }
            }
            VisibleCount = _output.Count;

            SortKeys = new List<KeyValuePair<int, bool>>();
            foreach (OrderByColumn order in statement.OrderBy.Columns)
            {
                // An ORDER BY item naming an output alias reuses that index; anything else becomes
                // a hidden column after the visible ones, and only when hidden sort columns are
                // allowed.
                int index = OutputIndex(order);
                if (index < 0)
                {
                    if (!allowHiddenSortColumns)
                        throw new EntityQueryException("ORDER BY of a UNION must name output columns.");
                    index = _output.Count;
                    _output.Add(Compile(order.Expression, _group));
                }
                SortKeys.Add(new KeyValuePair<int, bool>(index, order.SortDirection == SortDirection.Descending));
            }

            // Offsets are assigned in step order: entities with 3 and 2 columns get offsets 0 and
            // 3, and Width becomes 5. An entity with no referenced column is given one first, so
            // it still has a slot.
            int offset = 0;
            foreach (JoinStep step in _steps)
            {
                if (step.Entity.ColumnCount == 0)
                    EnsureOneColumn(step.Entity);
                step.Entity.Offset = offset;
                offset += step.Entity.ColumnCount;
            }
            Width = offset;
        }

        public EntityRef Root { get; private set; }

        public int VisibleCount { get; private set; }

        public int Width { get; private set; }

        /// <summary>(output index, descending) pairs; indexes past VisibleCount are hidden sort columns.</summary>
        public List<KeyValuePair<int, bool>> SortKeys { get; private set; }

        public Type[] OutputTypes
        {
            get { return _output.Take(VisibleCount).Select(n => n.Type).ToArray(); }
        }

        /// <summary>
        /// Only named entities are allowed as sources, and an alias may be used once per statement.
        /// </summary>
        EntityRef AddSource(SourceExpression source)
        {
            var name = source.Expression as EntityExpression;
            if (name == null)
                throw new EntityQueryException("FROM needs an entity name.");
            if (_aliases.ContainsKey(source.Alias))
                throw new EntityQueryException(string.Format("The alias {0} is used twice.", source.Alias));
            EntityRef entityRef = MakeEntityRef(source.Alias, name.FullName);
            _aliases.Add(source.Alias, entityRef);
            return entityRef;
        }

        EntityRef MakeEntityRef(string alias, string entityName)
        {
            EntityType entity;
            if (!_context.Schema.TryGetEntity(entityName, out entity))
                throw new EntityQueryException(string.Format("Entity {0} not found", entityName));
            StorageElement storage;
            // The Boolean result is ignored, so storage is whatever the call leaves in it when no
            // storage entity exists.
            _context.Schema.GetStorageEntity(entity.FullName, out storage);
            IDataProvider provider;
            // The provider must be a DataProvider, since both scanning and pass-through call its
            // members.
            if (!_context.Catalog.TryGetDataProviderForEntity(entity.FullName, out provider) || !(provider is DataProvider))
                throw new EntityQueryException(string.Format("No data provider for entity {0}", entity.FullName));
            return new EntityRef(alias, entity, storage) { Provider = (DataProvider)provider };
        }

        Dictionary<string, Property> PropertiesOf(EntityRef entityRef)
        {
            Dictionary<string, Property> props;
            if (!_properties.TryGetValue(entityRef.Entity, out props))
            {
                props = new Dictionary<string, Property>(StringComparer.OrdinalIgnoreCase);
                // Dynamic entities then add the provider's columns, which replace schema
                // properties with the same name.
                foreach (Property p in entityRef.Entity.GetProperties(true))
                    props[p.Name] = p;
                if (entityRef.Entity.IsDynamic)
                {
                    List<Property> columns = entityRef.Provider.GetEntityColumns(entityRef.Entity.FullName).ToList();
                    foreach (Property p in columns)
                        props[p.Name] = p;
                    if (columns.Count == 0)
                        _unchecked.Add(entityRef.Entity);
                }
                _properties.Add(entityRef.Entity, props);
            }
            return props;
        }

        bool TryGetColumn(EntityRef entityRef, string name, out PropertyRef column)
        {
            column = null;
            Property p;
            Dictionary<string, Property> props = PropertiesOf(entityRef);
            if (!props.TryGetValue(name, out p))
            {
                // A dynamic entity whose provider lists no columns accepts any name.
                if (!_unchecked.Contains(entityRef.Entity))
                    return false;
                // Accepted names are added to the cache as System.Object properties, so a second
                // use finds the same Property.
                p = new Property { Name = name, TypeName = "System.Object", OwnerEntity = entityRef.Entity };
                props.Add(name, p);
            }
            if (p.IsNavigable == true)
                throw new EntityQueryException(string.Format("{0}.{1} is a navigation property, not a column", entityRef.Entity.FullName, p.Name));
            column = entityRef.GetColumn(p);
            return true;
        }

        void EnsureOneColumn(EntityRef entityRef)
        {
            // Prefers a key property; OrderByDescending puts IsKey == true first, and otherwise
            // the first non-navigation property is used.
            Property p = PropertiesOf(entityRef).Values.Where(x => x.IsNavigable != true).OrderByDescending(x => x.IsKey == true).FirstOrDefault();
            if (p == null)
                throw new EntityQueryException(string.Format("Entity {0} has no columns", entityRef.Entity.FullName));
            entityRef.GetColumn(p);
        }

        /// <summary>SELECT * becomes every non-navigation property of every source, in order.</summary>
        void ExpandStar()
        {
            var columns = _statement.SelectClause.Columns;
            if (!columns.Any(c => IsStar(c.Expression)))
                return;
            var expanded = new List<ColumnExpression>();
            foreach (ColumnExpression column in columns)
            {
                if (!IsStar(column.Expression))
                {
                    expanded.Add(column);
                    continue;
                }
                // Navigation steps are skipped. The star is replaced in place by every column of
                // each source and explicit join, in step order.
                foreach (JoinStep step in _steps.Where(s => s.Keys == null))
                {
                    foreach (Property p in PropertiesOf(step.Entity).Values.Where(x => x.IsNavigable != true))
                    {
                        string alias = p.Name;
                        // A clashing alias gets a counter: a second ID becomes ID1, a third ID2.
                        for (int n = 1; expanded.Any(c => string.Equals(c.Alias, alias, StringComparison.OrdinalIgnoreCase)); n++)
                            alias = p.Name + n;
                        expanded.Add(new ColumnExpression(new EntityExpression(step.Entity.Alias, p.Name), alias, false));
                    }
                }
            }
            // The shared AST is updated, so Rewrite and QueryProcessor later see the expanded
            // column list.
            _statement.SelectClause.Columns = expanded.AsReadOnly();
        }

        static bool IsStar(SwqlExpression e)
        {
            var c = e as ConstantExpression;
            return c != null && c.Type == SWQL.AST.ValueType.Identifier && c.Value == "*";
        }

        /// <summary>The output column an ORDER BY item names by its alias, or -1.</summary>
        int OutputIndex(OrderByColumn order)
        {
            // Only an unqualified name can match an output alias; qualified names and other
            // expressions give -1.
            var name = order.Expression as EntityExpression;
            return name == null || name.EntityDefined ? -1
                : _statement.SelectClause.Columns.ToList().FindIndex(c => string.Equals(c.Alias, name.Member, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>alias.Prop, Prop, alias.Nav[.Nav].Prop or Nav.Prop (from the only source).</summary>
        PropertyRef Resolve(EntityExpression name)
        {
            PropertyRef column;
            if (!name.EntityDefined)
            {
                var found = new List<PropertyRef>();
                // An unqualified name is looked up in every source and explicit join, but not in
                // navigation targets. It must match exactly one.
                foreach (JoinStep step in _steps.Where(s => s.Keys == null))
                {
                    if (TryGetColumn(step.Entity, name.Member, out column))
                        found.Add(column);
                }
                if (found.Count > 1)
                    throw new EntityQueryException(string.Format("Ambiguous column name {0}", name.Member));
                if (found.Count == 0)
                    throw new EntityQueryException(string.Format("Unknown column {0}", name.Member));
                return found[0];
            }
            string[] path = name.Entity.Split('.');
            EntityRef current;
            int first = 1;
            // If the first segment is not an alias and there is exactly one alias, the whole path
            // is read as navigation from Root. With path ["a", "Owner"], alias a then Owner is
            // followed; with only ["Owner"], Owner is followed from Root.
            if (!_aliases.TryGetValue(path[0], out current))
            {
                if (_aliases.Count != 1)
                    throw new EntityQueryException(string.Format("Unknown alias {0}", path[0]));
                current = Root;
                first = 0;
            }
            for (int i = first; i < path.Length; i++)
                current = Navigate(current, path[i]);
            if (!TryGetColumn(current, name.Member, out column))
                throw new EntityQueryException(string.Format("Entity {0} has no property {1}", current.Entity.FullName, name.Member));
            return column;
        }

        bool IsOrDerivesFrom(EntityType entity, string typeName)
        {
            // Walks the base types up to 32 levels, comparing names without regard to case.
            for (int depth = 0; entity != null && depth < 32; entity = entity.BaseType, depth++)
            {
                if (string.Equals(entity.FullName, typeName, StringComparison.OrdinalIgnoreCase))
                    return true;
            }
            return false;
        }

        /// <summary>The entity a navigation property leads to, LEFT JOINed on the relationship's key pairs.</summary>
        EntityRef Navigate(EntityRef from, string navigation)
        {
            EntityRef target;
            string key = from.Alias + "." + navigation;
            if (_navigations.TryGetValue(key, out target))
                return target;

            RelationshipEnd near = null, far = null;
            foreach (Relationship r in _context.Schema.Relationships)
            {
                // The first relationship whose source or target property name matches on this
                // entity type, or a base type, decides the direction.
                if (string.Equals(r.Source.PropertyName, navigation, StringComparison.OrdinalIgnoreCase) && IsOrDerivesFrom(from.Entity, r.Source.EntityTypeName))
                {
                    near = r.Source;
                    far = r.Target;
                }
                else if (string.Equals(r.Target.PropertyName, navigation, StringComparison.OrdinalIgnoreCase) && IsOrDerivesFrom(from.Entity, r.Target.EntityTypeName))
                {
                    near = r.Target;
                    far = r.Source;
                }
                if (near != null)
                    break;
            }
            if (near == null)
                throw new EntityQueryException(string.Format("Entity {0} has no navigation property {1}", from.Entity.FullName, navigation));

            // The target's alias is the from alias, an underscore and the property name; it is
            // registered as a navigation, not in _aliases.
            target = MakeEntityRef(from.Alias + "_" + navigation, far.EntityTypeName);
            // If the near end has key mappings, from holds the primary key and target the foreign
            // key; otherwise the far end's mappings apply the other way round.
            bool own = near.PrimaryKeyMappings.Count > 0;
            var step = new JoinStep { Entity = target, Type = JoinType.Left, Keys = new List<KeyValuePair<PropertyRef, PropertyRef>>() };
            foreach (KeyMapping m in own ? near.PrimaryKeyMappings : far.PrimaryKeyMappings)
            {
                PropertyRef left, right;
                if (!TryGetColumn(from, own ? m.PrimaryKeyName : m.ForeignKeyName, out left) ||
                    !TryGetColumn(target, own ? m.ForeignKeyName : m.PrimaryKeyName, out right))
                    throw new EntityQueryException(string.Format("Relationship keys of {0}.{1} do not match the entities' properties", from.Entity.FullName, navigation));
                step.Keys.Add(new KeyValuePair<PropertyRef, PropertyRef>(left, right));
                Node eq = new BinaryNode(ExpressionKind.Eq, new ColNode(left), new ColNode(right));
                step.On = step.On == null ? eq : new BinaryNode(ExpressionKind.And, step.On, eq);
            }
            if (step.On == null)
                throw new EntityQueryException(string.Format("Relationship of {0}.{1} has no key mapping", from.Entity.FullName, navigation));
            // The navigation is cached, and the step is appended after all existing steps as a
            // LEFT join.
            _navigations.Add(key, target);
            _steps.Add(step);
            from.AddLinked(navigation, target);
            return target;
        }

        /// <summary>
        /// Returns true if an aggregate appears anywhere in the tree; a null expression counts as
        /// none.
        /// </summary>
        static bool HasAggregate(SwqlExpression e)
        {
            if (e == null)
                return false;
            switch (e.ExpressionKind)
            {
                case ExpressionKind.Aggregate:
                    return true;
                case ExpressionKind.Unary:
                    return HasAggregate(((UnaryExpression)e).Expression);
                case ExpressionKind.FunctionCall:
                    return ((FunctionCallExpression)e).Parameters.Any(HasAggregate);
                case ExpressionKind.ExpressionList:
                    return ((ExpressionListExpression)e).Expressions.Any(HasAggregate);
                case ExpressionKind.Entity:
                case ExpressionKind.Constant:
                    return false;
                default:
                    var b = e as BinaryExpression;
                    return b != null && (HasAggregate(b.Left) || HasAggregate(b.Right));
            }
        }

        /// <summary>
        /// Structural equality in which names are compared by their resolved column, so "Name" and
        /// "a.Name" on the same column are equal. Constants compare by type and raw text.
        /// </summary>
        bool Same(SwqlExpression a, SwqlExpression b)
        {
            if (a.ExpressionKind != b.ExpressionKind)
                return false;
            switch (a.ExpressionKind)
            {
                case ExpressionKind.Entity:
                    return Resolve((EntityExpression)a) == Resolve((EntityExpression)b);
                case ExpressionKind.Constant:
                    return ((ConstantExpression)a).Type == ((ConstantExpression)b).Type && ((ConstantExpression)a).Value == ((ConstantExpression)b).Value;
                case ExpressionKind.Unary:
                    return ((UnaryExpression)a).Operator == ((UnaryExpression)b).Operator && Same(((UnaryExpression)a).Expression, ((UnaryExpression)b).Expression);
                case ExpressionKind.FunctionCall:
                    var fa = (FunctionCallExpression)a;
                    var fb = (FunctionCallExpression)b;
                    return string.Equals(fa.FunctionName, fb.FunctionName, StringComparison.OrdinalIgnoreCase) && fa.Parameters.Count == fb.Parameters.Count
                        && fa.Parameters.Zip(fb.Parameters, Same).All(x => x);
                default:
                    var ba = a as BinaryExpression;
                    var bb = b as BinaryExpression;
                    return ba != null && bb != null && Same(ba.Left, bb.Left) && Same(ba.Right, bb.Right);
            }
        }

        /// <summary>Compiles over the joined row, or with a group scope over the group row.</summary>
        Node Compile(SwqlExpression e, GroupScope group)
        {
            // Inside a group scope, any expression equal to a GROUP BY key reads that key's slot
            // before any other rule applies.
            if (group != null)
            {
                for (int i = 0; i < group.KeyAsts.Count; i++)
                {
                    if (Same(group.KeyAsts[i], e))
                        return new SlotNode(i, group.Keys[i].Type);
                }
            }
            switch (e.ExpressionKind)
            {
                case ExpressionKind.Constant:
                    return new ConstNode(Constant((ConstantExpression)e));
                case ExpressionKind.Entity:
                    // A column outside the keys and outside any aggregate has no single value per
                    // group.
                    if (group != null)
                        throw new EntityQueryException(string.Format("{0} must be in GROUP BY or inside an aggregate", ((EntityExpression)e).FullName));
                    return new ColNode(Resolve((EntityExpression)e));
                case ExpressionKind.Aggregate:
                    if (group == null)
                        throw new EntityQueryException("Aggregates are allowed only in SELECT, HAVING and ORDER BY");
                    return CompileAggregate((AggregateExpression)e, group);
                case ExpressionKind.Unary:
                    var unary = (UnaryExpression)e;
                    return new UnaryNode(unary.Operator, Compile(unary.Expression, group));
                case ExpressionKind.FunctionCall:
                    var call = (FunctionCallExpression)e;
                    return new FuncNode(call.FunctionName, call.Parameters.Select(p => Compile(p, group)).ToArray());
                case ExpressionKind.In:
                case ExpressionKind.NotIn:
                    var inList = (BinaryExpression)e;
                    var items = inList.Right as ExpressionListExpression;
                    // An IN whose right side is not a list is treated as a one-item list.
                    IEnumerable<SwqlExpression> list = items != null ? items.Expressions : new[] { inList.Right };
                    return new InNode(Compile(inList.Left, group), list.Select(x => Compile(x, group)).ToArray(), e.ExpressionKind == ExpressionKind.NotIn);
                default:
                    var binary = e as BinaryExpression;
                    if (binary == null || e.ExpressionKind == ExpressionKind.Is || e.ExpressionKind == ExpressionKind.IsNot)
                        throw new EntityQueryException("Unsupported expression " + e.ExpressionKind);
                    return new BinaryNode(e.ExpressionKind, Compile(binary.Left, group), Compile(binary.Right, group));
            }
        }

        /// <summary>
        /// Registers a new aggregate on the scope; each occurrence gets its own slot, even if it
        /// repeats an earlier one.
        /// </summary>
        Node CompileAggregate(AggregateExpression e, GroupScope group)
        {
            var spec = new AggregateSpec { Function = e.FunctionName.ToUpperInvariant(), Distinct = e.IsDistinct };
            // The argument compiles without a scope because it is evaluated on member rows.
            if (!IsStar(e.Arguments))
                spec.Argument = Compile(e.Arguments, null);
            Type argType = spec.Argument == null ? typeof(int) : spec.Argument.Type;
            switch (spec.Function)
            {
                case "COUNT":
                    spec.Type = typeof(int);
                    break;
                case "MIN":
                case "MAX":
                    spec.Type = argType;
                    break;
                case "SUM":
                case "AVG":
                    // SUM and AVG keep long, decimal and double; float becomes double. Types that
                    // add with int to give int become int, and all others become decimal.
                    spec.Type = argType == typeof(long) || argType == typeof(decimal) || argType == typeof(double) ? argType
                        : argType == typeof(float) ? typeof(double)
                        : Values.ArithmeticType(ExpressionKind.Plus, argType, typeof(int)) == typeof(int) ? typeof(int) : typeof(decimal);
                    break;
                default:
                    throw new EntityQueryException("Unknown aggregate " + e.FunctionName);
            }
            if (spec.Argument == null && spec.Function != "COUNT")
                throw new EntityQueryException(spec.Function + "(*) is not allowed");
            group.Aggregates.Add(spec);
            // The slot follows the keys: with 2 keys, the first aggregate reads slot 2.
            return new SlotNode(group.KeyAsts.Count + group.Aggregates.Count - 1, spec.Type);
        }

        static object Constant(ConstantExpression c)
        {
            switch (c.Type)
            {
                case SWQL.AST.ValueType.String:
                    return c.Value;
                case SWQL.AST.ValueType.Integer:
                    int i;
                    // Integer literals become int when they fit and long otherwise; "3000000000"
                    // becomes a long.
                    return int.TryParse(c.Value, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out i) ? (object)i
                        : long.Parse(c.Value, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture);
                case SWQL.AST.ValueType.Decimal:
                    return decimal.Parse(c.Value, NumberStyles.Number, CultureInfo.InvariantCulture);
                case SWQL.AST.ValueType.Boolean:
                    // Booleans are true for "1" or "true" in any case, and false for everything
                    // else.
                    return c.Value == "1" || string.Equals(c.Value, "true", StringComparison.OrdinalIgnoreCase);
                case SWQL.AST.ValueType.Null:
                    return DBNull.Value;
                default:
                    // Any other constant type, such as an identifier used as a value, is rejected.
                    throw new EntityQueryException(string.Format("Unexpected '{0}'", c.Value));
            }
        }
    }
}
