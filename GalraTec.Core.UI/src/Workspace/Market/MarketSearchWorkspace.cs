/*
 * Hosts the "Market" workspace, which holds a search pane and an appraisal pane, each driven by
 * its own presenter built in the constructor. A character selection is passed to both presenters.
 * The dock layout is rebuilt from the same two pane instances, and activating or deactivating the
 * workspace shows or detaches them.
 */
namespace GalraTec.Core.UI.Workspace.Market
{
	using System.Threading.Tasks;
	using Navigation;
	using Shared;
	using WeifenLuo.WinFormsUI.Docking;

	internal class MarketSearchWorkspace : WorkspaceSelectorBase
	{
		private readonly MarketSearchPresenter _searchPresenter;
		private MarketSearchPane _searchPane;
		private readonly AppraisalPresenter _appraisalPresenter;
		private AppraisalPane _appraisalPane;
		private bool _firstTime = true;

		public MarketSearchWorkspace(DockPanel dockPanel) : base(dockPanel, "Market", false)
		{
			_searchPresenter = new MarketSearchPresenter(this);
			_searchPane = new MarketSearchPane(_searchPresenter);
			_appraisalPresenter = new AppraisalPresenter(this);
			_appraisalPane = new AppraisalPane(_appraisalPresenter);
		}

		/// <summary>
		/// Both presenter calls start before either is awaited. The returned task ends when both
		/// have finished and faults if either one faults.
		/// </summary>
		protected override Task CharacterSelected(CharacterItem characterItem)
		{
			var task1 = _searchPresenter.CharacterSelected(characterItem);
			var task2 = _appraisalPresenter.CharacterSelected(characterItem);
			return Task.WhenAll(task1, task2);
		}

		public override void OnBuildDefaultLayout()
		{
			_searchPane.Show(dockPanel, DockState.Document);
			_appraisalPane.Show(dockPanel, DockState.Document);
			_searchPane.Activate();
		}

		/// <summary>
		/// Returns the existing pane instances when a persist string matches a pane's full type
		/// name, so a saved layout reattaches those instances. Any other string yields null.
		/// </summary>
		public override IDockContent OnGetContentFromPersistString(string persistString)
		{
			if (persistString == typeof(MarketSearchPane).ToString())
			{
				return _searchPane;
			}
			else if (persistString == typeof(AppraisalPane).ToString())
			{
				return _appraisalPane;
			}

			return null;
		}

		internal override void OnActivate()
		{
			// The appraisal pane is shown first, so the search pane shown after it can then be
			// moved to the first tab position.
			if (!dockPanel.Contents.Contains(_appraisalPane))
			{
				_appraisalPane?.Show(dockPanel, DockState.Document);
			}

			if (!dockPanel.Documents.Contains(_searchPane))
			{
				_searchPane?.Show(dockPanel, DockState.Document);
				_searchPane?.Pane.SetContentIndex(_searchPane, 0);
			}
		}

		internal override void OnDeactivate()
		{
			// Only the dock panel link is cleared. The fields keep both panes, so OnActivate can
			// show them again.
			_searchPane.DockHandler.DockPanel = null;
			_appraisalPane.DockHandler.DockPanel = null;
		}
	}
}
