// Stand-in for the Oracle ODP.NET client (Oracle.DataAccess.Client.OracleDbType), handing on to PostgreSQL.
namespace Oracle.DataAccess.Client
{
    public enum OracleDbType
    {
        Blob = 102,
        Clob = 105,
        Date = 106,
        Decimal = 107,
        Double = 108,
        Long = 109,
        Int16 = 111,
        Int32 = 112,
        Int64 = 113,
        NVarchar2 = 119,
        RefCursor = 121,
        Single = 122,
        Varchar2 = 126
    }
}
