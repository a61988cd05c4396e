namespace GalraTec.Core.UI.Navigation
{
	/// <summary>
	/// One button of the navigation bar: its own key, the workspace it opens, its image and text.
	/// </summary>
	public class NavSetting
	{
		public NavSetting(NavButton button, WorkspaceKey workspace, Image image, string text)
		{
			Button = button;
			Workspace = workspace;
			Image = image;
			Text = text;
		}

		public NavButton Button { get; }

		public WorkspaceKey Workspace { get; }

		public Image Image { get; }

		/// <summary>
		/// "&amp;&amp;" shows a single ampersand.
		/// </summary>
		public string Text { get; }
	}
}
