/*
 * Base for a workspace, a named set of panes shown in one dock panel. Manager calls go through the
 * internal virtual methods, which forward to abstract On hooks that subclasses fill in. Activate
 * sets the active flag before its hook, and the window title is rebuilt from app title, name and
 * context whenever one of them changes while active.
 */
using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI.Navigation
{
	internal abstract class WorkspaceBase
	{
		private bool _active;
		private string _name;
		private string _context;
		protected readonly DockPanel dockPanel;

		protected WorkspaceBase(DockPanel dockPanel, string name)
		{
			this.dockPanel = dockPanel;
			_name = name;
		}

		protected bool Active => _active;

		protected void SetName(string name)
		{
			_name = name;
			SetAppTitle();
		}

		internal virtual void BuildDefaultLayout()
		{
			OnBuildDefaultLayout();
		}

		internal virtual IDockContent GetContentFromPersistString(string persistString)
		{
			return OnGetContentFromPersistString(persistString);
		}

		public void Activate()
		{
			_active = true;
			SetAppTitle();
			OnActivate();
		}

		/// <summary>
		/// Builds e.g. "App - Skills - Main" from app title "App", name "Skills" and context
		/// "Main"; a null part and its dash are left out, and an inactive workspace leaves the
		/// title alone.
		/// </summary>
		private void SetAppTitle()
		{
			if(Active)
				AppState.Get.MainViewModel.Title = Title;
		}

		public virtual void Deactivate()
		{
			_active = false;
			OnDeactivate();
		}

		//NOTE: ACTIONS#############################################################################
		public abstract void OnBuildDefaultLayout();

		public abstract IDockContent OnGetContentFromPersistString(string persistString);

		internal abstract void OnActivate();

		internal abstract void OnDeactivate();

		//NOTE: Properties##########################################################################

		public string Title => AppState.Get.AppTitle + (_name == null ? string.Empty : " - " + _name) + (_context == null ? string.Empty : " - " + _context);

		public string Name => _name;

		internal string Context 
		{ 
			get => _context;
			set
			{
				_context = value;
				SetAppTitle();
			}
		}

		internal virtual void SelectPane(string name)
		{ }
	}
}
