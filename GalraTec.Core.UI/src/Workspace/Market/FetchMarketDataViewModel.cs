/*
 * Holds the region list and selected region id that the combo box binds to, loaded at construction
 * from AppState. Each setter raises a change notice only when the value differs.
 */
using System.Collections.Generic;
using GalraTec.Core;
using GalraTec.Core.Models;
using GalraTec.Core.UI;

namespace GalraTec.Core.UI.Workspace.Market
{
	internal  class FetchMarketDataViewModel : ViewModelBase
	{
		private List<RegionModel> _regionList;
		private int _selectedRegionId;
		public       FetchMarketDataViewModel()
		{
			this.RegionList = AppState.Get.Business.GetRegionModels(); 
	   
		}

		public List<RegionModel> RegionList
		{
			get => _regionList;
			set
			{
				// The list is compared by reference, so a new list with equal contents still
				// raises a notice.
				if (!ReferenceEquals(value, _regionList))
				{
					_regionList = value;
					this.NotifyPropertyChanged("RegionList"); 
				}
			}
		}

		public int SelectedRegion
		{
			get => _selectedRegionId;
			set
			{
				if (value != _selectedRegionId)
				{
					_selectedRegionId = value;
					this.NotifyPropertyChanged("SelectedRegion");
				}
			}
		}
	}
}
