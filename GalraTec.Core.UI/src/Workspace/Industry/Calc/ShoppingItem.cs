/*
 * Defines a region option that sorts by name, and a shopping-list row that carries quantity,
 * price, volume and cost figures and can nest child rows.
 */
using GalraTec.Controls;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Properties;
using GalraTec.Core.Utils;
using Microsoft.VisualBasic.Devices;
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Windows.Forms;
using System.Xml.Serialization;
using Application = System.Windows.Forms.Application;
using MessageBox = System.Windows.Forms.MessageBox;

namespace GalraTec.Core.UI.Workspace.Industry.Calc
{
    public class RegionChoice : IComparable<RegionChoice>
    {
        public int RegionId { get; set; }
        public string RegionName { get; set; }
        /// <summary>
        /// Orders by RegionName using culture-aware string comparison; a null other sorts before
        /// this item.
        /// </summary>
        public int CompareTo(RegionChoice other)
        {
            if (other == null)
                return 1;
            return RegionName.CompareTo(other.RegionName);
        }
    }

    public class ShoppingItem
    {
        internal int IconIndex;
        public int TypeId;
        public string Name;
        public double Quantity;
        public float? UnitSize;
        public double? TotalVolume;
        public double? UnitPrice;
        public long Have;
        public double Buy;
        public double? Cost;
        public double? BuyVolume;
        /// <summary>
        /// Null when UnitPrice is null; otherwise Quantity times UnitPrice, so 3 units at 2.5 give
        /// 7.5.
        /// </summary>
        public double? Value { get { var q = Quantity; var p = UnitPrice; return p == null ? (double?)null : q * p.GetValueOrDefault(); } }
        private List<ShoppingItem> _children;
        /// <summary>
        /// This setter keeps HasChildren in step: any non-null list, even an empty one, sets it
        /// true, and null sets it false. Writing the HasChildren field directly bypasses that.
        /// </summary>
        public List<ShoppingItem> Children { get { return _children; } set { _children = value; HasChildren = _children != null; } }
        public bool HasChildren;
        internal string IconKey { get { return TypeId.ToString(); } }
        internal bool HasIcon = true;
        internal double NotNeededQuantity;
        internal bool IsBlueprint, IsReaction, IsRelic;
    }
}
