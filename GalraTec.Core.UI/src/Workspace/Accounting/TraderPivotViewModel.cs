/*
 * Holds the trader pivot report's option lists, the current selections and the resulting tree for
 * a WinForms view. Each setter stores its value and raises NotifyPropertyChanged with the property
 * name only when the value differs, so reassigning the same value is silent. The presenter reads
 * TradeOption, Subject, Timeline and Tertiary when building the report and writes RootNodes and
 * EmptyListMessage.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace GalraTec.Core.UI.Workspace.Accounting;

internal class TraderPivotViewModel : ViewModelBase
{
	/// <summary>
	/// Null until a report is built, and again after the presenter clears it.
	/// </summary>
	private List<TraderTreeNode> _rootItems;

	private ImageList _icons = new ImageList();

	/// <summary>
	/// Initial text before any build; the presenter overwrites it with building and no-data text.
	/// </summary>
	private string _listMessage = "Ready to build report...";

	private AlternateEnum _secondary;

	private AlternateEnum _tertiary;

	/// <summary>
	/// Label and value pairs; the field defaults (Sell, Corporation, 30 days, Location) pick
	/// entries from these arrays.
	/// </summary>
	public KeyValuePair<string, TradeEnum>[] TradeOptions { get; } = new KeyValuePair<string, TradeEnum>[2]
	{
		new KeyValuePair<string, TradeEnum>("Buy", TradeEnum.Buy),
		new KeyValuePair<string, TradeEnum>("Sell", TradeEnum.Sell)
	};

	private TradeEnum _tradeOption = TradeEnum.Sell;

	public KeyValuePair<string, SubjectEnum>[] SubjectOptions { get; } = new KeyValuePair<string, SubjectEnum>[2]
	{
		new KeyValuePair<string, SubjectEnum>("Personal", SubjectEnum.Personal),
		new KeyValuePair<string, SubjectEnum>("Corporation", SubjectEnum.Corporation)
	};

	private SubjectEnum _subject = SubjectEnum.Corporation;

	/// <summary>
	/// Each of these eight entries matches a case in the presenter's timeline switch.
	/// </summary>
	public KeyValuePair<string, TimelineEnum>[] TimeOptions { get; } = new KeyValuePair<string, TimelineEnum>[8]
	{
		new KeyValuePair<string, TimelineEnum>("24 hours", TimelineEnum.Past24Hours),
		new KeyValuePair<string, TimelineEnum>("7 days", TimelineEnum.Past7Days),
		new KeyValuePair<string, TimelineEnum>("30 days", TimelineEnum.Past30Days),
		new KeyValuePair<string, TimelineEnum>("90 days", TimelineEnum.Past90Days),
		new KeyValuePair<string, TimelineEnum>("Current Month", TimelineEnum.CurrentMonth),
		new KeyValuePair<string, TimelineEnum>("Previous Month", TimelineEnum.PreviousMonth),
		new KeyValuePair<string, TimelineEnum>("Two Months Ago", TimelineEnum.TwoMonthsAgo),
		new KeyValuePair<string, TimelineEnum>("Three Months Ago", TimelineEnum.ThreeMonthsAgo)
	};

	private TimelineEnum _time = TimelineEnum.Past30Days;

	public KeyValuePair<string, PrimaryEnum>[] PrimaryOptions { get; } = new KeyValuePair<string, PrimaryEnum>[3]
	{
		new KeyValuePair<string, PrimaryEnum>("Location", PrimaryEnum.Location),
		new KeyValuePair<string, PrimaryEnum>("Trader", PrimaryEnum.Trader),
		new KeyValuePair<string, PrimaryEnum>("Item Type", PrimaryEnum.ItemType)
	};

	private PrimaryEnum _primary = PrimaryEnum.Location;

	/// <summary>
	/// Secondary and tertiary offer the same three entries but are separate arrays.
	/// </summary>
	public KeyValuePair<string, AlternateEnum>[] AlternateOptions { get; } = new KeyValuePair<string, AlternateEnum>[3]
	{
		new KeyValuePair<string, AlternateEnum>("None", AlternateEnum.None),
		new KeyValuePair<string, AlternateEnum>("Trader", AlternateEnum.Trader),
		new KeyValuePair<string, AlternateEnum>("Item Type", AlternateEnum.ItemType)
	};

	public KeyValuePair<string, AlternateEnum>[] TertiaryOptions { get; } = new KeyValuePair<string, AlternateEnum>[3]
	{
		new KeyValuePair<string, AlternateEnum>("None", AlternateEnum.None),
		new KeyValuePair<string, AlternateEnum>("Trader", AlternateEnum.Trader),
		new KeyValuePair<string, AlternateEnum>("Item Type", AlternateEnum.ItemType)
	};

	public List<TraderTreeNode> RootNodes
	{
		get
		{
			return _rootItems;
		}
		set
		{
			// The comparison is by reference, so changing the existing list raises no
			// notification; only assigning a different list does.
			if (value != _rootItems)
			{
				_rootItems = value;
				NotifyPropertyChanged("RootNodes");
			}
		}
	}

	public ImageList SmallIcons
	{
		get
		{
			return _icons;
		}
		set
		{
			if (value != _icons)
			{
				_icons = value;
				NotifyPropertyChanged("SmallIcons");
			}
		}
	}

	public string EmptyListMessage
	{
		get
		{
			return _listMessage;
		}
		set
		{
			// String inequality compares contents, so setting equal text raises nothing.
			if (value != _listMessage)
			{
				_listMessage = value;
				NotifyPropertyChanged("EmptyListMessage");
			}
		}
	}

	public TradeEnum TradeOption
	{
		get
		{
			return _tradeOption;
		}
		set
		{
			if (value != _tradeOption)
			{
				_tradeOption = value;
				NotifyPropertyChanged("TradeOption");
			}
		}
	}

	public SubjectEnum Subject
	{
		get
		{
			return _subject;
		}
		set
		{
			if (value != _subject)
			{
				_subject = value;
				NotifyPropertyChanged("Subject");
			}
		}
	}

	public TimelineEnum Timeline
	{
		get
		{
			return _time;
		}
		set
		{
			if (value != _time)
			{
				_time = value;
				NotifyPropertyChanged("Timeline");
			}
		}
	}

	public PrimaryEnum Primary
	{
		get
		{
			return _primary;
		}
		set
		{
			if (value != _primary)
			{
				_primary = value;
				NotifyPropertyChanged("Primary");
			}
		}
	}

	public AlternateEnum Secondary
	{
		get
		{
			return _secondary;
		}
		set
		{
			if (value != _secondary)
			{
				_secondary = value;
				NotifyPropertyChanged("Secondary");
			}
		}
	}

	public AlternateEnum Tertiary
	{
		get
		{
			return _tertiary;
		}
		set
		{
			// Any value other than None makes the presenter create trader rows as branches.
			if (value != _tertiary)
			{
				_tertiary = value;
				NotifyPropertyChanged("Tertiary");
			}
		}
	}

	public TraderPivotViewModel()
	{
		// ImageSize and ColorDepth apply to every image later added to this list: 40 by 40 pixels
		// at 32-bit depth.
		_icons.ImageSize = new Size(40, 40);
		_icons.ColorDepth = ColorDepth.Depth32Bit;
	}
}
