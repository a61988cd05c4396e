/*
 * Stores and reads contract data for DatabaseLogic in a SQL Server Compact database, covering
 * public contracts per region with their item lists, and contracts tied to a character or
 * corporation. Each method opens its own connection from _connectionString, runs either a
 * parameterized SQL query or a TableDirect seek on a primary-key index, and closes again, so no
 * connection state is shared between calls. UpdatePublicContracts flags which public contracts are
 * still listed. GetPublicContractsWithMissingContent then finds available ones that have no item
 * rows, and rows written by StorePublicContractItems take a contract off that list. All reads and
 * writes address columns by ordinal, so they depend on the physical column order of each table.
 */
using EsiSharp;
using GalraTec.Core;
using GalraTec.Core.Models;
using System.Data.SqlServerCe;

namespace GalraTec.Core.Data
{
    internal partial class DatabaseLogic
    {

        /// <summary>
        /// Refreshes one region's public contracts in two steps. First, every stored row for the
        /// region is marked unavailable and stamped with lastModified. Then each contract in
        /// contractList is either re-flagged as available, if its ContractId is already stored, or
        /// inserted as a new row. A region contract missing from the list therefore ends with
        /// Available=0, and an empty list marks the whole region unavailable. Existing rows only
        /// get Available and LastUpdated rewritten, so their other stored fields keep their
        /// first-inserted values.
        /// </summary>
        internal void UpdatePublicContracts(int regionId, List<ContractPublic> contractList, DateTime lastModified)
        {
            using (var conn = new SqlCeConnection(_connectionString))
            {
                conn.Open();

                var cmd = conn.CreateCommand();
                cmd.CommandType = System.Data.CommandType.Text;
                // This blanket reset must run before the seek loop; without it, contracts that
                // dropped out of the incoming list would stay Available=1 forever.
                cmd.CommandText = "UPDATE PublicContracts SET Available=0, LastUpdated=@timestamp WHERE RegionId=@regionId";
                cmd.Parameters.AddWithValue("@regionId", regionId);
                cmd.Parameters.AddWithValue("@timestamp", lastModified);
                cmd.ExecuteNonQuery();

                // The same command object is reused for TableDirect access, which opens the whole
                // table rather than running SQL, so the earlier parameters are cleared first.
                cmd.Parameters.Clear();
                cmd.CommandType = System.Data.CommandType.TableDirect;
                cmd.CommandText = "PublicContracts";
                // Seek only works with an index named on the command; here the key is ContractId,
                // which is why Seek is passed contract.ContractId.
                cmd.IndexName = "PK_PublicContracts";

                using (var results = cmd.ExecuteResultSet(ResultSetOptions.Updatable))
                {
                    foreach (var contract in contractList)
                    {
                        // Seek positions the cursor at the matching key and Read makes that row
                        // current, so the Set calls and Update that follow act on it. If either
                        // returns false, the contract is treated as new.
                        if (results.Seek(DbSeekOptions.FirstEqual, contract.ContractId) && results.Read())
                        {
                            // Ordinals 17 and 18 are Available and LastUpdated, the same positions
                            // GetPublicContracts reads those two values from.
                            results.SetBoolean(17, true);
                            results.SetDateTime(18, lastModified);
                            results.Update();
                        }
                        else
                        {
                            // The record is filled by ordinal 0 to 18 in table column order;
                            // GetPublicContracts maps the same positions back, so a column added
                            // or moved in PublicContracts must be reflected in both places.
                            var record = results.CreateRecord();
                            record.SetInt32(0, contract.ContractId);
                            record.SetInt32(1, regionId);
                            record.SetInt32(2, contract.IssuerId);
                            record.SetInt32(3, contract.IssuerCorporationId);
                            record.SetDateTime(4, contract.DateIssued);
                            record.SetDateTime(5, contract.DateExpired);
                            // Type is stored as its byte value and cast back to ContractType on
                            // read, so enum values must fit in 0 to 255.
                            record.SetByte(6, (byte)contract.Type);
                            record.SetBoolean(7, contract.ForCorporation);
                            // Optional fields go through OrDbNull and untyped SetValue, while the
                            // required ones above use typed setters.
                            record.SetValue(8, contract.Title.OrDbNull());
                            record.SetValue(9, contract.Price.OrDbNull());
                            record.SetValue(10, contract.Volume.OrDbNull());
                            record.SetValue(11, contract.Collateral.OrDbNull());
                            record.SetValue(12, contract.Reward.OrDbNull());
                            record.SetValue(13, contract.Buyout.OrDbNull());
                            record.SetValue(14, contract.DaysToComplete.OrDbNull());
                            record.SetValue(15, contract.StartLocationId.OrDbNull());
                            record.SetValue(16, contract.EndLocationId.OrDbNull());
                            record.SetBoolean(17, true);
                            // A new row gets the same available flag and timestamp as a refreshed
                            // one, so after the call every contract in the list carries
                            // lastModified.
                            record.SetDateTime(18, lastModified);

                            results.Insert(record);
                        }
                    }
                }
                // The using block would dispose the connection anyway; the explicit Close only
                // ends it before disposal.
                conn.Close();
            }
        }

