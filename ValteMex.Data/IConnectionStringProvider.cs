namespace ValteMex.Data
{
    /// <summary>Supplies the connection string a data provider connects with.</summary>
    public interface IConnectionStringProvider
    {
        string ConnectionString { get; }
    }
}
