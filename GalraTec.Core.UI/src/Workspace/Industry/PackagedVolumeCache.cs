/*
 * Caches packaged volumes by type id in a singleton. The indexer returns a cached value or reads
 * the item type from the database and stores the result. A null result is stored too, for an
 * unknown type or one without a packaged volume, so each type is read at most once. PreloadAsync
 * with Industry fills the cache in bulk a single time, and later calls await that same task.
 */
using System.Diagnostics;
using System.Threading.Tasks;

namespace GalraTec.Core.UI.Workspace.Industry
{
    internal class PackagedVolumeCache
    {
        private static PackagedVolumeCache s_instance = new PackagedVolumeCache();
        public static PackagedVolumeCache Get => s_instance;

        private readonly Dictionary<int, float?> _cache = new Dictionary<int, float?>();
        private readonly SemaphoreSlim _preloadLock = new SemaphoreSlim(1);
        private Task _industryTask;

        private PackagedVolumeCache()
        {

        }

        public float? this[int typeId]
        {
            get
            {
                // The indexer and the bulk fill share this lock, and both use TryAdd, so whichever
                // stores a type first keeps its value.
                lock (_cache)
                {
                    if (!_cache.TryGetValue(typeId, out var value))
                    {
                        var type = AppState.Get.DB.GetItemType(typeId);
                        value = type?.PackagedVolume;
                        _cache.TryAdd(typeId, value);
                    }
                    return value;
                }
            }
        }

        public async Task PreloadAsync(PreloadEnum preload)
        {
            await _preloadLock.WaitAsync().ConfigureAwait(false);
            try
            {
                // PreloadEnum.None falls through and does nothing.
                if (preload == PreloadEnum.Industry)
                {
                    // The ??= starts the bulk load only on the first Industry preload; later calls
                    // await the same task instead of loading again.
                    _industryTask ??= Task.Run(GetIndustryVolumesAsync);
                    await _industryTask.ConfigureAwait(false);
                }
            }
            finally
            {
                _preloadLock.Release();
            }
        }

        private async Task GetIndustryVolumesAsync()
        {
            var logger = AppState.Get.Logger;

            var sw = Stopwatch.StartNew();
            await AppState.Get.Business.FetchPackagedVolumesForIndustryItems().ConfigureAwait(false);
            var volumes = AppState.Get.Business.GetPackagedVolumesForIndustryItems();
            sw.Stop();
            var timeSpan = TimeSpan.FromMilliseconds(sw.ElapsedMilliseconds);
            logger.Info($"Industry Calculator: GetPackagedVolumesForIndustryItems", new { timeSpan });

            lock (_cache)
            {
                foreach (var volume in volumes)
                {
                    // TryAdd leaves values the indexer already stored unchanged.
                    _cache.TryAdd(volume.Key, volume.Value);
                }
            }
        }

        public enum PreloadEnum
        {
            None,
            Industry,
        }
    }
}
