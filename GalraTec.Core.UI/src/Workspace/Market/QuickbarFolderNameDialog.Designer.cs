namespace GalraTec.Core.UI.Workspace.Market;

partial class QuickbarFolderNameDialog
{
	private System.ComponentModel.IContainer? components;
	private System.Windows.Forms.Label nameLabel;
	private System.Windows.Forms.Button okButton;
	private System.Windows.Forms.Button cancelButton;
	private System.Windows.Forms.TextBox name;

	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		nameLabel = new System.Windows.Forms.Label();
		okButton = new System.Windows.Forms.Button();
		cancelButton = new System.Windows.Forms.Button();
		name = new System.Windows.Forms.TextBox();
		SuspendLayout();

		AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
		AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
		ClientSize = new System.Drawing.Size(297, 69);
		Margin = new System.Windows.Forms.Padding(2);
		Name = "QuickbarFolderNameDialog";
		Text = "Set Quickbar Folder Name";
		ControlBox = false;
		AcceptButton = okButton;
		CancelButton = cancelButton;
		MinimizeBox = false;
		MaximizeBox = false;
		AutoSize = true;
		AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
		ShowIcon = false;

		nameLabel.AutoSize = true;
		nameLabel.Location = new System.Drawing.Point(8, 12);
		nameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
		nameLabel.Name = "nameLabel";
		nameLabel.Size = new System.Drawing.Size(73, 15);
		nameLabel.TabIndex = 0;
		nameLabel.Text = "Folder name";

		okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
		okButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		okButton.Location = new System.Drawing.Point(86, 39);
		okButton.Margin = new System.Windows.Forms.Padding(2);
		okButton.Name = "okButton";
		okButton.Size = new System.Drawing.Size(97, 23);
		okButton.TabIndex = 1;
		okButton.Text = "Ok";
		okButton.UseVisualStyleBackColor = true;

		cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		cancelButton.Location = new System.Drawing.Point(188, 39);
		cancelButton.Margin = new System.Windows.Forms.Padding(2);
		cancelButton.Name = "cancelButton";
		cancelButton.Size = new System.Drawing.Size(97, 23);
		cancelButton.TabIndex = 2;
		cancelButton.Text = "Cancel";
		cancelButton.UseVisualStyleBackColor = true;

		name.Location = new System.Drawing.Point(87, 12);
		name.Margin = new System.Windows.Forms.Padding(2);
		name.Name = "name";
		name.Size = new System.Drawing.Size(199, 23);
		name.TabIndex = 3;

		Controls.Add(name);
		Controls.Add(cancelButton);
		Controls.Add(okButton);
		Controls.Add(nameLabel);

		ResumeLayout(false);
		PerformLayout();
	}
}
