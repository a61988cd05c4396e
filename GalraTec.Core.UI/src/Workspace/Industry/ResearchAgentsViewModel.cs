/*
 * Holds the state shown in the research agents view: research records, the agent tree, an image
 * list for 38x38 portraits, the empty-list message, totals and ESI sync times. Each setter raises
 * a property change only when the value differs, and list setters compare by reference, so
 * changing a list in place raises nothing. RefreshResearchItem and RefreshAgentItem forward
 * single-item updates to listeners through events.
 */
using GalraTec.Core.Models;
using GalraTec.Core.UI.Workspace.Shared;

namespace GalraTec.Core.UI.Workspace.Industry
{
	internal class ResearchAgentsViewModel : ViewModelBase
	{
		private List<ResearchModel>? _research;
		private List<AgentTreeNode>? _agents;
		private ImageList _icons = new();
		/// <summary>
		/// Starts with the empty-list text, so the view shows it before the first load.
		/// </summary>
		private string? _listMessage = "no research agents found";
		private int _activeAgents;
		private double _totalRP;
		private double _pointsPerDay;
		private decimal _value24h;
		private decimal _value7d;
		private decimal _value30d;
		private DateTime? _esiLastUpdated;
		private DateTime? _esiExpires;

		public event Action<ResearchModel>? ResearchItemUpdated;
		public event Action<AgentTreeNode>? AgentItemUpdated;

		public ResearchAgentsViewModel()
		{
			// 32-bit depth keeps the alpha channel of the portraits.
			_icons.ImageSize = new Size(38, 38);
			_icons.ColorDepth = ColorDepth.Depth32Bit;
		}

		public List<ResearchModel>? Research
		{
			get { return _research; }
			set
			{
				if (value != _research)
				{
					_research = value;
					NotifyPropertyChanged(nameof(Research));
				}
			}
		}

		public List<AgentTreeNode>? Agents
		{
			get { return _agents; }
			set
			{
				if (value != _agents)
				{
					_agents = value;
					NotifyPropertyChanged(nameof(Agents));
				}
			}
		}

		public ImageList SmallIcons
		{
			get { return _icons; }
			set
			{
				if(value!= _icons)
				{
					_icons = value;
					NotifyPropertyChanged(nameof(SmallIcons));
				}
			}
		}

		public string? EmptyListMessage
		{
			get { return _listMessage; }
			set
			{
				if (value != _listMessage)
				{
					_listMessage = value;
					NotifyPropertyChanged(nameof(EmptyListMessage));
				}
			}
		}

		public int ActiveAgents
		{
			get { return _activeAgents; }
			set
			{
				if (value != _activeAgents)
				{
					_activeAgents = value;
					NotifyPropertyChanged(nameof(ActiveAgents));
				}
			}
		}

		public double TotalRP
		{
			get { return _totalRP; }
			set
			{
				if(value != _totalRP)
				{
					_totalRP = value;
					NotifyPropertyChanged(nameof(TotalRP));
				}
			}
		}

		public double PointsPerDay
		{
			get { return _pointsPerDay; }
			set
			{
				if (value != _pointsPerDay)
				{
					_pointsPerDay = value;
					NotifyPropertyChanged(nameof(PointsPerDay));
				}
			}
		}

		/// <summary>
		/// Value24h, Value7d and Value30d are only stored and notified here; none of the code here
		/// computes them.
		/// </summary>
		public decimal Value24h
		{
			get { return _value24h; }
			set
			{
				if (value != _value24h)
				{
					_value24h = value;
					NotifyPropertyChanged(nameof(Value24h));
				}
			}
		}

		public decimal Value7d
		{
			get { return _value7d; }
			set
			{
				if (value != _value7d)
				{
					_value7d = value;
					NotifyPropertyChanged(nameof(Value7d));
				}
			}
		}

		public decimal Value30d
		{
			get { return _value30d; }
			set
			{
				if (value != _value30d)
				{
					_value30d = value;
					NotifyPropertyChanged(nameof(Value30d));
				}
			}
		}

		public DateTime? EsiLastUpdated
		{
			get { return _esiLastUpdated; }
			// The internal setter limits recording sync times to code in this assembly, such as
			// the presenter.
			internal set
			{
				if (value != _esiLastUpdated)
				{
					_esiLastUpdated = value;
					NotifyPropertyChanged(nameof(EsiLastUpdated));
				}
			}
		}

		public DateTime? EsiExpires
		{
			get { return _esiExpires; }
			internal set
			{
				if (value != _esiExpires)
				{
					_esiExpires = value;
					NotifyPropertyChanged(nameof(EsiExpires));
				}
			}
		}

		/// <summary>
		/// Raises the event on the calling thread; the presenter calls these from its background
		/// portrait task, so handlers that touch controls need to marshal to the UI thread.
		/// </summary>
		internal void RefreshResearchItem(ResearchModel node)
		{
			ResearchItemUpdated?.Invoke(node);
		}

		internal void RefreshAgentItem(AgentTreeNode node)
		{
			AgentItemUpdated?.Invoke(node);
		}
	}
}
