/*
 * Extension methods that bridge database nulls and .NET nullables in both directions. OrDbNull
 * turns a null argument into DBNull for command parameters, and the read helpers give null for a
 * DBNull column or a null SQL value.
 */
using System; using System.Data.SqlServerCe; using System.Threading.Tasks;
namespace GalraTec.Core.Data{public static class SqlCeExtensions{public static object OrDbNull(this object value){return value ?? DBNull.Value;}

 /// <summary>
 /// SqlInt32, SqlBoolean and SqlSingle are checked with IsNull first, so a null SQL value gives a
 /// null result instead of throwing on Value.
 /// </summary>
 public static int? ValueOrNull(this System.Data.SqlTypes.SqlInt32 value){return value.IsNull ? null : value.Value; }

 public static bool? ValueOrNull(this System.Data.SqlTypes.SqlBoolean value){return value.IsNull ? null : value.Value; }

 public static float? ValueOrNull(this System.Data.SqlTypes.SqlSingle value){return value.IsNull ? null : value.Value; }

 /// <summary>
 /// Each getter tests IsDBNull before calling the typed reader method, because the typed readers
 /// throw on a null column.
 /// </summary>
 public static string GetNullableString(this SqlCeDataReader r, int ordinal){return r.IsDBNull(ordinal) ? null : r.GetString(ordinal);}public static int? GetNullableInt(this SqlCeDataReader r, int ordinal){return r.IsDBNull(ordinal) ? null : r.GetInt32(ordinal);}public static byte? GetNullableByte(this SqlCeDataReader r, int ordinal){return r.IsDBNull(ordinal) ? null : r.GetByte(ordinal);}public static long? GetNullableLong(this SqlCeDataReader r, int ordinal){return r.IsDBNull(ordinal) ? null : r.GetInt64(ordinal);}public static float? GetNullableFloat(this SqlCeDataReader r, int ordinal){return r.IsDBNull(ordinal) ? null : r.GetFloat(ordinal);}public static double? GetNullableDouble(this SqlCeDataReader r, int ordinal){return r.IsDBNull(ordinal) ? null : r.GetDouble(ordinal);}public static DateTime? GetNullableDate(this SqlCeDataReader r, int ordinal){return r.IsDBNull(ordinal) ? null : r.GetDateTime(ordinal);}public static bool? GetNullableBool(this SqlCeDataReader r, int ordinal){return r.IsDBNull(ordinal) ? null : r.GetBoolean(ordinal);}public static decimal? GetNullableDecimal(this SqlCeDataReader r, int ordinal){return r.IsDBNull(ordinal) ? null : r.GetDecimal(ordinal);}}}
