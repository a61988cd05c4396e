/*
 * Holds one industry job as plain fields and derives its display values in Calculate. Callers fill
 * the raw fields first: activity, product id, runs, duration in seconds, status, end date and
 * system. Calculate then sets IconKey or HasIcon, the activity label, Quantity, JobDuration,
 * CompletesIn and the security color and group. CompletesIn is measured against the clock when
 * Calculate runs, so it goes stale until the next call.
 */
using EsiSharp;

using GalraTec.Core.Cache;

using System.Drawing;

namespace GalraTec.Core.Models
{
    public class IndustryJobModel
    {
        /// <summary>
        /// Sentinel CompletesIn values: Cancelled is TimeSpan.MaxValue and Finished is one tick
        /// less. Ordering by CompletesIn therefore lists active jobs first, then finished jobs,
        /// then cancelled ones.
        /// </summary>
        public static readonly TimeSpan Cancelled = TimeSpan.MaxValue;
        public static readonly TimeSpan Finished = new TimeSpan(Cancelled.Ticks - 1);
        public string IconKey;
        public int JobId;
        public long BlueprintId;
        public IndustryActivityType ActivityId;
        public string Activity;
        public int BlueprintTypeId;
        public string BlueprintName;
        public long StationId;
        public long FacilityId;
        public string Facility;
        public int SystemId;
        public Color SecurityColor;
        public float SecurityGroup;
        public DateTime StartDate;
        public DateTime EndDate;
        public TimeSpan CompletesIn;
        public int Runs;
        public int Duration;
        public TimeSpan JobDuration;
        public IndustryJobStatus Status;
        public long BlueprintLocationId;
        public long OutputLocationId;
        public int InstallerId;
        public string Installer;
        public int? CompletedCharacterId;
        public string CompletedBy;
        public DateTime? CompletedDate;
        public double? Cost;
        public int? LicensedRuns;
        public DateTime? PauseDate;
        public float? Probability;
        public int ProductTypeId;
        public string Product;
        public int? SuccessfulRuns;
        public int? Quantity;
        public bool HasIcon = true;
        public int IconIndex = -1;

        internal void Calculate()
        {
            // A product id of zero or less turns the icon off and leaves IconKey as it was.
            if (ProductTypeId <= 0)
            {
                HasIcon = false;
            }
            else
            {
                // Appending null adds nothing, so product 1234 gives "1234", or "1234_bpc" for
                // copying and invention.
                IconKey = ProductTypeId + (ActivityId is IndustryActivityType.Copying or IndustryActivityType.Invention ? "_bpc" : null);
            }

            Activity = ActivityId switch
              {
                  IndustryActivityType.Copying => "Copy",
                  IndustryActivityType.ResearchTimeEfficiency => "Research TE",
                  IndustryActivityType.ResearchMaterialEfficiency => "Research ME",
                  IndustryActivityType.Invention => "Invent",
                  IndustryActivityType.Reactions => "Reaction",
                  _ => "Build",
              };
            // Copying uses Runs, invention uses SuccessfulRuns (possibly null), research uses 1,
            // and any other activity keeps its existing Quantity.
            Quantity = ActivityId switch
              {
                  IndustryActivityType.Copying => Runs,
                  IndustryActivityType.Invention => SuccessfulRuns,
                  IndustryActivityType.ResearchTimeEfficiency or IndustryActivityType.ResearchMaterialEfficiency => 1,
                  _ => Quantity,
              };
            JobDuration = TimeSpan.FromSeconds(Duration);
            CompletesIn = Status switch
              {
                  IndustryJobStatus.Active => TimeSpan.FromSeconds((int)(EndDate - DateTime.UtcNow).TotalSeconds),
                  IndustryJobStatus.Cancelled => Cancelled,
                  _ => Finished,
              };
            SecurityColor = SystemSecurityCache.GetSecurityGroup(SystemId).SecColor;
            SecurityGroup = SystemSecurityCache.GetSecurityGroup(SystemId).SecGroup;
        }
    }
}
