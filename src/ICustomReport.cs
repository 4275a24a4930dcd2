/*
 * Declares one method through which a report is handed a SqlConnection.
 */
using System.Data.SqlClient;

namespace MileLio.Reports
{
    public interface ICustomReport
    {
        void SetConnectionString(SqlConnection sqlConnection);
    }

}
