/*
 * Writes single fields of production ledger rows in place. Each method seeks the row by primary
 * key through an updatable TableDirect result set, sets one column and calls Update, and does
 * nothing when no row matches.
 */
using System.Data.SqlServerCe;
using GalraTec.Core.Models;

namespace GalraTec.Core.Data
{
    internal partial class DatabaseLogic
    {
        // Production projects
        internal void SetProductionTaskStatus(int projectId, int taskId, ProductionItemStatus newVal)
        {
            using var cn = new SqlCeConnection(_connectionString);
            try
            {
                cn.Open();
                using var cmd = cn.CreateCommand();
                cmd.CommandType = System.Data.CommandType.TableDirect;
                cmd.CommandText = "ProdLedgerTasks";
                cmd.IndexName = "PK_ProdLedgerTasks";
                using var rs = cmd.ExecuteResultSet(ResultSetOptions.Updatable);
                // The seek values follow the PK_ProdLedgerTasks key order, project id then task
                // id, and Read loads the row before it is edited; column 6 stores the status as a
                // byte.
                if (rs.Seek(DbSeekOptions.FirstEqual, projectId, taskId) && rs.Read())
                {
                    rs.SetByte(6, (byte)newVal);
                    rs.Update();
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                cn.Close();
            }
        }

        internal void SetProductionProjectCompletionDate(int projectId, DateTime? completionDate)
        {
            using var cn = new SqlCeConnection(_connectionString);
            try
            {
                cn.Open();
                using var cmd = cn.CreateCommand();
                cmd.CommandType = System.Data.CommandType.TableDirect;
                cmd.CommandText = "ProdLedgerProjects";
                cmd.IndexName = "PK_ProdLedgerProjects";
                using var rs = cmd.ExecuteResultSet(ResultSetOptions.Updatable);
                if (rs.Seek(DbSeekOptions.FirstEqual, projectId) && rs.Read())
                {
                    // Column 3 holds the completion date, and the nullable argument passes through
                    // OrDbNull before it is written.
                    rs.SetValue(3, completionDate.OrDbNull());
                    rs.Update();
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                cn.Close();
            }
        }
    }
}
