/*
 * Holds the item type sync state that the loader control shows. Each setter calls
 * NotifyPropertyChanged from ViewModelBase only when the new value differs from the stored one, so
 * assigning the same value again raises no event.
 */
using EsiSharp;
using System;
using System.Collections.Generic;

namespace GalraTec.Core.UI.Workspace.GalraTecSettings
{
    /// <summary>
    /// Presenter/DataModel of EsiLoaderControl
    /// </summary>
    internal class EsiLoaderViewModel : ViewModelBase
    {
        private int _typeCount;
        /// <summary>
        /// Get/Sets the type count
        /// </summary>
        public int ItemTypeCount
        {
            get => _typeCount;
            set
            {
                if (value != _typeCount)
                {
                    _typeCount = value;
                    NotifyPropertyChanged(nameof(ItemTypeCount));
                }
            }
        }

        private DateTime _typesUpdated;
        public DateTime TypesLastUpdated
        {
            get => _typesUpdated;
            set
            {
                if (value != _typesUpdated)
                {
                    _typesUpdated = value;
                    NotifyPropertyChanged(nameof(TypesLastUpdated));
                }
            }
        }

        private List<ItemType> _newTypes;

        /// <summary>
        /// The recently loaded types in complete detail
        /// </summary>
        public List<ItemType> NewTypes
        {
            get => _newTypes;
            // Only code in this assembly, such as the presenter, can replace the list.
            internal set
            {
                // The list check compares references: a new list with the same items still raises
                // the event, but changing the current list in place does not.
                if (value != _newTypes)
                {
                    _newTypes = value;
                    NotifyPropertyChanged(nameof(NewTypes));
                }
            }
        }
    }
}
