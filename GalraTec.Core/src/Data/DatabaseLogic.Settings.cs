/*
 * Reads and edits the industry blacklist, a table of product type ids. The two read methods join
 * each id to Types, Groups and Categories to fill list models. The add and remove methods edit the
 * table through an updatable TableDirect result set that is seeked by primary key, so both are
 * no-ops when the id is already present or absent.
 */
using System.Data.SqlServerCe;
using GalraTec.Core.Models;

namespace GalraTec.Core.Data
{
    internal partial class DatabaseLogic
    {
        // Blacklisted products
        internal List<IndustryListProductModel> GetBlacklistedProducts()
        {
            using var cn = new SqlCeConnection(_connectionString);
            try
            {
                cn.Open();

                using var cmd = cn.CreateCommand();
                // The LEFT JOINs keep blacklisted ids that have no matching type, group or
                // category, and the missing names come back as null.
                cmd.CommandText = @"select B.ProductId, T.TypeName, G.GroupName, C.CategoryName, T.MetaGroupId
from IndustryBlacklist B left join Types T on T.TypeId = B.ProductId
left join Groups G on G.GroupId = T.GroupId
left join Categories C on C.CategoryId = G.CategoryId";
                List<IndustryListProductModel> result = [];
                using (var dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        // A NULL MetaGroupId gives a null MetaGroup; otherwise the byte is cast to
                        // MetaGroupEnum.
                        var plm = new IndustryListProductModel()
                        {
                            ProductId = dr.GetInt32(0),
                            Name = dr.GetNullableString(1),
                            Group = dr.GetNullableString(2),
                            Category = dr.GetNullableString(3),
                            MetaGroup = dr.GetNullableByte(4) is byte i ? (MetaGroupEnum)i : null
                        };
                        result.Add(plm);
                    }
                }
                return result;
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

        internal IndustryListProductModel GetBlacklistedProduct(int productId)
        {
            using var cn = new SqlCeConnection(_connectionString);
            try
            {
                cn.Open();

                using var cmd = cn.CreateCommand();
                cmd.CommandText = @"select B.ProductId, T.TypeName, G.GroupName, C.CategoryName, T.MetaGroupId
from IndustryBlacklist B left join Types T on T.TypeId = B.ProductId
left join Groups G on G.GroupId = T.GroupId
left join Categories C on C.CategoryId = G.CategoryId
where B.ProductId = @productId";
                cmd.Parameters.AddWithValue("@productId", productId);
                // This stays null, and is returned as null, when the product is not on the
                // blacklist.
                IndustryListProductModel? result = null;
                using (var dr = cmd.ExecuteReader())
                {
                    // Only the first matching row is read, since the add method never stores an id
                    // twice.
                    if (dr.Read())
                    {
                        var plm = new IndustryListProductModel()
                        {
                            ProductId = dr.GetInt32(0),
                            Name = dr.GetNullableString(1),
                            Group = dr.GetNullableString(2),
                            Category = dr.GetNullableString(3),
                            MetaGroup = dr.GetNullableByte(4) is byte i ? (MetaGroupEnum)i : null
                        };
                        result = plm;
                    }
                }
                return result;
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

        internal void AddToIndustryBlacklist(int productId)
        {
            using var cn = new SqlCeConnection(_connectionString);
            try
            {
                cn.Open();

                using var cmd = cn.CreateCommand();
                cmd.CommandType = System.Data.CommandType.TableDirect;
                cmd.CommandText = "IndustryBlacklist";
                cmd.IndexName = "PK_IndustryBlacklist";
                using var rs = cmd.ExecuteResultSet(ResultSetOptions.Updatable);
                // Seek alone shows whether the id already exists; in that case the method returns,
                // so adding the same id twice still leaves one row.
                if (rs.Seek(DbSeekOptions.FirstEqual, productId))
                    return;

                // The new record sets only column 0, the product id.
                var r = rs.CreateRecord();
                r.SetInt32(0, productId);
                rs.Insert(r);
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

        internal void RemoveFromIndustryBlacklist(int productId)
        {
            using var cn = new SqlCeConnection(_connectionString);
            try
            {
                cn.Open();

                using var cmd = cn.CreateCommand();
                cmd.CommandType = System.Data.CommandType.TableDirect;
                cmd.CommandText = "IndustryBlacklist";
                cmd.IndexName = "PK_IndustryBlacklist";
                using var rs = cmd.ExecuteResultSet(ResultSetOptions.Updatable);
                // Removing an id that is not on the list does nothing; Read loads the sought row
                // so that Delete removes that row.
                if (rs.Seek(DbSeekOptions.FirstEqual, productId) && rs.Read())
                    rs.Delete();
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
