/*
 * Supplies the market option list, its empty-list message and a shared image list for the view.
 * The constructor fills the image list once; the list and message setters are internal and notify
 * only on a change.
 */
using System.Windows.Forms;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Properties;

namespace GalraTec.Core.UI.Workspace.GalraTecSettings
{
    /// <summary>
    /// Presents settings for market preferences.
    /// </summary>
    internal class MarketOptionsViewModel : ViewModelBase
    {
        private List<MarketOptionModel> _marketOptions;

        public ImageList ImageList { get; } = new ImageList();
        private string _listMsg = "no market options found";

        public MarketOptionsViewModel()
        {
            // Size and colour depth are set before any image is added; each image is stored under
            // a name key such as checked for lookup by the view.
            ImageList.ImageSize = new(38, 38);
            ImageList.ColorDepth = ColorDepth.Depth32Bit;
            ImageList.Images.Add("unchecked", Resources.Unchecked);
            ImageList.Images.Add("checked", Resources.Checked);
            ImageList.Images.Add("checkedDim", Resources.CheckedDim);
            ImageList.Images.Add("pencil", Resources.pencil_38_32);
        }

        public string EmptyListMsg
        {
            get => _listMsg;

            internal set
            {
                if (value == _listMsg)
                    return;

                _listMsg = value;
                NotifyPropertyChanged(nameof(EmptyListMsg));
            }
        }


        /// <summary>
        /// Compared by reference, so a new list instance is needed to refresh bindings.
        /// </summary>
        public List<MarketOptionModel> MarketOptions
        {
            get => _marketOptions;
            internal set
            {
                if (value == _marketOptions)
                    return;

                _marketOptions = value;
                NotifyPropertyChanged(nameof(MarketOptions));
            }
        }
    }
}
