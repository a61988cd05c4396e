using GalraTec.Core.Models;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlServerCe;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using static System.Net.Mime.MediaTypeNames;

namespace GalraTec.Core.Data;

internal partial class DatabaseLogic
{
	private partial class ProfitTracker : IDisposable
	{
		private DateTime GetNextContract()
		{
			var reader = _contractsReader;

			while (reader.Read())
			{
				//	ignore any failed contracts
				if (reader.GetByte(6) == 3)
				{
					continue;
				}

				int issuerId = reader.GetInt32(9);
				int acceptorId = reader.GetBoolean(2) ? reader.GetInt32(3) : reader.GetInt32(1);

				//	exactly one of issuer or acceptor in character ID set
				//	<note>		this doesn't check for corp ownership,
				//				but it doesn't need to because all contract info is replicated to each owner</note>
				if (Owners.Contains(issuerId) == Owners.Contains(acceptorId))
				{
					continue;
				}

				// Contracts without a date are skipped and reading continues.
				var time = reader.GetNullableDate(21);

				if (time.HasValue)
				{
					return time.Value;
				}
			}

			// An exhausted reader yields MaxValue, which sorts after any real date in a
			// time-ordered merge.
			return DateTime.MaxValue;
		}

		private DateTime GetNextTrans()
		{
			var reader = _transReader;

			while (reader.Read())
			{
				// A null in column 12 becomes 0, which counts only if 0 is in Owners.
				int ownerId = (reader.GetBoolean(9)
					? reader.GetInt32(1)
					: reader.GetNullableInt(12)).GetValueOrDefault();

				if (Owners.Contains(ownerId))
				{
					return reader.GetDateTime(2);
				}
			}

			return DateTime.MaxValue;
		}

		public void Dispose()
		{
			// Repeated calls, including the one from the finalizer, do nothing.
			if (_disposed)
			{
				return;
			}

			// Readers are released before their commands, and commands before the connection.
			_transReader.Dispose();
			_contractsReader.Dispose();
			_indJobsReader.Dispose();

			_transCmd.Dispose();
			_contractsCmd.Dispose();
			_indJobsCmd.Dispose();

			_conn.Close();
			_conn.Dispose();

			_disposed = true;
			GC.SuppressFinalize(this);
		}

		~ProfitTracker()
		{
			Dispose();
		}
	}
}
