/*
 * Creates and migrates the SQL Server Compact tables for item types, dogma attributes and effects,
 * materials, masteries, traits, meta groups and certificates, and reads item type rows back into
 * model objects. SetupItemTypeTables works on a connection the caller has already opened. It
 * probes INFORMATION_SCHEMA for each table, creates any that are missing, and alters or rebuilds
 * older layouts. Each read method opens its own connection from _connectionString and closes it in
 * a finally block. The reads use TableDirect commands that seek on primary-key indexes and take
 * columns by ordinal position, so they depend on the column order that the setup method creates.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlServerCe;
using EsiSharp;
using GalraTec.Core.Models;

namespace GalraTec.Core.Data;

/// <summary>
/// Handles all database operations for GalraTec.Core.Data.
///
/// This partial class manages:
/// - Item type metadata (items, masteries, traits)
/// - Dogma attributes (ship/module stats and requirements)
/// - Skills and certificates
/// </summary>
internal partial class DatabaseLogic
{

	#region SetupItemTypeTables

	/// <summary>
	/// Ensures all item type table schemas exist and are up-to-date.
	/// Creates tables if missing, and migrates older column types and missing columns.
	/// </summary>
	private void SetupItemTypeTables(SqlCeConnection conn)
	{
		// Useful links:
		// https://learn.microsoft.com/en-us/previous-versions/s9chs6fs(v=vs.90)?redirectedfrom=MSDN

		// Typically used outside databases too
		// https://developers.eveonline.com/docs/services/sde/
		// |-- Contains a bunch of useful YAMLs

		// Current data dump version
		// https://developers.eveonline.com/static-data/tranquility/latest.jsonl

		// https://developers.eveonline.com/docs/guides/fsd/
		// https://developers.eveonline.com/docs/guides/fsd/_shared/conditions/

		// https://github.com/ccpgames/eve-glossary - Includes sql setup code

		// https://developers.eveonline.com/static-data/tranquility/latest.jsonl - Main Dump

		SqlCeCommand command = conn.CreateCommand();

		// CREATE DB
		command = conn.CreateCommand();
		// A count other than 1 means the table is absent, so the full current layout is created;
		// the else branch upgrades a table that already exists.
		command.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'Types'";
		if ((int)command.ExecuteScalar() != 1)
		{
			command.CommandText = "CREATE TABLE Types (" +
				"TypeId int NOT NULL," +
				"GroupId int NOT NULL," +
				"TypeName nvarchar(500) NOT NULL," +
				"Description NTEXT NOT NULL," +
				"Published bit NOT NULL," +
				"MarketGroupId INT," +
				"GraphicId INT," +
				"IconId INT," +
				"Capacity REAL," +
				"Mass REAL," +
				"PackagedVolume REAL," +
				"PortionSize INT," +
				"Radius REAL," +
				"Volume REAL," +
				"RaceId TINYINT," +
				"FactionId INT," +
				"MetaGroupId TINYINT," +
				"VariationParentTypeId INT," +
				"CONSTRAINT PK_TypeId PRIMARY KEY (TypeId)" +
				")";
			command.ExecuteNonQuery();

			// TypeName is indexed here and in the upgrade branch below, so both new and existing
			// databases end up with the same index.
			command.CommandText = "CREATE INDEX IDX_Types_TypeName ON Types (TypeName)";
			command.ExecuteNonQuery();
		}
		else
		{
			// Older databases may have a Types table without this index; it is added only when
			// INFORMATION_SCHEMA reports none by that name.
			command.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.INDEXES WHERE INDEX_NAME = 'IDX_Types_TypeName'";
			if ((int)command.ExecuteScalar() == 0)
			{
				command.CommandText = "CREATE INDEX IDX_Types_TypeName ON Types (TypeName)";
				command.ExecuteNonQuery();
			}

			command.CommandText = "SELECT DATA_TYPE FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'Types' AND COLUMN_NAME = 'Description'";
			// An nvarchar Description is widened to NTEXT in place, so existing descriptions are
			// kept instead of being dropped with the table.
			if ((string)command.ExecuteScalar() == "nvarchar")
			{
				command.CommandText = "ALTER TABLE Types ALTER COLUMN Description NTEXT";
				command.ExecuteNonQuery();
			}

			command.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.Columns where TABLE_NAME = 'Types' and COLUMN_NAME = 'RaceId'";
			// Only RaceId is probed, but all four columns are added in one statement, so this
			// treats the four as always present or absent together; they append after the existing
			// columns.
			if ((int)command.ExecuteScalar() == 0)
			{
				command.CommandText = "ALTER TABLE Types ADD RaceId TINYINT, FactionId INT, MetaGroupId TINYINT, VariationParentTypeId INT";
				command.ExecuteNonQuery();
			}
		}

		command.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'DogmaTypeAttributes'";
		if ((int)command.ExecuteScalar() != 1)
		{
			command.CommandText = "CREATE TABLE DogmaTypeAttributes (" +
				"TypeId INT NOT NULL," +
				"AttributeId SMALLINT NOT NULL," +
				"Value REAL NOT NULL," +
				"CONSTRAINT PK_DogmaTypeAttributes PRIMARY KEY (TypeId, AttributeId)" +
				")";
			command.ExecuteNonQuery();
		}
		else
		{
			command.CommandText = "SELECT DATA_TYPE FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'DogmaTypeAttributes' AND COLUMN_NAME = 'AttributeId'";
			// If AttributeId is still int, the table cannot simply be altered to the new key type,
			// so it is dropped and recreated with SMALLINT. Every stored attribute row is lost and
			// must be loaded again.
			if ((string)command.ExecuteScalar() == "int")
			{
				command.CommandText = "DROP TABLE DogmaTypeAttributes";
				command.ExecuteNonQuery();

				command.CommandText = "CREATE TABLE DogmaTypeAttributes (" +
					"TypeId INT NOT NULL," +
					"AttributeId SMALLINT NOT NULL," +
					"Value REAL NOT NULL," +
					"CONSTRAINT PK_DogmaTypeAttributes PRIMARY KEY (TypeId, AttributeId)" +
					")";
				command.ExecuteNonQuery();
			}
		}

		command.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'DogmaTypeEffects'";
		if ((int)command.ExecuteScalar() != 1)
		{
			command.CommandText = "CREATE TABLE DogmaTypeEffects (" +
				"TypeId INT NOT NULL," +
				"EffectId SMALLINT NOT NULL," +
				"IsDefault BIT NOT NULL," +
				"CONSTRAINT PK_DogmaTypeEffects PRIMARY KEY (TypeId, EffectId)" +
				")";
			command.ExecuteNonQuery();
		}
		else
		{
			command.CommandText = "SELECT DATA_TYPE FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'DogmaTypeEffects' AND COLUMN_NAME = 'EffectId'";
			// Same rebuild as for DogmaTypeAttributes: an int EffectId causes a drop and recreate,
			// which discards all stored type-effect rows.
			if ((string)command.ExecuteScalar() == "int")
			{
				command.CommandText = "DROP TABLE DogmaTypeEffects";
				command.ExecuteNonQuery();

				command.CommandText = "CREATE TABLE DogmaTypeEffects (" +
					"TypeId INT NOT NULL," +
					"EffectId SMALLINT NOT NULL," +
					"IsDefault BIT NOT NULL," +
					"CONSTRAINT PK_DogmaTypeEffects PRIMARY KEY (TypeId, EffectId)" +
					")";
				command.ExecuteNonQuery();
			}
		}

		command.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'TypeMaterials'";
		// TypeMaterials has no upgrade branch; an existing table is left exactly as it is.
		if ((int)command.ExecuteScalar() != 1)
		{
			command.CommandText = "CREATE TABLE TypeMaterials (" +
				"TypeId INT NOT NULL," +
				"MaterialTypeId INT NOT NULL," +
				"Quantity INT NOT NULL," +
				"CONSTRAINT PK_TypeMaterials PRIMARY KEY (TypeId, MaterialTypeId)" +
				")";
			command.ExecuteNonQuery();
		}

		command.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'DogmaAttributes'";
		if ((int)command.ExecuteScalar() != 1)
		{
			command.CommandText = "CREATE TABLE DogmaAttributes (" +
				"AttributeId SMALLINT NOT NULL," +
				"Name NVARCHAR(100) NOT NULL," +
				"Description NTEXT," +
				"CategoryId TINYINT NOT NULL," +
				"DataType TINYINT NOT NULL," +
				"DefaultValue REAL NOT NULL," +
				"Published BIT NOT NULL," +
				"Stackable BIT NOT NULL," +
				"HighIsGood BIT NOT NULL," +
				"DisplayName NVARCHAR(100)," +
				"IconId INT," +
				"UnitId TINYINT," +
				"MaxAttributeId SMALLINT," +
				"ChargeTimeId SMALLINT," +
				"DisplayWhenZero BIT," +
				"MinAttributeId SMALLINT," +
				"CONSTRAINT PK_DogmaAttributes PRIMARY KEY (AttributeId)" +
				")";
			command.ExecuteNonQuery();
		}
		else
		{
			command.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.Columns where TABLE_NAME = 'DogmaAttributes' and COLUMN_NAME = 'MinAttributeId'";
			// MinAttributeId is the only column added to an older DogmaAttributes table, and it
			// arrives as a nullable SMALLINT at the end.
			if ((int)command.ExecuteScalar() == 0)
			{
				command.CommandText = "ALTER TABLE DogmaAttributes ADD MinAttributeId SMALLINT";
				command.ExecuteNonQuery();
			}
		}

		command.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'DogmaEffects'";
		if ((int)command.ExecuteScalar() != 1)
		{
			command.CommandText = "CREATE TABLE DogmaEffects (" +
				"EffectId SMALLINT NOT NULL," +
				"EffectName NVARCHAR(150) NOT NULL," +
				"Guid NVARCHAR(60)," +
				"Published BIT NOT NULL," +
				"EffectCategory TINYINT NOT NULL," +
				"DischargeAttributeId SMALLINT NOT NULL," +
				"DurationAttributeId SMALLINT NOT NULL," +
				"DisallowAutoReapeat BIT NOT NULL," +
				"IsAssistance BIT NOT NULL," +
				"IsOffensive BIT NOT NULL," +
				"IsWarpSafe BIT NOT NULL," +
				"ElectronicChance BIT NOT NULL," +
				"PropulsionChance BIT NOT NULL," +
				"RangeChance BIT NOT NULL," +
				"Distribution TINYINT," +
				"Description NVARCHAR(100)," +
				"DisplayName NVARCHAR(100)," +
				"IconId INT," +
				"FalloffAttributeId SMALLINT," +
				"RangeAttributeId SMALLINT," +
				"TrackingSpeedAttributeId SMALLINT," +
				"NpcUsageChanceAttributeId SMALLINT," +
				"NpcActivationChanceAttributeId SMALLINT," +
				"FittingUsageChanceAttributeId SMALLINT," +
				"ResistanceAttributeId SMALLINT," +
				"SfxName TINYINT," +
				"CONSTRAINT PK_DogmaEffects PRIMARY KEY (EffectId)" +
				")";
			command.ExecuteNonQuery();
		}

		command.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'DogmaModifierInfo'";
		// DogmaModifierInfo has no primary key, so one effect may own several modifier rows; the
		// EffectId index is what lets those rows be found by effect.
		if ((int)command.ExecuteScalar() != 1)
		{
			command.CommandText = "CREATE TABLE DogmaModifierInfo (" +
				"EffectId SMALLINT NOT NULL," +
				"Domain TINYINT NOT NULL," +
				"Func TINYINT NOT NULL," +
				"ModifiedAttributeId SMALLINT NOT NULL," +
				"ModifyingAttributeId SMALLINT NOT NULL," +
				"Operation SMALLINT NOT NULL," +
				"GroupId INT," +
				"SkillTypeId INT," +
				"SecondaryEffectId SMALLINT" +
				")";
			command.ExecuteNonQuery();

			command.CommandText = "CREATE INDEX IDX_DogmaModifierInfo_EffectId ON DogmaModifierInfo (EffectId)";
			command.ExecuteNonQuery();
		}

		command.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'Masteries'";
		if ((int)command.ExecuteScalar() != 1)
		{
			command.CommandText = "CREATE TABLE Masteries (" +
				"TypeId INT NOT NULL," +
				"MasteryLevel TINYINT NOT NULL," +
				"CertificateId SMALLINT NOT NULL," +
				"CONSTRAINT PK_Masteries PRIMARY KEY (TypeId, MasteryLevel, CertificateId)" +
				")";
			command.ExecuteNonQuery();
		}

		command.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'TypeTraits'";
		// Adding TraitIconId to Types is tied to TypeTraits being absent, so the column and the
		// table are created together in the same pass.
		if ((int)command.ExecuteScalar() != 1)
		{
			command.CommandText = "ALTER TABLE Types ADD TraitIconId INT";
			command.ExecuteNonQuery();

			command.CommandText = "CREATE TABLE TypeTraits (" +
				"TypeId INT NOT NULL," +
				"SkillTypeId INT NOT NULL," +
				"Importance TINYINT NOT NULL," +
				"BonuesText NTEXT," +
				"Bonues REAL," +
				"UnitId TINYINT," +
				"IsPositive BIT," +
				"CONSTRAINT PK_TypeTraits PRIMARY KEY (TypeId, SkillTypeId, Importance)" +
				")";
			command.ExecuteNonQuery();
		}

		command.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'MetaGroups'";
		// MetaGroups is keyed by a TINYINT, matching the MetaGroupId column type on Types.
		if ((int)command.ExecuteScalar() != 1)
		{
			command.CommandText = "CREATE TABLE MetaGroups (" +
				"MetaGroupId TINYINT NOT NULL," +
				"Name NVARCHAR(100) NOT NULL," +
				"IconId INT," +
				"IconSuffix NVARCHAR(30)," +
				"Description NTEXT," +
				"CONSTRAINT PK_MetaGroups PRIMARY KEY (MetaGroupId)" +
				")";
			command.ExecuteNonQuery();
		}

		command.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'Certificates'";
		// Only Certificates is probed, yet CertificateSkills and CertificateRecommendedTypes are
		// created in the same branch. The three tables are therefore expected to exist or not
		// exist together.
		if ((int)command.ExecuteScalar() != 1)
		{
			command.CommandText = "CREATE TABLE Certificates (" +
				"CertificateId SMALLINT NOT NULL," +
				"GroupID INT NOT NULL," +
				"Name NVARCHAR(100)," +
				"Description NTEXT," +
				"CONSTRAINT PK_Certificates PRIMARY KEY (CertificateId)" +
				")";
			command.ExecuteNonQuery();

			// Each skill row stores one TINYINT per certificate tier, from Basic through Elite, so
			// a single row describes the skill across all five tiers.
			command.CommandText = "CREATE TABLE CertificateSkills (" +
				"CertificateId SMALLINT NOT NULL," +
				"SkillTypeId INT NOT NULL," +
				"Basic TINYINT NOT NULL," +
				"Standard TINYINT NOT NULL," +
				"Improved TINYINT NOT NULL," +
				"Advanced TINYINT NOT NULL," +
				"Elite TINYINT NOT NULL," +
				"CONSTRAINT PK_CertificateSkills PRIMARY KEY (CertificateId, SkillTypeId)" +
				")";
			command.ExecuteNonQuery();

			command.CommandText = "CREATE TABLE CertificateRecommendedTypes (" +
				"CertificateId SMALLINT NOT NULL," +
				"TypeId INT NOT NULL," +
				"CONSTRAINT PK_CertificateRecommendedTypes PRIMARY KEY (CertificateId, TypeId)" +
				")";
			command.ExecuteNonQuery();
		}
	}
	#endregion

	#region Type Information

	/// <summary>
	/// Retrieves the total count of item types stored in the database.
	/// Used to check if database initialization is needed.
	/// </summary>
	internal int GetItemTypeCount()
	{
		SqlCeConnection conn = new SqlCeConnection(_connectionString);
		try
		{
			conn.Open();
			DbCommand command = conn.CreateCommand();
			command.CommandText = "SELECT COUNT(TypeId) FROM Types";
			// COUNT returns 0 on an empty Types table. The null fallback only guards against a
			// null scalar, so a freshly created database yields 0.
			int count = (int)(command.ExecuteScalar() ?? 0);
			return count;
		}
		finally
		{
			conn.Close();
		}
	}

	/// <summary>
	/// Checks which type IDs from the provided list don't exist in the database.
	/// Returns a set of missing type IDs - used to identify new types from ESI that need to be stored.
	/// </summary>
	internal HashSet<int> CheckForNewTypes(List<int> typesToCheck)
	{
		SqlCeConnection conn = new SqlCeConnection(_connectionString);
		try
		{
			conn.Open();
			SqlCeCommand command = conn.CreateCommand();
			// TableDirect opens the table through its primary-key index rather than running SQL,
			// which lets the loop below seek each id directly.
			command.CommandType = CommandType.TableDirect;
			command.CommandText = "Types";
			command.IndexName = "PK_TypeId";

			// Despite its name, knownTypeIds collects the ids that are not found in Types, and it
			// is the returned set.
			HashSet<int> knownTypeIds = new HashSet<int>();
			using (SqlCeDataReader reader = command.ExecuteReader())
			{
				// One reader is reused for every seek. Duplicate ids in the input collapse in the
				// HashSet, and an empty input list returns an empty set.
				foreach (int typeId in typesToCheck)
				{
					// FirstEqual returns false when no row has this TypeId, and that is the only
					// test made, so no row is read.
					bool found = reader.Seek(DbSeekOptions.FirstEqual, typeId);
					if (!found)
					{
						knownTypeIds.Add(typeId);
					}
				}

				return knownTypeIds;
			}
		}
		finally
		{
			conn.Close();
		}
	}

	/// <summary>
	/// Retrieves a specific item type by its type ID from the database.
	/// </summary>
	internal ItemType? GetItemType(int typeId)
	{
		SqlCeConnection conn = new SqlCeConnection(_connectionString);
		try
		{
			conn.Open();
			SqlCeCommand command = conn.CreateCommand();
			command.CommandType = CommandType.TableDirect;
			command.CommandText = "Types";
			command.IndexName = "PK_TypeId";
			ItemType? reply = null;
			using (SqlCeDataReader reader = command.ExecuteReader())
			{
				bool found = reader.Seek(DbSeekOptions.FirstEqual, typeId);
				// Seek only positions the cursor; Read is still needed to load the row before the
				// Get calls. Only columns 0 to 13 are mapped.
				if (found && (reader.Read() == true))
				{
					reply = new ItemType()
					{
						TypeId = reader.GetInt32(0),
						GroupId = reader.GetInt32(1),
						Name = reader.GetString(2),
						Description = reader.GetString(3),
						Published = reader.GetBoolean(4),
						MarketGroupId = reader.GetNullableInt(5),
						GraphicId = reader.GetNullableInt(6),
						IconId = reader.GetNullableInt(7),
						Capacity = reader.GetNullableFloat(8),
						Mass = reader.GetNullableFloat(9),
						PackagedVolume = reader.GetNullableFloat(10),
						PortionSize = reader.GetNullableInt(11),
						Radius = reader.GetNullableFloat(12),
						Volume = reader.GetNullableFloat(13)
					};
				}
			}

			return reply;
		}
		finally
		{
			conn.Close();
		}
	}

	/// <summary>
	/// Retrieves all published item type metadata with their dogma attributes as a dictionary keyed by type ID.
	/// Used for bulk operations where you need many types but don't need effect details.
	/// </summary>
	internal Dictionary<int, TypeMetaModel> GetPublishedTypeMetaModels()
	{
		using (SqlCeConnection conn = new SqlCeConnection(_connectionString))
		{
			try
			{
				conn.Open();
				using (SqlCeCommand command = conn.CreateCommand())
				{
					command.CommandType = CommandType.TableDirect;
					command.CommandText = "Types";
					command.IndexName = "PK_TypeId";

					// Two TableDirect readers stay open on the same connection at once: one walks
					// Types in key order and the other is repositioned into DogmaTypeAttributes
					// for each type.
					using (SqlCeCommand command2 = conn.CreateCommand())
					{
						command2.CommandType = CommandType.TableDirect;
						command2.CommandText = "DogmaTypeAttributes";
						command2.IndexName = "PK_DogmaTypeAttributes";

						Dictionary<int, TypeMetaModel> reply = new Dictionary<int, TypeMetaModel>();

						using (SqlCeDataReader reader = command.ExecuteReader())
						{
							using (SqlCeDataReader reader2 = command2.ExecuteReader())
							{
								while (reader.Read() == true)
								{
									// Column 4 is Published; unpublished types are skipped before
									// any attribute seek, so IsPublished is true for every model
									// returned.
									if (reader.GetBoolean(4) == false)
									{
										continue;
									}

									int typeId = reader.GetInt32(0);

									// GetNullableByte(16) reads MetaGroupId, the seventeenth
									// column in the CREATE TABLE order for Types.
									TypeMetaModel model = new TypeMetaModel()
									{
										TypeId = typeId,
										GroupId = reader.GetInt32(1),
										Name = reader.GetString(2),
										MarketGroupId = reader.GetNullableInt(5),
										MetaGroup = (MetaGroupEnum?)reader.GetNullableByte(16),
										PackagedVolume = reader.GetNullableFloat(10),
										Volume = reader.GetNullableFloat(13),
										PortionSize = reader.GetNullableInt(11),
										IsPublished = reader.GetBoolean(4),
									};
									// The model goes into the dictionary before its attributes are
									// filled. It is the same object either way, so the attributes
									// filled afterwards are still seen through the dictionary.
									reply.Add(typeId, model);

									model.DogmaAttributes = new Dictionary<DogmaAttributesEnum, float>();
									// AfterEqual lands on the first row whose key is at or after
									// (typeId, 0), and the Seek result is not checked. For
									// example, with rows (587,4), (587,9), (588,4), seeking for
									// 587 reads 4 and 9 and then stops at 588. A type with no
									// attributes reads a later type's row first and breaks at
									// once, leaving an empty dictionary.
									reader2.Seek(DbSeekOptions.AfterEqual, typeId, 0);
									while (reader2.Read())
									{
										int t = reader2.GetInt32(0);
										// Because this reader has no range set, the TypeId
										// comparison is the only thing that stops the loop from
										// running into the next type's attributes.
										if (typeId != t)
										{
											break;
										}

										DogmaAttributesEnum attributeId = (DogmaAttributesEnum)reader2.GetInt16(1);
										float value = reader2.GetFloat(2);

										model.DogmaAttributes.Add(attributeId, value);
									}
								}

								return reply;
							}
						}
					}
				}
			}
			finally
			{
				conn.Close();
			}
		}
	}

	/// <summary>
	/// Retrieves metadata for a single item type including all its dogma attributes.
	/// </summary>
	internal TypeMetaModel? GetTypeMetaModel(int typeID)
	{
		SqlCeConnection conn = new SqlCeConnection(_connectionString);
		try
		{
			conn.Open();
			SqlCeCommand command = conn.CreateCommand();
			command.CommandType = CommandType.TableDirect;
			command.CommandText = "Types";
			command.IndexName = "PK_TypeId";

			TypeMetaModel? reply = null;
			using (SqlCeDataReader reader = command.ExecuteReader())
			{
				bool found = reader.Seek(DbSeekOptions.FirstEqual, typeID);
				if (found && (reader.Read() == true))
				{
					reply = new TypeMetaModel()
					{
						TypeId = typeID,
						GroupId = reader.GetInt32(1),
						Name = reader.GetString(2),
						MarketGroupId = reader.GetNullableInt(5),
						MetaGroup = (MetaGroupEnum?)reader.GetNullableByte(16),
						PackagedVolume = reader.GetNullableFloat(10),
						Volume = reader.GetNullableFloat(13),
						PortionSize = reader.GetNullableInt(11),
						IsPublished = reader.GetBoolean(4),
					};
				}
			}

			// The attribute read runs only when the type exists, so a missing id returns null
			// without touching DogmaTypeAttributes.
			if (reply != null)
			{
				using (SqlCeCommand command2 = conn.CreateCommand())
				{
					command2.CommandType = CommandType.TableDirect;
					command2.CommandText = "DogmaTypeAttributes";
					command2.IndexName = "PK_DogmaTypeAttributes";
					// SetRange limits the reader to keys from (typeID, 0) to (typeID,
					// short.MaxValue). The TypeId check inside the loop is therefore a second
					// guard rather than the main stop.
					command2.SetRange(DbRangeOptions.InclusiveStart | DbRangeOptions.InclusiveEnd, new object[] { typeID, 0 }, new object[] { typeID, short.MaxValue });
					using (SqlCeDataReader reader2 = command2.ExecuteReader())
					{
						// The dictionary is created even when no attribute rows exist, so a found
						// type always has a non-null, possibly empty, DogmaAttributes.
						reply.DogmaAttributes = new Dictionary<DogmaAttributesEnum, float>();
						while (reader2.Read())
						{
							int dbTypeId = reader2.GetInt32(0);
							if (typeID != dbTypeId)
							{
								break;
							}

							DogmaAttributesEnum attributeId = (DogmaAttributesEnum)reader2.GetInt16(1);
							float value = reader2.GetFloat(2);

							reply.DogmaAttributes.Add(attributeId, value);
						}
					}
				}
			}

			return reply;
		}
		finally
		{
			conn.Close();
		}
	}

	/// <summary>
	/// Retrieves extended item type information including all dogma attributes and effects.
	/// Used for detailed item stats and fitting calculations.
	/// </summary>
	internal ItemTypeModel? GetItemTypeEx(int typeId)
	{
		SqlCeConnection conn = new SqlCeConnection(_connectionString);
		try
		{
			conn.Open();
			SqlCeCommand command = conn.CreateCommand();
			command.CommandType = CommandType.TableDirect;
			command.CommandText = "Types";
			command.IndexName = "PK_TypeId";

			ItemTypeModel? reply = null;
			using (SqlCeDataReader reader = command.ExecuteReader())
			{
				bool found = reader.Seek(DbSeekOptions.FirstEqual, typeId);
				// Only the first five columns are mapped here; the numeric and nullable columns of
				// Types are not read by this method.
				if (found && (reader.Read() == true))
				{
					reply = new ItemTypeModel()
					{
						TypeId = reader.GetInt32(0),
						GroupId = reader.GetInt32(1),
						Name = reader.GetString(2),
						Description = reader.GetString(3),
						Published = reader.GetBoolean(4)
					};
				}
			}

			if (reply == null)
			{
				// The early return still passes through the finally block, so the connection is
				// closed even for an unknown id.
				return null;
			}

			// DogmaTypeAttributes
			command.CommandType = CommandType.TableDirect;
			// The same command object is repointed at another table. This is done only after the
			// first reader has been disposed, so no reader is still open on the old settings.
			command.CommandText = "DogmaTypeAttributes";
			command.IndexName = "PK_DogmaTypeAttributes";
			// This range starts at short.MinValue, so unlike the other attribute reads it includes
			// rows with negative AttributeId values. Since the range already pins TypeId, the loop
			// needs no type check.
			command.SetRange(DbRangeOptions.InclusiveStart | DbRangeOptions.InclusiveEnd, new object[] { typeId, short.MinValue }, new object[] { typeId, short.MaxValue });
			using (SqlCeDataReader reader = command.ExecuteReader())
			{
				reply.DogmaAttributes = new Dictionary<DogmaAttributesEnum, float>();
				while (reader.Read() == true)
				{
					DogmaAttributesEnum attributeId = (DogmaAttributesEnum)reader.GetInt16(1);
					float value = reader.GetFloat(2);
					reply.DogmaAttributes.Add(attributeId, value);
				}
			}

			// DogmaTypeEffects
			command.CommandType = CommandType.TableDirect;
			command.CommandText = "DogmaTypeEffects";
			command.IndexName = "PK_DogmaTypeEffects";
			// Effects use the same composite-key range. Each row maps an effect id to its
			// IsDefault flag, and the primary key ensures no effect repeats within a type, so Add
			// does not throw.
			command.SetRange(DbRangeOptions.InclusiveStart | DbRangeOptions.InclusiveEnd, new object[] { typeId, short.MinValue }, new object[] { typeId, short.MaxValue });
			using (SqlCeDataReader reader = command.ExecuteReader())
			{
				reply.DogmaEffects = new Dictionary<DogmaEffectsEnum, bool>();
				while (reader.Read() == true)
				{
					DogmaEffectsEnum effect = (DogmaEffectsEnum)reader.GetInt16(1);
					bool isDefault = reader.GetBoolean(2);
					reply.DogmaEffects.Add(effect, isDefault);
				}
			}

			return reply;
		}
		finally
		{
			conn.Close();
		}
	}
	#endregion
}
