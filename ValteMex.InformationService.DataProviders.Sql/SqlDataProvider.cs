using System;
using System.Collections.Generic;
using ValteMex.Data;
using ValteMex.Data.Entity.SchemaModel;
using ValteMex.Data.Query;
using ValteMex.Data.Query.Expressions;
using ValteMex.Data.SWQL.AST;
using ValteMex.Data.Utility;
using ValteMex.InformationService.Addons;
using Tuple = ValteMex.Data.Query.Tuple;

namespace ValteMex.InformationService.DataProviders
{
  /// <summary>
  /// <para>Class SQLDataProvider is a data provider that proxies queries to Microsoft SQL Server.</para>
  /// </summary>
  public class SqlDataProvider : DataProvider, IDataProviderWithFilters
  {
    protected string connectionString;
    ISchemaElementLookup<SettingElement> _initializeSettings;

    /// <summary>
    /// The object holds no connection string until InitializeInternal has run, so relations created
    /// before that get a null connection string.
    /// </summary>
    public SqlDataProvider()
    {
      // The Initialize method must be called at some point before we can use this object.
    }

    public override bool RequiresExpansion
    {
      get { return true; }
    }

    public override bool SupportPassThrough
    {
      // True so that most of the queries passed to this data provider will actually get passed through.
      get { return true; }
    }

    protected string ConnectionString
    {
      get { return connectionString; }
    }

    public override bool TableSupportPassThrough(string tableName)
    {
      return true;
    }

    /// <seealso cref="DataProvider.Initialize"/>
    protected override void InitializeInternal(Schema schema, ISchemaElementLookup<SettingElement> settings)
    {
      if (settings == null)
      {
        throw new ArgumentNullException("settings");
      }
      // Settings are kept before validation, so they stay stored even if a later check throws.
      _initializeSettings = settings;

      SettingElement connectionStringElement;
      if (!settings.TryGetValue("connection string provider", out connectionStringElement))
      {
        throw new InvalidOperationException(
          "Invalid settings for SqlDataProvider. Missing setting [connection string provider].");
      }

      // Passing true makes an unresolvable type name throw rather than yield null.
      Type connectionStringProviderType = Type.GetType(connectionStringElement.Value, true);
      IConnectionStringProvider provider =
        Activator.CreateInstance(connectionStringProviderType) as IConnectionStringProvider;

      // A type that loads but does not implement IConnectionStringProvider lands here through the
      // "as" cast.
      if (null == provider)
      {
        throw new ArgumentException("Invalid settings for SqlDataProvider", "settings");
      }

      // Each registered function is marked passthrough so the server evaluates it instead of the
      // query engine.
      AddTranslatedFunction("SecondDiff", "System.Int32");
      AddTranslatedFunction("MinuteDiff", "System.Int32");
      AddTranslatedFunction("HourDiff", "System.Int32");
      AddTranslatedFunction("DayDiff", "System.Int32");
      AddTranslatedFunction("WeekDiff", "System.Int32");
      AddTranslatedFunction("MonthDiff", "System.Int32");
      AddTranslatedFunction("YearDiff", "System.Int32");

      AddTranslatedFunction("DateTime", "System.String");

      // This is assigned only after every check has passed, so a failed initialization leaves the
      // field as it was.
      connectionString = provider.ConnectionString;
    }

    private void AddTranslatedFunction(string name, string returnTypeName)
    {
      var function = new FunctionElement(null);
      function.Name = name;
      function.ReturnTypeName = returnTypeName;
      function.SupportsPassthrough = true;
      _functions.Add(function);
    }

    /// <seealso cref="DataProvider.GetEntityColumns"/>
    public override IEnumerable<Property> GetEntityColumns(string entityName)
    {
      // SqlDataProvider can query any table or view that Sql Server can query, moreover the table/view can have
      // custom columns (i.e. User-Defined Fields, UDFs), so we can't figure out the set of all columns.
      // Thus we return an empty set for this function, which means that we won't check if the query references
      // columns in the entity, moreover we won't be able to say that a column doesn't exist.
      return new Property[0];
    }

    /// <seealso cref="DataProvider.CreateRelation(ValteMex.Data.SWQL.AST.EntityRef)" />
    public override IEnumerable<Tuple> CreateRelation(EntityRef entityRef)
    {
      // Uses the field rather than the ConnectionString property; both hold the same value.
      return new SqlTableRelation(entityRef, connectionString);
    }

    /// <seealso cref="DataProvider.CreateRelation(ValteMex.Data.SWQL.AST.SelectStatement, System.Collections.Generic.ICollection{ValteMex.Data.Query.FieldMetadata})" />
    public override IEnumerable<Tuple> CreateRelation(SelectStatement selectStatement, ICollection<FieldMetadata> fields)
    {
      return new SqlQueryRelation(this, selectStatement, connectionString, fields);
    }

    /// <seealso cref="DataProvider.TranslateFunction"/>
    public override SwqlExpression TranslateFunction(FunctionCallExpression functionCall)
    {
      SwqlExpression returnValue;

      // FunctionTranslations gets the first chance; only calls it declines fall back to the base
      // translation.
      if (FunctionTranslations.Translate(functionCall, out returnValue))
      {
        return returnValue;
      }
      return base.TranslateFunction(functionCall);
    }  

    #region IDataProviderWithFilters members

    public virtual bool EntitySupportsFilters(EntityRef entityRef)
    {
      // This always returns true, so every entity accepts filters.
      return TableSupportPassThrough(entityRef.Table.FullName);
    }

    public virtual IEnumerable<Tuple> CreateFilteredRelation(EntityRef entityRef, Expression filter)
    {
      // GenerateSQL throws ArgumentNullException on a null filter, so a filtered relation always
      // needs a filter.
      string filterText = SqlExpressionGenerator.GenerateSQL(filter);
      return new SqlTableRelation(entityRef, filterText, this.connectionString);
    }

    #endregion
  }
}