        /// <summary>
        /// Returns IDs of public contracts that are still available, are not courier contracts, and
        /// have no rows in PublicContractItems. The result is empty when every such contract
        /// already has items stored. Rows written by StorePublicContractItems make a contract drop
        /// out of this list.
        /// </summary>
        internal List<int> GetPublicContractsWithMissingContent()
        {
            using (var conn = new SqlCeConnection(_connectionString))
            {
                conn.Open();

                var cmd = conn.CreateCommand();
                // NOT EXISTS checks each contract against the item table row by row; a contract
                // with even one item row is excluded.
                cmd.CommandText = "SELECT t1.ContractId FROM PublicContracts t1 WHERE NOT EXISTS(SELECT t2.ContractId FROM PublicContractItems t2 WHERE t1.ContractId = t2.ContractId) AND t1.Available=1 AND t1.Type!=@type";
                // Type holds the enum's byte value as written by UpdatePublicContracts, and
                // courier contracts are filtered out here.
                cmd.Parameters.AddWithValue("@type", ContractType.Courier);

                var result = new List<int>();

                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Only column 0, the ContractId, is selected, so this is the only value
                        // read per row.
                        int id = reader.GetInt32(0);
                        result.Add(id);
                    }
                }
                conn.Close();
                return result;
            }
        }

        /// <summary>
        /// Inserts item rows for one public contract; every item is stored under the given
        /// contractId. It is insert-only: an item whose RecordId already exists is skipped, not
        /// updated, so calling it twice with the same list adds nothing the second time. An empty
        /// list writes nothing.
        /// </summary>
        internal void StorePublicContractItems(List<ContractRecordPublic> itemList, int contractId)
        {
            using (var conn = new SqlCeConnection(_connectionString))
            {
                conn.Open();

                var cmd = conn.CreateCommand();
                cmd.CommandType = System.Data.CommandType.TableDirect;
                cmd.CommandText = "PublicContractItems";
                // The seek key is RecordId, a 64-bit value, matching the SetInt64 at ordinal 0.
                cmd.IndexName = "PK_PublicContractItems";

                using (var results = cmd.ExecuteResultSet(ResultSetOptions.Updatable))
                {
                    foreach (var item in itemList)
                    {
                        // Only the presence of a match matters here, so no Read follows the Seek.
                        if (!results.Seek(DbSeekOptions.FirstEqual, item.RecordId))
                        {
                            var record = results.CreateRecord();
                            // Column order 0 to 9 must match what GetPublicContractItems reads:
                            // RecordId, ContractId, IsIncluded, TypeId, Quantity, then the
                            // optional blueprint fields.
                            record.SetInt64(0, item.RecordId);
                            record.SetInt32(1, contractId);
                            record.SetBoolean(2, item.IsIncluded);
                            record.SetInt32(3, item.TypeId);
                            record.SetInt32(4, item.Quantity);

                            // These fields may be absent for an item and are written through
                            // OrDbNull with SetValue.
                            record.SetValue(5, item.ItemId.OrDbNull());
                            record.SetValue(6, item.IsBlueprintCopy.OrDbNull());
                            record.SetValue(7, item.Runs.OrDbNull());
                            record.SetValue(8, item.MaterialEfficiency.OrDbNull());
                            record.SetValue(9, item.TimeEfficiency.OrDbNull());

                            results.Insert(record);
                        }
                    }
                }
                conn.Close();
            }
        }

        /// <summary>
        /// Returns every available public contract across all regions, ordered by ContractId
        /// descending. Left joins attach start and end location names and systems plus resolved
        /// issuer and corporation names; a contract still appears when a lookup row is missing,
        /// with those fields read as null.
        /// </summary>
        internal List<PublicContractModel> GetPublicContracts()
        {
            using (var conn = new SqlCeConnection(_connectionString))
            {
                conn.Open();

                var cmd = conn.CreateCommand();
                // t1.* supplies ordinals 0 to 18, the 19 PublicContracts columns, so the joined
                // values land at 19 to 24: StartLoc 19, StartSystem 20, EndLoc 21, EndSystem 22,
                // IssuerChar 23, IssuerCorp 24.
                cmd.CommandText = "select t1.*, t2.Name as StartLoc, t2.SystemId as StartSystem, t3.Name as EndLoc,t3.SystemId as EndSystem,t4.Name IssuerChar, t5.Name as IssuerCorp from PublicContracts t1 left join Locations t2 on t2.LocationId = t1.StartLocationId left join Locations t3 on t3.LocationId = t1.EndLocationId left join ResolvedNames t4 on t4.Id = t1.IssuerId left join ResolvedNames t5 on t5.Id = t1.IssuerCorporationId where t1.Available=1 order by t1.ContractId DESC";

                var result = new List<PublicContractModel>();

                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Every t1 column is mapped by position here, so this initializer has to
                        // change with any change to the PublicContracts layout.
                        var temp = new PublicContractModel()
                        {
                            ContractId = reader.GetInt32(0),
                            RegionId = reader.GetInt32(1),
                            IssuerId = reader.GetInt32(2),
                            IssuerCorporationId = reader.GetInt32(3),
                            DateIssued = reader.GetDateTime(4),
                            DateExpired = reader.GetDateTime(5),
                            Type = (ContractType)reader.GetByte(6),
                            ForCorporation = reader.GetNullableBool(7),
                            Title = reader.GetNullableString(8),
                            Price = reader.GetNullableDouble(9),
                            Volume = reader.GetNullableDouble(10),
                            Collateral = reader.GetNullableDouble(11),
                            Reward = reader.GetNullableDouble(12),
                            Buyout = reader.GetNullableDouble(13),
                            DaysToComplete = reader.GetNullableInt(14),
                            StartLocationId = reader.GetNullableLong(15),
                            EndLocationId = reader.GetNullableLong(16),
                            Available = reader.GetBoolean(17),

                            LastUpdatedInternal = reader.GetDateTime(18),
                            StartLocInternal = reader.GetNullableString(19),
                            StartSysId = reader.GetNullableInt(20),
                            EndLocInternal = reader.GetNullableString(21),
                            EndSysId = reader.GetNullableInt(22),
                            IssuerCharInternal = reader.GetNullableString(23),
                            IssuerCorpInternal = reader.GetNullableString(24)
                        };

                        // Rows are appended in the query's descending ContractId order, and that
                        // order is kept in the returned list.
                        result.Add(temp);
                    }
                }
                // The reader is already disposed by its using block, so closing the connection
                // here is safe.
                conn.Close();
                return result;
            }
        }

        /// <summary>
        /// Returns the stored items of one public contract, each with its type name from Types. An
        /// empty list means nothing was stored yet, the same condition
        /// GetPublicContractsWithMissingContent checks.
        /// </summary>
        internal List<PublicContractItemModel> GetPublicContractItems(int contractId)
        {
            using (var conn = new SqlCeConnection(_connectionString))
            {
                conn.Open();

                var cmd = conn.CreateCommand();
                // t1.* covers PublicContractItems ordinals 0 to 9, so the joined TypeName arrives
                // at ordinal 10; a TypeId with no Types row yields a null name.
                cmd.CommandText = "select t1.*, t2.TypeName as Name from PublicContractItems t1 left join Types t2 on t2.TypeId = t1.TypeId where t1.ContractId=@id";
                cmd.Parameters.AddWithValue("@id", contractId);

                var result = new List<PublicContractItemModel>();

                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Ordinal 1, the ContractId, is not read back, since every row matches the
                        // contractId passed in.
                        var temp = new PublicContractItemModel()
                        {
                            RecordId = reader.GetInt64(0),
                            IsIncluded = reader.GetBoolean(2),
                            TypeId = reader.GetInt32(3),
                            Quantity = reader.GetInt32(4),

                            ItemId = reader.GetNullableLong(5),
                            IsBlueprintCopy = reader.GetNullableBool(6),
                            Runs = reader.GetNullableInt(7),
                            MaterialEfficiency = reader.GetNullableByte(8),
                            TimeEfficiency = reader.GetNullableByte(9),

                            TypeName = reader.GetNullableString(10)
                        };
                        result.Add(temp);
                    }
                }
                conn.Close();
                return result;
            }
        }

        /// <summary>
        /// Inserts contracts not yet stored, and rewrites stored ones only when their status byte
        /// differs from the incoming Status. For example, a stored status of 2 with an incoming
        /// status of 2 leaves the row and its timestamp unchanged; an incoming 3 rewrites columns 1
        /// to 22. ContractId at ordinal 0 is never rewritten. The stored timestamp therefore marks
        /// when the contract was first stored or last changed status, not when it was last seen.
        /// </summary>
        internal void UpdateContracts(List<Contract> contractList, DateTime timestamp)
        {
            using (var conn = new SqlCeConnection(_connectionString))
            {
                conn.Open();

                var cmd = conn.CreateCommand();
                cmd.CommandType = System.Data.CommandType.TableDirect;
                cmd.CommandText = "Contracts";
                // TableDirect seeks use PK_ContractId, keyed by ContractId.
                cmd.IndexName = "PK_ContractId";

                using (var results = cmd.ExecuteResultSet(ResultSetOptions.Updatable))
                {
                    foreach (var contract in contractList)
                    {
                        // As in UpdatePublicContracts, Seek then Read makes the matched row
                        // current before it can be compared or changed.
                        if (results.Seek(DbSeekOptions.FirstEqual, contract.ContractId) && results.Read())
                        {
                            // Status is the only field compared; a change in price, title or any
                            // other field alone is not written back.
                            if (results.GetByte(8) != (int)contract.Status)
                            {
                                results.SetInt32(1, contract.IssuerId);
                                results.SetBoolean(2, contract.ForCorporation);
                                results.SetInt32(3, contract.IssuerCorporationId);
                                results.SetDateTime(4, contract.DateIssued);
                                results.SetDateTime(5, contract.DateExpired);
                                results.SetByte(6, (byte)contract.Type);
                                results.SetByte(7, (byte)contract.Availability);
                                results.SetByte(8, (byte)contract.Status);
                                results.SetInt32(9, contract.AcceptorId);
                                results.SetInt32(10, contract.AssigneeId);
                                results.SetValue(11, contract.Title.OrDbNull());
                                results.SetValue(12, contract.Price.OrDbNull());
                                results.SetValue(13, contract.Volume.OrDbNull());
                                results.SetValue(14, contract.Collateral.OrDbNull());
                                results.SetValue(15, contract.Reward.OrDbNull());
                                results.SetValue(16, contract.Buyout.OrDbNull());
                                results.SetValue(17, contract.DaysToComplete.OrDbNull());
                                results.SetValue(18, contract.StartLocationId.OrDbNull());
                                results.SetValue(19, contract.EndLocationId.OrDbNull());
                                results.SetValue(20, contract.DateAccepted.OrDbNull());
                                results.SetValue(21, contract.DateCompleted.OrDbNull());
                                // Ordinal 22 is LastUpdated, read back as LastUpdatedInternal by
                                // the Get methods below.
                                results.SetDateTime(22, timestamp);
                                results.Update();
                            }
                        }
                        else
                        {
                            // A new row fills ordinals 0 to 22 in table order, the same positions
                            // the three readers below use.
                            var record = results.CreateRecord();
                            record.SetInt32(0, contract.ContractId);
                            record.SetInt32(1, contract.IssuerId);
                            record.SetBoolean(2, contract.ForCorporation);
                            record.SetInt32(3, contract.IssuerCorporationId);
                            record.SetDateTime(4, contract.DateIssued);
                            record.SetDateTime(5, contract.DateExpired);
                            record.SetByte(6, (byte)contract.Type);
                            record.SetByte(7, (byte)contract.Availability);
                            record.SetByte(8, (byte)contract.Status);
                            record.SetInt32(9, contract.AcceptorId);
                            record.SetInt32(10, contract.AssigneeId);
                            record.SetValue(11, contract.Title.OrDbNull());
                            record.SetValue(12, contract.Price.OrDbNull());
                            record.SetValue(13, contract.Volume.OrDbNull());
                            record.SetValue(14, contract.Collateral.OrDbNull());
                            record.SetValue(15, contract.Reward.OrDbNull());
                            record.SetValue(16, contract.Buyout.OrDbNull());
                            record.SetValue(17, contract.DaysToComplete.OrDbNull());
                            record.SetValue(18, contract.StartLocationId.OrDbNull());
                            record.SetValue(19, contract.EndLocationId.OrDbNull());
                            record.SetValue(20, contract.DateAccepted.OrDbNull());
                            record.SetValue(21, contract.DateCompleted.OrDbNull());
                            record.SetDateTime(22, timestamp);

                            results.Insert(record);
                        }
                    }
                }
                // Disposal of the result set happens before this Close, so all inserts and updates
                // are already applied when the connection ends.
                conn.Close();
            }
        }

        internal List<ContractModel> GetCharacterContracts(int characterId)
        {
            using (var conn = new SqlCeConnection(_connectionString))
            {
                conn.Open();

                var cmd = conn.CreateCommand();
                // Contracts has 23 columns (0 to 22), so joined names start at 23: StartLoc 23,
                // StartSystem 24, EndLoc 25, EndSystem 26, IssuerChar 27, IssuerCorp 28, Acceptor
                // 29, Assignee 30. The ResolvedNames joins are left joins, so unresolved IDs give
                // null names.
                cmd.CommandText = "select t1.*, t2.Name as StartLoc, t2.SystemId as StartSystem, t3.Name as EndLoc,t3.SystemId as EndSystem,t4.Name IssuerChar, t5.Name as IssuerCorp, t6.Name as Acceptor, t7.Name as Assignee from Contracts t1 left join Locations t2 on t2.LocationId = t1.StartLocationId left join Locations t3 on t3.LocationId = t1.EndLocationId left join ResolvedNames t4 on t4.Id = t1.IssuerId left join ResolvedNames t5 on t5.Id = t1.IssuerCorporationId left join ResolvedNames t6 on t6.Id = t1.AcceptorId left join ResolvedNames t7 on t7.Id = t1.AssigneeId where (t1.IssuerId=@id OR t1.AcceptorId=@id OR t1.AssigneeId=@id) order by t1.ContractId DESC";
                cmd.Parameters.AddWithValue("@id", characterId);

                var result = new List<ContractModel>();

                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // The mapping here is repeated in GetCorporateContracts and GetContract;
                        // all three must move together if the Contracts layout changes.
                        var temp = new ContractModel()
                        {
                            ContractId = reader.GetInt32(0),
                            IssuerId = reader.GetInt32(1),
                            ForCorporation = reader.GetBoolean(2),
                            IssuerCorporationId = reader.GetInt32(3),
                            DateIssued = reader.GetDateTime(4),
                            DateExpired = reader.GetDateTime(5),
                            Type = (ContractType)reader.GetByte(6),
                            Availability = (ContractAvailability)reader.GetByte(7),
                            Status = (ContractStatus)reader.GetByte(8),
                            AcceptorId = reader.GetInt32(9),
                            AssigneeId = reader.GetInt32(10),
                            Title = reader.GetNullableString(11),
                            Price = reader.GetNullableDouble(12),
                            Volume = reader.GetNullableDouble(13),
                            Collateral = reader.GetNullableDouble(14),
                            Reward = reader.GetNullableDouble(15),
                            Buyout = reader.GetNullableDouble(16),
                            DaysToComplete = reader.GetNullableInt(17),
                            StartLocationId = reader.GetNullableLong(18),
                            EndLocationId = reader.GetNullableLong(19),
                            DateAccepted = reader.GetNullableDate(20),
                            DateCompleted = reader.GetNullableDate(21),

                            LastUpdatedInternal = reader.GetDateTime(22),
                            StartLocInternal = reader.GetNullableString(23),
                            StartSysId = reader.GetNullableInt(24),
                            EndLocInternal = reader.GetNullableString(25),
                            EndSysId = reader.GetNullableInt(26),
                            IssuerCharInternal = reader.GetNullableString(27),
                            IssuerCorpInternal = reader.GetNullableString(28),
                            AcceptorInternal = reader.GetNullableString(29),
                            AssigneeInternal = reader.GetNullableString(30),

                            AssociateId = characterId
                        };

                        // Each row becomes one model; the result is empty when the character
                        // appears in no stored contract.
                        result.Add(temp);
                    }
                }
                conn.Close();
                return result;
            }
        }

        /// <summary>
        /// Returns contracts relevant to a corporation, newest first, and sets AcceptorId-style
        /// matches against the corporation ID as well. An issued contract counts only when
        /// ForCorporation is 1, so a contract a member issued personally is excluded even if its
        /// IssuerCorporationId equals corporationID.
        /// </summary>
        internal List<ContractModel> GetCorporateContracts(int corporationID)
        {
            using (var conn = new SqlCeConnection(_connectionString))
            {
                conn.Open();

                var cmd = conn.CreateCommand();
                // The same @id value is compared with IssuerCorporationId, AcceptorId and
                // AssigneeId; the parentheses keep the ForCorporation test tied only to the issuer
                // comparison.
                cmd.CommandText = "select t1.*, t2.Name as StartLoc, t2.SystemId as StartSystem, t3.Name as EndLoc,t3.SystemId as EndSystem,t4.Name IssuerChar, t5.Name as IssuerCorp, t6.Name as Acceptor, t7.Name as Assignee from Contracts t1 left join Locations t2 on t2.LocationId = t1.StartLocationId left join Locations t3 on t3.LocationId = t1.EndLocationId left join ResolvedNames t4 on t4.Id = t1.IssuerId left join ResolvedNames t5 on t5.Id = t1.IssuerCorporationId left join ResolvedNames t6 on t6.Id = t1.AcceptorId left join ResolvedNames t7 on t7.Id = t1.AssigneeId where ((t1.IssuerCorporationId=@id AND t1.ForCorporation=1) OR t1.AcceptorId=@id OR t1.AssigneeId=@id) order by t1.ContractId DESC";
                cmd.Parameters.AddWithValue("@id", corporationID);

                var result = new List<ContractModel>();

                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Column mapping is identical to GetCharacterContracts, with AssociateId
                        // set to the corporation ID instead.
                        var temp = new ContractModel()
                        {
                            ContractId = reader.GetInt32(0),
                            IssuerId = reader.GetInt32(1),
                            ForCorporation = reader.GetBoolean(2),
                            IssuerCorporationId = reader.GetInt32(3),
                            DateIssued = reader.GetDateTime(4),
                            DateExpired = reader.GetDateTime(5),
                            Type = (ContractType)reader.GetByte(6),
                            Availability = (ContractAvailability)reader.GetByte(7),
                            Status = (ContractStatus)reader.GetByte(8),
                            AcceptorId = reader.GetInt32(9),
                            AssigneeId = reader.GetInt32(10),
                            Title = reader.GetNullableString(11),
                            Price = reader.GetNullableDouble(12),
                            Volume = reader.GetNullableDouble(13),
                            Collateral = reader.GetNullableDouble(14),
                            Reward = reader.GetNullableDouble(15),
                            Buyout = reader.GetNullableDouble(16),
                            DaysToComplete = reader.GetNullableInt(17),
                            StartLocationId = reader.GetNullableLong(18),
                            EndLocationId = reader.GetNullableLong(19),
                            DateAccepted = reader.GetNullableDate(20),
                            DateCompleted = reader.GetNullableDate(21),

                            LastUpdatedInternal = reader.GetDateTime(22),
                            StartLocInternal = reader.GetNullableString(23),
                            StartSysId = reader.GetNullableInt(24),
                            EndLocInternal = reader.GetNullableString(25),
                            EndSysId = reader.GetNullableInt(26),
                            IssuerCharInternal = reader.GetNullableString(27),
                            IssuerCorpInternal = reader.GetNullableString(28),
                            AcceptorInternal = reader.GetNullableString(29),
                            AssigneeInternal = reader.GetNullableString(30),

                            AssociateId = corporationID
                        };

                        result.Add(temp);
                    }
                }
                // Explicit close before returning; the list is already fully built.
                conn.Close();
                return result;
            }
        }

        /// <summary>
        /// Looks up one contract by ID with the same joins and column mapping as the list readers,
        /// and returns null when no row matches. AssociateId is left unset here, unlike in the two
        /// list methods.
        /// </summary>
        internal ContractModel? GetContract(int contractId)
        {
            using (var conn = new SqlCeConnection(_connectionString))
            {
                conn.Open();

                var cmd = conn.CreateCommand();
                // ContractId is the primary key, so at most one row can match and only the first
                // Read is needed.
                cmd.CommandText = "select t1.*, t2.Name as StartLoc, t2.SystemId as StartSystem, t3.Name as EndLoc,t3.SystemId as EndSystem,t4.Name IssuerChar, t5.Name as IssuerCorp, t6.Name as Acceptor, t7.Name as Assignee from Contracts t1 left join Locations t2 on t2.LocationId = t1.StartLocationId left join Locations t3 on t3.LocationId = t1.EndLocationId left join ResolvedNames t4 on t4.Id = t1.IssuerId left join ResolvedNames t5 on t5.Id = t1.IssuerCorporationId left join ResolvedNames t6 on t6.Id = t1.AcceptorId left join ResolvedNames t7 on t7.Id = t1.AssigneeId where t1.ContractId = @id ";
                cmd.Parameters.AddWithValue("@id", contractId);

                using (var reader = cmd.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        var temp = new ContractModel()
                        {
                            ContractId = reader.GetInt32(0),
                            IssuerId = reader.GetInt32(1),
                            ForCorporation = reader.GetBoolean(2),
                            IssuerCorporationId = reader.GetInt32(3),
                            DateIssued = reader.GetDateTime(4),
                            DateExpired = reader.GetDateTime(5),
                            Type = (ContractType)reader.GetByte(6),
                            Availability = (ContractAvailability)reader.GetByte(7),
                            Status = (ContractStatus)reader.GetByte(8),
                            AcceptorId = reader.GetInt32(9),
                            AssigneeId = reader.GetInt32(10),
                            Title = reader.GetNullableString(11),
                            Price = reader.GetNullableDouble(12),
                            Volume = reader.GetNullableDouble(13),
                            Collateral = reader.GetNullableDouble(14),
                            Reward = reader.GetNullableDouble(15),
                            Buyout = reader.GetNullableDouble(16),
                            DaysToComplete = reader.GetNullableInt(17),
                            StartLocationId = reader.GetNullableLong(18),
                            EndLocationId = reader.GetNullableLong(19),
                            DateAccepted = reader.GetNullableDate(20),
                            DateCompleted = reader.GetNullableDate(21),

                            LastUpdatedInternal = reader.GetDateTime(22),
                            StartLocInternal = reader.GetNullableString(23),
                            StartSysId = reader.GetNullableInt(24),
                            EndLocInternal = reader.GetNullableString(25),
                            EndSysId = reader.GetNullableInt(26),
                            IssuerCharInternal = reader.GetNullableString(27),
                            IssuerCorpInternal = reader.GetNullableString(28),
                            AcceptorInternal = reader.GetNullableString(29),
                            AssigneeInternal = reader.GetNullableString(30)
                        };

                        // Returning from inside the using blocks skips the explicit Close below,
                        // but disposal of the reader and connection still runs.
                        return temp;
                    }
                }
                conn.Close();
                // Reached only when no row matched the given ID.
                return null;
            }
        }

        /// <summary>
        /// Returns IDs of contracts in which the character is issuer, acceptor or assignee and that
        /// have no rows in ContractItems. Unlike GetPublicContractsWithMissingContent, there is no
        /// availability or courier filter, so every matching contract type is listed.
        /// </summary>
        internal List<int> GetCharContractsWithMissingContent(int characterId)
        {
            using (var conn = new SqlCeConnection(_connectionString))
            {
                conn.Open();

                var cmd = conn.CreateCommand();
                // The NOT EXISTS subquery excludes any contract with at least one ContractItems
                // row; @charId is reused for all three role columns.
                cmd.CommandText = "SELECT t1.ContractId FROM Contracts t1 WHERE NOT EXISTS(SELECT t2.ContractId FROM ContractItems t2 WHERE t1.ContractId = t2.ContractId) AND (t1.IssuerId=@charId OR t1.AcceptorId=@charId OR t1.AssigneeId=@charId)";
                cmd.Parameters.AddWithValue("@charId", characterId);

                var result = new List<int>();

                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Only ContractId is selected, so ordinal 0 is the whole row.
                        int id = reader.GetInt32(0);
                        result.Add(id);
                    }
                }
                // The list is returned after the connection closes; it holds plain ints and does
                // not depend on the reader.
                conn.Close();
                return result;
            }
        }
    }
}
