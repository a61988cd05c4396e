/*
 * Shows a small modal prompt for a name, with the text box and both labels reachable through the
 * ProjectName, HelpText and Label properties. The constructor builds the controls, applies the
 * current style and wires the text check that keeps OK disabled until the name has a visible
 * character. Enter and Escape press OK and Cancel, and each button sets the matching dialog
 * result.
 */
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Utils;

using System.ComponentModel;

namespace GalraTec.Core.UI.Workspace.Industry
{
	public class SetNameDialog : Form
	{
		private IContainer? components = null;
		private TableLayoutPanel layoutPanel;
		private Label labelHelpText;
		private Button cancelButton;
		private Button okButton;
		private Label projectNameLabel;
		private TextBox projectNameValue;

		internal SetNameDialog()
		{
			InitializeComponent();
			// This must follow InitializeComponent, because it styles the controls that method
			// creates.
			SetStyle(StyleManager.Get.CurrentStyleTable);
			// OK is enabled only while the name has a non-whitespace character. The state is set here
			// and updates when the text changes, and setting ProjectName triggers that too.
			projectNameValue.TextChanged += ProjectNameValue_TextChanged;
			ProjectNameValue_TextChanged(this, EventArgs.Empty);
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			// Selecting all lets the first keystroke replace a preset name.
			this.projectNameValue.SelectAll();
			this.projectNameValue.Focus();
		}

		private void ProjectNameValue_TextChanged(object? sender, EventArgs e)
		{
			// Text of only spaces, such as "   ", counts as blank, so OK stays disabled.
			okButton.Enabled = !string.IsNullOrWhiteSpace(this.projectNameValue.Text);
		}

		private void SetStyle(StyleTable style)
		{
			// Dialog.
			BackColor = style.PaneBackColor;
			ForeColor = style.PaneForeColor;

			style.SmallRegionTitle(labelHelpText);
			style.Label(projectNameLabel);
			style.InputField(projectNameValue);


			// Buttons.
			style.Button(okButton);
			style.Button(cancelButton);
		}

