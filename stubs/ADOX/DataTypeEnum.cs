// Stand-in for ADOX.DataTypeEnum from the Microsoft ADO Ext. for DDL and Security type library (ADOX),
// which no package registry serves. SydaLia's SpecFieldClass only carries the column type code through
// it, so the code travels as the enum's underlying int; no named value is used.
namespace ADOX
{
    public enum DataTypeEnum
    {
    }
}
