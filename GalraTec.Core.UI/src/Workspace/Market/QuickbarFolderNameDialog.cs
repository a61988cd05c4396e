/*
 * Builds a folder-name dialog whose controls the designer creates and which is then styled from
 * the current style table. FolderName reads and writes the text box directly.
 */
namespace GalraTec.Core.UI.Workspace.Market
{
	using System.ComponentModel;
	using System.Windows.Forms;
	using Style;

	public partial class QuickbarFolderNameDialog : Form
	{
		public QuickbarFolderNameDialog()
		{
			InitializeComponent();

			// Styling must come after InitializeComponent, because the controls it styles do not
			// exist before then.
			SetStyle(StyleManager.Get.CurrentStyleTable);
		}

		private void SetStyle(StyleTable style)
		{
			BackColor = style.PaneBackColor;
			ForeColor = style.PaneForeColor;

			style.Label(nameLabel);
			style.InputField(name);
			style.Button(okButton);
			style.Button(cancelButton);
		}

		/// <summary>
		/// Hidden stops the designer from writing this property into generated code.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string FolderName
		{
			get => name.Text;
			set => name.Text = value;
		}
	}
}
