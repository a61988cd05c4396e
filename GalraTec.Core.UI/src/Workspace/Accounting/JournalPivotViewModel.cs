/*
 * Holds the report settings chosen in the UI and the report built from them, and raises change
 * notifications so bound controls update. The option arrays pair display text with enum values for
 * combo boxes, and the Subject, Timeline, Primary, Secondary and Tertiary properties hold the
 * selected values. JournalPivotPresenter reads the settings and writes RootNodes and
 * EmptyListMessage. Every setter raises a notification only when the new value differs from the
 * stored one.
 */
using WindowsDrawing = System.Drawing;
using WindowsForms = System.Windows.Forms;

namespace GalraTec.Core.UI.Workspace.Accounting;

class JournalPivotViewModel : ViewModelBase
{
	private List<JournalTreeNode> _rootItems;
	/// <summary>
	/// This text shows before any report has been built.
	/// </summary>
	private string _listMessage = "Ready to build report...";
	private WindowsForms.ImageList _icons = new WindowsForms.ImageList();

	// horrible, but the graceful way to disply a combobox bound to an enum property hasn't been written :)
	public KeyValuePair<string, SubjectEnum>[] SubjectOptions { get; } = new KeyValuePair<string, SubjectEnum>[]
	{
		new KeyValuePair<string, SubjectEnum>("Personal", SubjectEnum.Personal),
		new KeyValuePair<string, SubjectEnum>("Corporation", SubjectEnum.Corporation),
	};

	/// <summary>
	/// Corporation is the default, but the Division layout also needs Primary to be Division, which
	/// is not the default.
	/// </summary>
	private SubjectEnum _subject = SubjectEnum.Corporation;

	public KeyValuePair<string, TimelineEnum>[] TimeOptions { get; } = new KeyValuePair<string, TimelineEnum>[]
	{
		new KeyValuePair<string, TimelineEnum>("24 hours", TimelineEnum.Past24Hours),
		new KeyValuePair<string, TimelineEnum>("7 days", TimelineEnum.Past7Days),
		new KeyValuePair<string, TimelineEnum>("30 days", TimelineEnum.Past30Days),
		new KeyValuePair<string, TimelineEnum>("90 days", TimelineEnum.Past90Days),
		new KeyValuePair<string, TimelineEnum>("120 days", TimelineEnum.Past120Days),
		new KeyValuePair<string, TimelineEnum>("150 days", TimelineEnum.Past150Days),
		new KeyValuePair<string, TimelineEnum>("180 days", TimelineEnum.Past180Days),
		new KeyValuePair<string, TimelineEnum>("All time", TimelineEnum.AllTime),
		new KeyValuePair<string, TimelineEnum>("Current Month", TimelineEnum.CurrentMonth),
		new KeyValuePair<string, TimelineEnum>("Previous Month", TimelineEnum.PreviousMonth),
		new KeyValuePair<string, TimelineEnum>("Two Months Ago", TimelineEnum.TwoMonthsAgo),
		new KeyValuePair<string, TimelineEnum>("Three Months Ago", TimelineEnum.ThreeMonthsAgo),
		new KeyValuePair<string, TimelineEnum>("Four Months Ago", TimelineEnum.FourMonthsAgo),
		new KeyValuePair<string, TimelineEnum>("Five Months Ago", TimelineEnum.FiveMonthsAgo),
		new KeyValuePair<string, TimelineEnum>("Six Months Ago", TimelineEnum.SixMonthsAgo),
	};

	/// <summary>
	/// Past 30 days is the default window.
	/// </summary>
	private TimelineEnum _time = TimelineEnum.Past30Days;

	public KeyValuePair<string, PrimaryEnum>[] PrimaryOptions { get; } = new KeyValuePair<string, PrimaryEnum>[]
	{
		new KeyValuePair<string, PrimaryEnum>("None", PrimaryEnum.None),
		new KeyValuePair<string, PrimaryEnum>("Division", PrimaryEnum.Division),
	};
	/// <summary>
	/// Starts at the enum's default value; the presenter groups by division only when this is
	/// Division and Subject is Corporation.
	/// </summary>
	private PrimaryEnum _primary;

	/// <summary>
	/// Secondary and Tertiary offer only None, and BuildReport does not read either of them.
	/// </summary>
	public KeyValuePair<string, AlternateEnum>[] AlternateOptions { get; } = new KeyValuePair<string, AlternateEnum>[]
	{
		new KeyValuePair<string, AlternateEnum>("None", AlternateEnum.None),
	};
	private AlternateEnum _secondary;

	public KeyValuePair<string, AlternateEnum>[] TertiaryOptions { get; } = new KeyValuePair<string, AlternateEnum>[]
	{
		new KeyValuePair<string, AlternateEnum>("None", AlternateEnum.None),
	};
	private AlternateEnum _tertiary;

	/// <summary>
	/// The image list holds 40×40 icons with 32-bit colour.
	/// </summary>
	public JournalPivotViewModel()
	{
		_icons.ImageSize = new System.Drawing.Size(40, 40);
		_icons.ColorDepth = WindowsForms.ColorDepth.Depth32Bit;
	}

	/// <summary>
	/// The list is compared by reference, so changing the existing list in place and assigning it
	/// again raises no notification.
	/// </summary>
	public List<JournalTreeNode> RootNodes
	{
		get => _rootItems;
		set
		{
			if (value != _rootItems)
			{
				_rootItems = value;
				NotifyPropertyChanged(nameof(RootNodes));
			}
		}
	}

	public WindowsForms.ImageList SmallIcons
	{
		get => _icons;
		set
		{
			if (value != _icons)
			{
				_icons = value;
				NotifyPropertyChanged(nameof(SmallIcons));
			}
		}
	}

	/// <summary>
	/// Strings are compared by value, so setting the same text again raises no notification.
	/// </summary>
	public string EmptyListMessage
	{
		get => _listMessage;
		set
		{
			if (value != _listMessage)
			{
				_listMessage = value;
				NotifyPropertyChanged(nameof(EmptyListMessage));
			}
		}
	}

	public SubjectEnum Subject
	{
		get => _subject;
		set
		{
			if (value != _subject)
			{
				_subject = value;
				NotifyPropertyChanged(nameof(Subject));
			}
		}
	}

	public TimelineEnum Timeline
	{
		get => _time;
		set
		{
			if (value != _time)
			{
				_time = value;
				NotifyPropertyChanged(nameof(Timeline));
			}
		}
	}
	public PrimaryEnum Primary
	{
		get => _primary;
		set
		{
			if (value != _primary)
			{
				_primary = value;
				NotifyPropertyChanged(nameof(Primary));
			}
		}
	}

	public AlternateEnum Secondary
	{
		get => _secondary;
		set
		{
			if (value != _secondary)
			{
				_secondary = value;
				NotifyPropertyChanged(nameof(Secondary));
			}
		}
	}
	public AlternateEnum Tertiary
	{
		get => _tertiary;
		set
		{
			if (value != _tertiary)
			{
				_tertiary = value;
				NotifyPropertyChanged(nameof(Tertiary));
			}
		}
	}
}