		/// <summary>
		/// Hidden stops the designer from writing these pass-through properties into
		/// InitializeComponent.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string? ProjectName
		{
			// TextBox.Text gives an empty string rather than null when nothing was entered.
			get { return projectNameValue.Text; }
			set { projectNameValue.Text = value; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string? HelpText
		{
			get { return labelHelpText.Text; }
			set { labelHelpText.Text = value; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string? Label
		{
			get { return projectNameLabel.Text; }
			set { projectNameLabel.Text = value; }
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			// The dark title bar is applied here because it needs the window handle.
			DarkModeSupport.UseImmersiveDarkMode(Handle, true);
		}

		protected override void Dispose(bool disposing)
		{
			// InitializeComponent never assigns components, so this branch is skipped and only the
			// base disposal runs.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(SetNameDialog));
			layoutPanel = new TableLayoutPanel();
			cancelButton = new Button();
			labelHelpText = new Label();
			okButton = new Button();
			projectNameLabel = new Label();
			projectNameValue = new TextBox();
			layoutPanel.SuspendLayout();
			SuspendLayout();
			// 
			// layoutPanel
			// 
			layoutPanel.AutoSize = true;
			layoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			layoutPanel.ColumnCount = 7;
			layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
			layoutPanel.ColumnStyles.Add(new ColumnStyle());
			layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			layoutPanel.ColumnStyles.Add(new ColumnStyle());
			layoutPanel.ColumnStyles.Add(new ColumnStyle());
			layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
			layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
			layoutPanel.Controls.Add(cancelButton, 4, 6);
			layoutPanel.Controls.Add(labelHelpText, 2, 1);
			layoutPanel.Controls.Add(okButton, 3, 6);
			layoutPanel.Controls.Add(projectNameLabel, 1, 5);
			layoutPanel.Controls.Add(projectNameValue, 2, 5);
			layoutPanel.Dock = DockStyle.Fill;
			layoutPanel.Location = new Point(0, 0);
			layoutPanel.Margin = new Padding(2);
			layoutPanel.Name = "layoutPanel";
			layoutPanel.RowCount = 8;
			layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
			layoutPanel.RowStyles.Add(new RowStyle());
			layoutPanel.RowStyles.Add(new RowStyle());
			layoutPanel.RowStyles.Add(new RowStyle());
			layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
			layoutPanel.RowStyles.Add(new RowStyle());
			layoutPanel.RowStyles.Add(new RowStyle());
			layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
			layoutPanel.Size = new Size(542, 106);
			layoutPanel.TabIndex = 0;
			// 
			// cancelButton
			// 
			cancelButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			cancelButton.DialogResult = DialogResult.Cancel;
			cancelButton.Dock = DockStyle.Fill;
			cancelButton.Location = new Point(446, 68);
			cancelButton.Margin = new Padding(1, 5, 1, 1);
			cancelButton.Name = "cancelButton";
			cancelButton.Size = new Size(75, 25);
			cancelButton.TabIndex = 12;
			cancelButton.Text = "Cancel";
			cancelButton.UseVisualStyleBackColor = false;
			// 
			// labelHelpText
			// 
			labelHelpText.AutoSize = true;
			layoutPanel.SetColumnSpan(labelHelpText, 4);
			labelHelpText.Dock = DockStyle.Fill;
			labelHelpText.Location = new Point(94, 12);
			labelHelpText.Margin = new Padding(1, 2, 1, 1);
			labelHelpText.Name = "labelHelpText";
			labelHelpText.Size = new Size(437, 15);
			labelHelpText.TabIndex = 11;
			labelHelpText.Text = "Give your manufacturing project a name.";
			labelHelpText.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// okButton
			// 
			okButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			okButton.DialogResult = DialogResult.OK;
			okButton.Dock = DockStyle.Fill;
			okButton.Location = new Point(369, 68);
			okButton.Margin = new Padding(1, 5, 1, 1);
			okButton.Name = "okButton";
			okButton.Size = new Size(75, 25);
			okButton.TabIndex = 9;
			okButton.Text = "Ok";
			okButton.UseVisualStyleBackColor = false;
			// 
			// projectNameLabel
			// 
			projectNameLabel.AutoSize = true;
			projectNameLabel.Dock = DockStyle.Fill;
			projectNameLabel.Location = new Point(12, 38);
			projectNameLabel.Margin = new Padding(2, 0, 2, 0);
			projectNameLabel.Name = "projectNameLabel";
			projectNameLabel.Size = new Size(79, 25);
			projectNameLabel.TabIndex = 7;
			projectNameLabel.Text = "Project Name";
			projectNameLabel.TextAlign = ContentAlignment.MiddleRight;
			// 
			// projectNameValue
			// 
			layoutPanel.SetColumnSpan(projectNameValue, 3);
			projectNameValue.Dock = DockStyle.Fill;
			projectNameValue.Location = new Point(94, 39);
			projectNameValue.Margin = new Padding(1);
			projectNameValue.MaxLength = 200;
			projectNameValue.Name = "projectNameValue";
			projectNameValue.PlaceholderText = "enter a project name";
			projectNameValue.Size = new Size(427, 23);
			projectNameValue.TabIndex = 14;
			// 
			// SetNameDialog
			// 
			AcceptButton = okButton;
			AutoScaleDimensions = new SizeF(96F, 96F);
			AutoScaleMode = AutoScaleMode.Dpi;
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			CancelButton = cancelButton;
			ClientSize = new Size(542, 106);
			Controls.Add(layoutPanel);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			Icon = (Icon?)resources.GetObject("$this.Icon");
			Margin = new Padding(2);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "SaveToLedgerDialog";
			ShowInTaskbar = false;
			SizeGripStyle = SizeGripStyle.Hide;
			StartPosition = FormStartPosition.Manual;
			Text = "Add to Production Ledger";
			layoutPanel.ResumeLayout(false);
			layoutPanel.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
