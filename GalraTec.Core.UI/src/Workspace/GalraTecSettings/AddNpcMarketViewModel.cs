/*
 * Holds the form state for adding an NPC station market: the system choices and selected system,
 * the station list and chosen station name, and display strings for status, type, region and
 * owner. Each public property stores a new value and raises a change notification through the base
 * class only when it differs from the stored one, so bound views refresh once per real change. The
 * numeric ids for the chosen station live in plain internal fields that raise no notification, so
 * code that fills them must also update the matching display strings.
 */
using GalraTec.Core.Models;
using GalraTec.Core.UI.Workspace.Shared;
using GalraTec.Core.Utils;

namespace GalraTec.Core.UI.Workspace.GalraTecSettings
{
    internal class AddNpcMarketViewModel : ViewModelBase
    {
        private List<SystemOptionItem> _systems;
        /// <summary>
        /// Starts with the system from WellKnownLocations.TheForge, converted by ToInt, so a bound
        /// selector shows that system before any choice is made.
        /// </summary>
        private int _selectedSystem = ((WellKnownLocations.TheForge)).ToInt();
        private List<StationModel> _stations;
        private string _station;
        private string _status;
        private string _typeName;
        private string _region;
        private string _owner;

        /// <summary>
        /// Plain fields rather than properties, so writing them notifies no binding.
        /// </summary>
        internal int StationId;
        internal int StationTypeId;
        internal int RegionId;
        internal int OwnerId;

        public List<SystemOptionItem> SystemOptions
        {
            get => _systems;
            set
            {
                // For lists == compares references, so assigning the same list back after changing
                // its items raises no notification; only a new list instance refreshes the view.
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

        public List<StationModel> StationList
        {
            get => _stations;
            set
            {
                if (value == _stations)
                    return;

                _stations = value;
                NotifyPropertyChanged(nameof(StationList));
            }
        }

        public string Station
        {
            get => _station;
            set
            {
                if (value == _station)
                    return;

                _station = value;
                NotifyPropertyChanged(nameof(Station));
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

        public string StationType
        {
            get => _typeName;
            set
            {
                if (value == _typeName)
                    return;

                _typeName = value;
                NotifyPropertyChanged(nameof(StationType));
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
