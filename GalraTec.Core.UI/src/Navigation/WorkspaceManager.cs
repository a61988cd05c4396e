/*
 * Switches the dock panel between workspaces when the navigation bar reports a new key. Each
 * switch saves the outgoing layout to a file named after its key, deactivates that workspace and
 * strips every pane from the panel. It then finds or creates the incoming workspace and restores
 * its layout from the data folder, else from a file beside the executable, else builds the
 * default. Workspaces are created once per key and cached until Clear.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using GalraTec.Core.UI.Workspace.GalraTecSettings;

namespace GalraTec.Core.UI.Navigation
{
	/// <summary>
	/// WorkspaceManaver class is responsible of managing work space layout and 
	/// work space creation based of Navigation Activation
	/// </summary>
	internal class WorkspaceManager
	{
		private static readonly string LAYOUT_PATH = AppState.Get.DataFolder;

		public delegate WorkspaceBase CreateWorkspaceHandler(WorkspaceKey navKey);

		private readonly Dictionary<WorkspaceKey, WorkspaceBase> _workspaces = new Dictionary<WorkspaceKey, WorkspaceBase>();
		private readonly NavigationBar _naviBar;
		private readonly DockPanel _dockPanel;
		private readonly CreateWorkspaceHandler _createWorkspaceHandler;
		private WorkspaceKey _activeWorkspace;

		#region Ctor

		internal WorkspaceManager(NavigationBar naviBar, DockPanel dockPanel, CreateWorkspaceHandler createWorskapceHandler)
		{
			_naviBar = naviBar;
			_dockPanel = dockPanel;
			_createWorkspaceHandler = createWorskapceHandler;
			naviBar.NavigationChange += NaviBar_NavigationChange;
		}

		#endregion Ctor

		/// <summary>
		/// Throws KeyNotFoundException when the active key has no cached workspace, which can
		/// happen after Clear.
		/// </summary>
		internal WorkspaceBase ActiveWorkspace => _workspaces[_activeWorkspace];

		internal void Clear()
		{
			_workspaces.Clear();
		}

		/// <summary>
		/// Resets all the current workspace to default layout.
		/// Note: this method requires a restart for the changes to take effect.
		/// </summary>
		internal async Task ResetLayout()
		{
			// Deletes every saved .layout file, skipping any that fails, then restarts so
			// workspaces fall back to a shipped or default layout.
			var path = new DirectoryInfo(LAYOUT_PATH);
			foreach (var fi in path.EnumerateFiles("*.layout"))
			{
				try
				{
					fi.Delete();
				}
				catch { };
			}

			Application.Restart();
			Environment.Exit(0);
		}

		#region Event Handling NaviBar

		private async Task NaviBar_NavigationChange(WorkspaceKey navKey)
		{
			if (navKey == _activeWorkspace)
				return;

			_dockPanel.SuspendLayout(true);

			if (_activeWorkspace != WorkspaceKey.None)
			{
				var l_path = LAYOUT_PATH + _activeWorkspace.ToString() + ".layout";
				SaveWorkspaceLayout(l_path);
				if (_workspaces.TryGetValue(_activeWorkspace, out var workspace))
					workspace.Deactivate();
			}

			CloseAll();
			_dockPanel.ResumeLayout(true, true);

			// DoEvents and the one-millisecond delay let pending window messages run with the
			// panel empty before it is suspended again.
			Application.DoEvents();
			await Task.Delay(1);
			_dockPanel.SuspendLayout(true);

			_workspaces.TryGetValue(navKey, out var ws);
			if (ws == null)
				ws = CreateWorkspace(navKey);

			if (ws != null)
			{
				string l_path = null;
				// The setup wizard keeps a null path, which File.Exists rejects, so it always gets
				// the default layout.
				if (navKey != WorkspaceKey.SetupWizard)
				{
					l_path = LAYOUT_PATH + navKey.ToString() + ".layout";
					if (!File.Exists(l_path))
						l_path = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), navKey.ToString() + ".layout");
				}

				if (File.Exists(l_path))
				{
					try
					{
						LoadWorkspaceLayout(l_path, ws);
					}
					catch (Exception e)
					{
						// A layout that fails to load is logged and its file deleted, then the
						// default layout is built.
						AppState.Get.Logger.Error("Could not load layout file", e, new { l_path }, "NaviBar_NavigationChange");
						try
						{
							File.Delete(l_path);
						}
						catch (Exception ee)
						{
							AppState.Get.Logger.Error("Could not delete layout file", ee, new { l_path }, "NaviBar_NavigationChange");
						}
						ws.BuildDefaultLayout();
					}

				}
				else
				{
					ws.BuildDefaultLayout();
				}
				ws.Activate();
			}
			else
			{
				// With no workspace for the key, the active key becomes None and the title shows
				// the app title alone.
				navKey = WorkspaceKey.None;
				AppState.Get.MainViewModel.Title = AppState.Get.AppTitle;
			}
			_activeWorkspace = navKey;
			_dockPanel.ResumeLayout(true, true);
		}

		#endregion Event Handling NaviBar

		#region Helpers

		private WorkspaceBase CreateWorkspace(WorkspaceKey navKey)
		{
			// Only workspaces that exist are cached, so a key whose handler returns null is asked
			// for again on the next switch.
			var ws = navKey == WorkspaceKey.SetupWizard ? new SetupWorkspace(_dockPanel) : _createWorkspaceHandler.Invoke(navKey);
			if (ws != null)
				_workspaces.Add(navKey, ws);
			return ws;
		}

		private void SaveWorkspaceLayout(string layoutPath)
		{
			try
			{
				_dockPanel.SaveAsXml(layoutPath);
			}
			catch (Exception e)
			{
				AppState.Get.Logger.Error("Could not save layout file", e, new { layoutPath }, "SaveWorkspaceLayout");
			}
		}

		private void LoadWorkspaceLayout(string layoutPath, WorkspaceBase workspace)
		{
			var cod = new DeserializeDockContent(workspace.GetContentFromPersistString);
			_dockPanel.LoadFromXml(layoutPath, cod);

		}

		/// <summary>
		/// Detaches every pane and document and disposes floating windows; the ToArray and ToList
		/// copies keep the loops valid while the panel's collections change.
		/// </summary>
		private void CloseAll()
		{
			foreach (var dc in _dockPanel.Contents.ToArray())
			{
				dc.DockHandler.DockPanel = null;
			}

			foreach (var document in _dockPanel.DocumentsToArray())
			{
				document.DockHandler.DockPanel = null;
			}

			foreach (FloatWindow fw in _dockPanel.FloatWindows.ToList())
			{
				fw.Dispose();
			}
		}

		#endregion Helpers
	}
}
