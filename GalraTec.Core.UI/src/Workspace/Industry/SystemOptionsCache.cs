/*
 * Builds the list of solar system options once in the background, with each name followed by its
 * security group value. Creating the singleton through Get starts the build. Callers should await
 * Ready before reading SystemOptions, which stays null until the build finishes. Systems in
 * regions whose names start with "ADR" or "VR-" are dropped. The rest are split into three groups
 * that are sorted separately and joined in a fixed order.
 */
using System.Threading.Tasks;
using GalraTec.Core.Cache;
using GalraTec.Core.UI.Workspace.Shared;

namespace GalraTec.Core.UI.Workspace.Industry
{
    internal class SystemOptionsCache
    {
        /// <summary>
        /// Completes once _systemOptions has been assigned; an exception in BuildCache leaves this
        /// task faulted.
        /// </summary>
        private static Task s_buildCacheTask;
        public static SystemOptionsCache Get { get; } = new SystemOptionsCache();

        private List<SystemOptionItem> _systemOptions;

        public List<SystemOptionItem> SystemOptions => _systemOptions;

        public Task Ready => s_buildCacheTask;

        private SystemOptionsCache()
        {
            if (s_buildCacheTask == null)
            {
                s_buildCacheTask = Task.Run(BuildCache);
            }
        }

        /// <summary>
        /// Runs synchronously inside the Task.Run started by the constructor and returns a
        /// completed task.
        /// </summary>
        private Task BuildCache()
        {
            var systems = AppState.Get.DB.GetSystemModels();

            // Create a list of system options
            List<SystemOptionItem> systemOptions = new List<SystemOptionItem>();
            List<SystemOptionItem> wOptions = new List<SystemOptionItem>();
            List<SystemOptionItem> wRegionOptions = new List<SystemOptionItem>();
            // Iterate through each system
            foreach (var systemPair in systems)
            {
                var systemId = systemPair.Key;
                var system = systemPair.Value;
                // Display system name and security category
                var sectype = SystemSecurityCache.GetSecurityGroup(systemId).SecGroup;

                if (system.RegionName.StartsWith("ADR") ||
                    system.RegionName.StartsWith("VR-"))
                    continue;

                // The format 0.0 shows one decimal, so a SecGroup of 0.5 gives a name like "Name
                // (0.5)".
                var option = new SystemOptionItem
                {
                    Key = systemId,
                    Name = $"{system.Name} ({sectype:0.0})",
                    SecurityGroup = sectype
                };
                // This check comes before the name rule, so a six-character hyphenated name in
                // such a region goes to wRegionOptions.
                if (system.RegionName.Contains("-R"))
                {
                    wRegionOptions.Add(option);
                    continue;
                }
                // A name of exactly six characters containing '-' goes to wOptions.
                if (system.Name.Length == 6 && system.Name.Contains('-'))
                {
                    wOptions.Add(option);
                    continue;
                }

                systemOptions.Add(option);
            }
            // Each group is sorted by SystemOptionItem's own comparison. The joined list then has
            // systemOptions first, then wOptions, then wRegionOptions.
            systemOptions.Sort();
            wOptions.Sort();
            wRegionOptions.Sort();
            // Add items
            systemOptions.AddRange(wOptions);
            systemOptions.AddRange(wRegionOptions);
            // Assigned only after the full list is built, so readers see either null or the
            // complete list.
            _systemOptions = systemOptions;
            return Task.CompletedTask;
        }
    }
}
