/*
 * Holds the bindable state of the custom-price screen: listed products, tree roots, drop-down
 * items, an empty-list message and a 38-pixel icon list. Each setter raises a change notification
 * only when the new reference differs. Edits made inside the product list do not change that
 * reference, so AddToList and RemoveFromList report them through events instead.
 */
using GalraTec.Core.Models;
using GalraTec.Core.UI.Properties;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GalraTec.Core.UI.Workspace.Industry.Calc
{
    class IndustryCustomPricesViewModel : ViewModelBase
    {
        private List<IndustryCustomPriceModel> _products;
        private List<MarketGroupModel> _browserRoots, _itemTypes;
        private ImageList _icons = new();
        /// <summary>
        /// This is the default text until it is replaced through EmptyListMsg, which notifies
        /// bindings like the other properties.
        /// </summary>
        private string _listMsg = "no custom prices found";

        public IndustryCustomPricesViewModel()
        {
            _icons.ImageSize = new(38, 38);
            _icons.ColorDepth = ColorDepth.Depth32Bit;
            _icons.Images.Add("editor", Resources.pencil_38_32);
        }
        public ImageList SmallIcons
        {
            get => _icons;
            set
            {
                if (value != _icons)
                {
                    _icons = value;
                    NotifyPropertyChanged("SmallIcons");
                }
            }
        }
        public List<IndustryCustomPriceModel> ListedProducts
        {
            get => _products;
            internal set
            {
                // The comparison is by reference, so assigning the same list again after editing
                // it raises no notification.
                if (value != _products)
                {
                    _products = value;
                    NotifyPropertyChanged("ListedProducts");
                }
            }
        }
        public List<MarketGroupModel> BrowserRoots
        {
            get => _browserRoots;
            internal set
            {
                if (value != _browserRoots)
                {
                    _browserRoots = value;
                    NotifyPropertyChanged("BrowserRoots");
                }
            }
        }
        public List<MarketGroupModel> DropDownItems
        {
            get => _itemTypes;
            internal set
            {
                if (value != _itemTypes)
                {
                    _itemTypes = value;
                    NotifyPropertyChanged("DropDownItems");
                }
            }
        }
        public string EmptyListMsg
        {
            get => _listMsg;
            internal set
            {
                if (value != _listMsg)
                {
                    _listMsg = value;
                    NotifyPropertyChanged("EmptyListMsg");
                }
            }
        }

        public event Action<IndustryCustomPriceModel> ProductAdded;
        public event Action<IndustryCustomPriceModel> ProductRemoved;

        /// <summary>
        /// The event fires even when ListedProducts is null and nothing was added.
        /// </summary>
        internal void AddToList(IndustryCustomPriceModel product)
        {
            ListedProducts?.Add(product);
            ProductAdded?.Invoke(product);
        }

        /// <summary>
        /// Only the first product with this id is removed. A null list or an unknown id returns
        /// without raising ProductRemoved.
        /// </summary>
        internal void RemoveFromList(int typeId)
        {
            if (ListedProducts == null)
                return;
            var product = ListedProducts.Find(x => x.ProductId == typeId);
            if (product == null)
                return;

            ListedProducts.Remove(product);
            ProductRemoved?.Invoke(product);
        }
    }
}
