// Stand-in for ADO Extensions (ADOX, Microsoft ADO Ext. for DDL and Security).
// Why: ADOX is a Windows-only COM library and cannot be loaded here. The program only uses its Column
// descriptions to say which tables to create; the SQLite-backed AccessHelper reads Name and Type
// from these plain classes to build its CREATE TABLE statements.

namespace ADOX
{
    /// <summary>列的数据类型（只含程序用到的两个，数值同 ADOX）。</summary>
    public enum DataTypeEnum
    {
        adDate = 7,
        adLongVarWChar = 203
    }

    /// <summary>列属性（只含程序用到的可空）。</summary>
    public enum ColumnAttributesEnum
    {
        adColNullable = 2
    }

    /// <summary>建表时的一列。</summary>
    public class Column
    {
        public string Name { get; set; }

        public DataTypeEnum Type { get; set; }

        public int DefinedSize { get; set; }

        public ColumnAttributesEnum Attributes { get; set; }
    }
}
