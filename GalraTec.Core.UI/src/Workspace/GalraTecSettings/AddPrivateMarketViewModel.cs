/*
 * Holds the form state for adding a player-owned structure market: system choices and selection,
 * the registered characters and selected character, the structure list and chosen structure, and
 * display values for status, owner fee, type, region and owner. Every public property setter
 * returns early when the value is unchanged, and otherwise stores it and raises a change
 * notification named after the property. The structure, type, region and owner ids are kept in
 * plain internal fields that bind to nothing.
 */
using GalraTec.Core.Models;
using GalraTec.Core.UI.Workspace.Shared;
using GalraTec.Core.Utils;

namespace GalraTec.Core.UI.Workspace.GalraTecSettings
{
    internal class AddPrivateMarketViewModel : ViewModelBase
    {
        private List<SystemOptionItem> _systems;
        /// <summary>
        /// Defaults the system selection to WellKnownLocations.TheForge via ToInt, the same
        /// starting system as the NPC market form.
        /// </summary>
        private int _selectedSystem = ((WellKnownLocations.TheForge)).ToInt();
        private List<UserCharacter> _characters;
        /// <summary>
        /// Zero until a character is chosen, since int fields start at zero.
        /// </summary>
        private int _selectedChar;
        private List<StructureModel> _structures;
        private string _structure;
        private string _status;
        private decimal _brokerFee;
        private string _typeName;
        private string _region;
        private string _owner;
        
        /// <summary>
        /// StructureId is a long while the other ids are int, so structure ids beyond the int range
        /// fit here.
        /// </summary>
        internal long StructureId;
        internal int StructureTypeId;
        internal int RegionId;
        internal int OwnerId;

        public List<SystemOptionItem> SystemOptions
        {
            get => _systems;
            set
            {
                if (value == _systems)
                    return;

                _systems = value;
                NotifyPropertyChanged(nameof(SystemOptions));
            }
        }

        public int SelectedSystem
        {
            get => _selectedSystem;
            set
            {
                if (value == _selectedSystem)
                    return;

                _selectedSystem = value;
                NotifyPropertyChanged(nameof(SelectedSystem));
            }
        }

        public List<UserCharacter> RegisteredCharacters
        {
            get => _characters;
            set
            {
                // Reference comparison: changing the current list in place and assigning it back
                // is skipped, so views refresh only on a new list.
                if (value == _characters)
                    return;

                _characters = value;
                NotifyPropertyChanged(nameof(RegisteredCharacters));
            }
        }

        public int SelectedCharacter
        {
            get => _selectedChar;
            set
            {
                if (value == _selectedChar)
                    return;

                _selectedChar = value;
                NotifyPropertyChanged(nameof(SelectedCharacter));
            }
        }

        public List<StructureModel> StructureList
        {
            get => _structures;
            set
            {
                if (value == _structures)
                    return;

                _structures = value;
                NotifyPropertyChanged(nameof(StructureList));
            }
        }

        public string Structure
        {
            get => _structure;
            set
            {
                // Strings compare by value, so an equal string from another source raises no
                // notification, while changing null to empty does raise one.
                if (value == _structure)
                    return;

                _structure = value;
                NotifyPropertyChanged(nameof(Structure));
            }
        }

        public string MarketStatus
        {
            get => _status;
            set
            {
                if (value == _status)
                    return;

                _status = value;
                NotifyPropertyChanged(nameof(MarketStatus));
            }
        }

        /// <summary>
        /// Backed by _brokerFee; decimal equality ignores trailing zeros, so setting 1.0 after 1.00
        /// counts as unchanged and raises nothing.
        /// </summary>
        public decimal OwnerFee
        {
            get => _brokerFee;
            set
            {
                if (value == _brokerFee)
                    return;

                _brokerFee = value;
                NotifyPropertyChanged(nameof(OwnerFee));
            }
        }

        public string StructureType
        {
            get => _typeName;
            set
            {
                if (value == _typeName)
                    return;

                _typeName = value;
                NotifyPropertyChanged(nameof(StructureType));
            }
        }

        public string Region
        {
            get => _region;
            set
            {
                if (value == _region)
                    return;

                _region = value;
                NotifyPropertyChanged(nameof(Region));
            }
        }

        public string Owner
        {
            get => _owner;
            set
            {
                if (value == _owner)
                    return;

                _owner = value;
                NotifyPropertyChanged(nameof(Owner));
            }
        }
    }
}
