using System.Collections.Generic;
using System.Threading.Tasks;

namespace GalraTec.Core;

/// <summary>
/// Hands out one SemaphoreSlim per item id. Each one is created on first request and never removed,
/// so every later caller gets the same instance.
/// </summary>
class LockService
{
    private SemaphoreSlim _lookupLock = new SemaphoreSlim(1);
    private Dictionary<long, SemaphoreSlim> _itemLocks = new();

    public async Task<SemaphoreSlim> GetItemLock(long itemId)
    {
        SemaphoreSlim itemLock;
        {
            try
            {
                await _lookupLock.WaitAsync().ConfigureAwait(false);

                // Checked under _lookupLock so that two callers racing on a new id share one
                // semaphore and Add never meets a duplicate key.
                if (!_itemLocks.TryGetValue(itemId, out itemLock))
                {
                    itemLock = new SemaphoreSlim(1);
                    _itemLocks.Add(itemId, itemLock);
                }
            }
            finally
            {
                _lookupLock.Release();
            }
        }
        return itemLock;
    }
}
