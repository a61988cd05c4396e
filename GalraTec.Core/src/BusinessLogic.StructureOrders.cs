/*
 * Refreshes one structure's cached market orders from ESI, one caller per structure at a time via
 * a semaphore. The stored last-modified record decides whether a fetch is needed. A fetch reads
 * every page, replaces the stored orders and records the new expiry. An access denial clears the
 * orders, blocks later refreshes until forced, and rethrows.
 */
using System.Data.SqlTypes;
using EsiSharp;
using GalraTec.Core.Data;
using GalraTec.Core.Models;

namespace GalraTec.Core;

internal partial class BusinessLogic
{

	public async Task<int> UpdateStructureOrders(long structureId, UserCharacter userCharacter, bool forceEsi = false)
	{
		// These are declared before the try so the catch blocks can log whatever was loaded; both
		// stay null if GetStructure throws.
		Structure structure = null;
		SystemModel system = null;
		int total = 0;
		var semaphore = await GetStructureLock(structureId).ConfigureAwait(false);
		// The wait sits outside the try, so the finally only releases a slot that was actually
		// taken.
		await semaphore.WaitAsync().ConfigureAwait(false);
		try
		{
			structure = await GetStructure(structureId, userCharacter, forceEsi).ConfigureAwait(false);
			system = LookupSystemModel(structure.SystemId);
			var lastModified = db.GetLastModifiedRecord(SyncGroup.StructureOrders, structureId, 0);
			// This returns 0 while the cache is valid, so a 0 result can mean a skipped refresh or
			// an empty market.
			if (!forceEsi && lastModified.Expires >= DateTime.UtcNow)
				return 0;
			var token = await GetScopedToken(userCharacter, "esi-markets.structure_markets.v1").ConfigureAwait(false);

			var response = await esi.Market.GetStructureOrders(structureId, token.AccessToken, 1).ConfigureAwait(false);
			var orders = response.Data;
			// The timestamps come from page one; the loop reassigns response but not these values.
			var lastModifiedUtc = response.LastModified.UtcDateTime;
			var expiresUtc = response.Expires.UtcDateTime;

			// With Pages = 3, pages 2 and 3 are appended to page one's list; with one page the
			// loop is skipped.
			for (int page = 2; page <= response.Pages; page++)
			{
				response = await esi.Market.GetStructureOrders(structureId, token.AccessToken, page).ConfigureAwait(false);
				orders.AddRange(response.Data);
			}

			db.UpdateStructureOrders(structureId, system.RegionId, structure.SystemId, orders, lastModifiedUtc);
			db.UpdateLastModifiedRecord(lastModifiedUtc, expiresUtc, SyncGroup.StructureOrders, structureId, 0);
			total += orders.Count;
			if (total == 0)
				_logger?.Info("Structure has 0 orders in market", new { StructureId = structureId, system.RegionId }, "UpdateStructureOrders");
		}
		catch (EsiForbiddenException ex)
		{
			_logger?.Warning($"Market Access denied ({(int)ex.StatusCode} {ex.StatusCode})", new { StructureId = structureId, Name = structure?.Name, ex.ForbiddenError, UserCharacter = userCharacter }, "UpdateStructureOrders");
			var deleted = db.RemoveStructureOrders(structureId);
			_logger?.Info("Deleted Market Orders for structure denying access", new { StructureId = structureId, Name = structure?.Name, Deleted = deleted }, "UpdateStructureOrders");
			// Setting the expiry to the SQL maximum date makes the check above skip this structure
			// on every later call unless forceEsi is set.
			db.UpdateLastModifiedRecord(DateTime.UtcNow, SqlDateTime.MaxValue.Value, SyncGroup.StructureOrders, structureId, 0);
			throw;
		}
		catch (Exception ex)
		{
			_logger?.Error(ex, new { RegionId = system?.RegionId, StructureId = structureId, Name = structure?.Name, UserCharacter = userCharacter }, "UpdateStructureOrders");
			throw;
		}
		finally
		{
			semaphore.Release();
		}
		return total;
	}
}
