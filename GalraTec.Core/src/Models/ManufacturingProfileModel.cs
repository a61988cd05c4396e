/*
 * Manufacturing profiles and per-facility usage settings. A profile keys FacilityUsageModel and
 * FacilityModel objects by a long id. Each FacilityUsageModel keeps one ManufacturingGroupsEnum
 * bit set in ManufacturingGroups, and the bool properties read or write single bits of it. Because
 * these are class instances, flipping a property changes the one object shared by every reference,
 * including the profile's dictionary entry. Security color and group are looked up in
 * SystemSecurityCache on every read, so they follow the current SystemId.
 */
using EsiSharp;

using GalraTec.Core.Cache;

using System.Drawing;

namespace GalraTec.Core.Models
{
    internal class ManufacturingProfileModel
    {
        /// <summary>
        /// The profile's name and id, with no checks on either.
        /// </summary>
        internal string Name;
        internal int ProfileId;
        /// <summary>
        /// Both dictionaries are null until assigned; nothing here creates them.
        /// </summary>
        internal Dictionary<long, FacilityUsageModel> FacilityUsageList;
        internal Dictionary<long, FacilityModel> Facilites;
    }

    public class FacilityUsageModel
    {
        /// <summary>
        /// Image used for display; like HasIcon and IconIndex, nothing in this class sets it.
        /// </summary>
        internal Image Icon;
        public long FacilityId;
        public string Facility;
        public int SystemId;
        /// <summary>
        /// Backing bit set for all the bool properties below; assigning it directly changes every
        /// one of them at once.
        /// </summary>
        public ManufacturingGroupsEnum ManufacturingGroups;
        /// <summary>
        /// Computed on each read, with one cache lookup for the color and another for the group.
        /// </summary>
        public Color SecurityColor => SystemSecurityCache.GetSecurityGroup(SystemId).SecColor;
        public float SecurityGroup => SystemSecurityCache.GetSecurityGroup(SystemId).SecGroup;
        /// <summary>
        /// Each bool property follows the same pattern. Its getter uses HasFlag, which is true only
        /// when every bit of the member is set. Its setter ORs the member in or ANDs its
        /// complement, so all other bits are untouched.
        /// </summary>
        public bool Equipment
        {
            get => ManufacturingGroups.HasFlag(ManufacturingGroupsEnum.Equipment);
            set
            {
                if (value)
                {
                    ManufacturingGroups |= ManufacturingGroupsEnum.Equipment;
                }
                else
                {
                    ManufacturingGroups &= ~ManufacturingGroupsEnum.Equipment;
                }
            }
        }
        /// <summary>
        /// Reads and writes only the Ammo bit; setting the same value twice leaves the field as it
        /// was.
        /// </summary>
        public bool Ammo
        {
            get => ManufacturingGroups.HasFlag(ManufacturingGroupsEnum.Ammo);
            set
            {
                if (value)
                {
                    ManufacturingGroups |= ManufacturingGroupsEnum.Ammo;
                }
                else
                {
                    ManufacturingGroups &= ~ManufacturingGroupsEnum.Ammo;
                }
            }
        }
        /// <summary>
        /// Maps to the Drones member; clearing it leaves any other selected groups in place.
        /// </summary>
        public bool Drones
        {
            get => ManufacturingGroups.HasFlag(ManufacturingGroupsEnum.Drones);
            set
            {
                if (value)
                {
                    ManufacturingGroups |= ManufacturingGroupsEnum.Drones;
                }
                else
                {
                    ManufacturingGroups &= ~ManufacturingGroupsEnum.Drones;
                }
            }
        }
        /// <summary>
        /// The property name is shortened, but it maps to the BasicSmallShips enum member.
        /// </summary>
        public bool BasSmallShips
        {
            get => ManufacturingGroups.HasFlag(ManufacturingGroupsEnum.BasicSmallShips);
            set
            {
                if (value)
                {
                    ManufacturingGroups |= ManufacturingGroupsEnum.BasicSmallShips;
                }
                else
                {
                    ManufacturingGroups &= ~ManufacturingGroupsEnum.BasicSmallShips;
                }
            }
        }
        /// <summary>
        /// Maps to BasicMediumShips, despite the shorter property name.
        /// </summary>
        public bool BasMedShips
        {
            get => ManufacturingGroups.HasFlag(ManufacturingGroupsEnum.BasicMediumShips);
            set
            {
                if (value)
                {
                    ManufacturingGroups |= ManufacturingGroupsEnum.BasicMediumShips;
                }
                else
                {
                    ManufacturingGroups &= ~ManufacturingGroupsEnum.BasicMediumShips;
                }
            }
        }
        /// <summary>
        /// Maps to BasicLargeShips; true adds the bit and false removes only that bit.
        /// </summary>
        public bool BasLargeShips
        {
            get => ManufacturingGroups.HasFlag(ManufacturingGroupsEnum.BasicLargeShips);
            set
            {
                if (value)
                {
                    ManufacturingGroups |= ManufacturingGroupsEnum.BasicLargeShips;
                }
                else
                {
                    ManufacturingGroups &= ~ManufacturingGroupsEnum.BasicLargeShips;
                }
            }
        }
        /// <summary>
        /// Maps to AdvComponents, not to the advanced capital component member used by AdvCapComp.
        /// </summary>
        public bool AdvComp
        {
            get => ManufacturingGroups.HasFlag(ManufacturingGroupsEnum.AdvComponents);
            set
            {
                if (value)
                {
                    ManufacturingGroups |= ManufacturingGroupsEnum.AdvComponents;
                }
                else
                {
                    ManufacturingGroups &= ~ManufacturingGroupsEnum.AdvComponents;
                }
            }
        }
        /// <summary>
        /// Maps to the AdvSmallShips member; other advanced ship bits are independent of it.
        /// </summary>
        public bool AdvSmallShips
        {
            get => ManufacturingGroups.HasFlag(ManufacturingGroupsEnum.AdvSmallShips);
            set
            {
                if (value)
                {
                    ManufacturingGroups |= ManufacturingGroupsEnum.AdvSmallShips;
                }
                else
                {
                    ManufacturingGroups &= ~ManufacturingGroupsEnum.AdvSmallShips;
                }
            }
        }
        /// <summary>
        /// Maps to AdvMediumShips; the property and member names differ only in how they are
        /// shortened.
        /// </summary>
        public bool AdvMedShips
        {
            get => ManufacturingGroups.HasFlag(ManufacturingGroupsEnum.AdvMediumShips);
            set
            {
                if (value)
                {
                    ManufacturingGroups |= ManufacturingGroupsEnum.AdvMediumShips;
                }
                else
                {
                    ManufacturingGroups &= ~ManufacturingGroupsEnum.AdvMediumShips;
                }
            }
        }
        /// <summary>
        /// Maps to AdvLargeShips and, like the others, changes nothing but its own bit.
        /// </summary>
        public bool AdvLargeShips
        {
            get => ManufacturingGroups.HasFlag(ManufacturingGroupsEnum.AdvLargeShips);
            set
            {
                if (value)
                {
                    ManufacturingGroups |= ManufacturingGroupsEnum.AdvLargeShips;
                }
                else
                {
                    ManufacturingGroups &= ~ManufacturingGroupsEnum.AdvLargeShips;
                }
            }
        }
        /// <summary>
        /// Maps to CapComponents; it is separate from AdvCapComp, so each is toggled on its own.
        /// </summary>
        public bool CapComp
        {
            get => ManufacturingGroups.HasFlag(ManufacturingGroupsEnum.CapComponents);
            set
            {
                if (value)
                {
                    ManufacturingGroups |= ManufacturingGroupsEnum.CapComponents;
                }
                else
                {
                    ManufacturingGroups &= ~ManufacturingGroupsEnum.CapComponents;
                }
            }
        }
        /// <summary>
        /// Maps to the CapitalShips member.
        /// </summary>
        public bool CapShips
        {
            get => ManufacturingGroups.HasFlag(ManufacturingGroupsEnum.CapitalShips);
            set
            {
                if (value)
                {
                    ManufacturingGroups |= ManufacturingGroupsEnum.CapitalShips;
                }
                else
                {
                    ManufacturingGroups &= ~ManufacturingGroupsEnum.CapitalShips;
                }
            }
        }
        /// <summary>
        /// Maps to the AdvCapComp member, which is distinct from CapComponents above.
        /// </summary>
        public bool AdvCapComp
        {
            get => ManufacturingGroups.HasFlag(ManufacturingGroupsEnum.AdvCapComp);
            set
            {
                if (value)
                {
                    ManufacturingGroups |= ManufacturingGroupsEnum.AdvCapComp;
                }
                else
                {
                    ManufacturingGroups &= ~ManufacturingGroupsEnum.AdvCapComp;
                }
            }
        }
        /// <summary>
        /// The property is plural, but it maps to the singular Structure member.
        /// </summary>
        public bool Structures
        {
            get => ManufacturingGroups.HasFlag(ManufacturingGroupsEnum.Structure);
            set
            {
                if (value)
                {
                    ManufacturingGroups |= ManufacturingGroupsEnum.Structure;
                }
                else
                {
                    ManufacturingGroups &= ~ManufacturingGroupsEnum.Structure;
                }
            }
        }
        /// <summary>
        /// Maps to BioReactions; each of the three reaction kinds has its own bit and property.
        /// </summary>
        public bool BioReactions
        {
            get => ManufacturingGroups.HasFlag(ManufacturingGroupsEnum.BioReactions);
            set
            {
                if (value)
                {
                    ManufacturingGroups |= ManufacturingGroupsEnum.BioReactions;
                }
                else
                {
                    ManufacturingGroups &= ~ManufacturingGroupsEnum.BioReactions;
                }
            }
        }
        /// <summary>
        /// Maps to CompositeReactions, despite the shorter property name.
        /// </summary>
        public bool CompReactions
        {
            get => ManufacturingGroups.HasFlag(ManufacturingGroupsEnum.CompositeReactions);
            set
            {
                if (value)
                {
                    ManufacturingGroups |= ManufacturingGroupsEnum.CompositeReactions;
                }
                else
                {
                    ManufacturingGroups &= ~ManufacturingGroupsEnum.CompositeReactions;
                }
            }
        }
        /// <summary>
        /// Maps to HybridReactions and leaves the bio and composite reaction bits alone.
        /// </summary>
        public bool HybridReactions
        {
            get => ManufacturingGroups.HasFlag(ManufacturingGroupsEnum.HybridReactions);
            set
            {
                if (value)
                {
                    ManufacturingGroups |= ManufacturingGroupsEnum.HybridReactions;
                }
                else
                {
                    ManufacturingGroups &= ~ManufacturingGroupsEnum.HybridReactions;
                }
            }
        }
        /// <summary>
        /// The property is plural, but it maps to the Invention member.
        /// </summary>
        public bool Inventions
        {
            get => ManufacturingGroups.HasFlag(ManufacturingGroupsEnum.Invention);
            set
            {
                if (value)
                {
                    ManufacturingGroups |= ManufacturingGroupsEnum.Invention;
                }
                else
                {
                    ManufacturingGroups &= ~ManufacturingGroupsEnum.Invention;
                }
            }
        }
        /// <summary>
        /// Maps to the Copy member.
        /// </summary>
        public bool CopyJobs
        {
            get => ManufacturingGroups.HasFlag(ManufacturingGroupsEnum.Copy);
            set
            {
                if (value)
                {
                    ManufacturingGroups |= ManufacturingGroupsEnum.Copy;
                }
                else
                {
                    ManufacturingGroups &= ~ManufacturingGroupsEnum.Copy;
                }
            }
        }
        /// <summary>
        /// Maps to ResearchME; it and ResearchTE are set independently.
        /// </summary>
        public bool ResearchME
        {
            get => ManufacturingGroups.HasFlag(ManufacturingGroupsEnum.ResearchME);
            set
            {
                if (value)
                {
                    ManufacturingGroups |= ManufacturingGroupsEnum.ResearchME;
                }
                else
                {
                    ManufacturingGroups &= ~ManufacturingGroupsEnum.ResearchME;
                }
            }
        }
        /// <summary>
        /// Maps to ResearchTE; clearing it keeps ResearchME and every other bit.
        /// </summary>
        public bool ResearchTE
        {
            get => ManufacturingGroups.HasFlag(ManufacturingGroupsEnum.ResearchTE);
            set
            {
                if (value)
                {
                    ManufacturingGroups |= ManufacturingGroupsEnum.ResearchTE;
                }
                else
                {
                    ManufacturingGroups &= ~ManufacturingGroupsEnum.ResearchTE;
                }
            }
        }

        /// <summary>
        /// Start as true and -1; nothing in this class changes them.
        /// </summary>
        internal bool HasIcon = true;
        internal int IconIndex = -1;
    }
}
