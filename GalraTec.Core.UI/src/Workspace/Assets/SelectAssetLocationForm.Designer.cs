namespace GalraTec.Core.UI.Workspace.Assets
{
    partial class SelectAssetLocationForm
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectAssetLocationForm));
            layoutPanel = new System.Windows.Forms.TableLayoutPanel();
            refreshAssetsButton = new System.Windows.Forms.Button();
            cancelButton = new System.Windows.Forms.Button();
            labelHelpText = new System.Windows.Forms.Label();
            okButton = new System.Windows.Forms.Button();
            assetLocationCombo = new System.Windows.Forms.ComboBox();
            dataFolderLabel = new System.Windows.Forms.Label();
            layoutPanel.SuspendLayout();
            SuspendLayout();
            // 
            // layoutPanel
            // 
            layoutPanel.AutoSize = true;
            layoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            layoutPanel.ColumnCount = 6;
            layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            layoutPanel.Controls.Add(refreshAssetsButton, 0, 7);
            layoutPanel.Controls.Add(cancelButton, 4, 6);
            layoutPanel.Controls.Add(labelHelpText, 1, 1);
            layoutPanel.Controls.Add(okButton, 3, 6);
            layoutPanel.Controls.Add(assetLocationCombo, 2, 5);
            layoutPanel.Controls.Add(dataFolderLabel, 1, 5);
            layoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutPanel.Location = new System.Drawing.Point(0, 0);
            layoutPanel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            layoutPanel.Name = "layoutPanel";
            layoutPanel.RowCount = 8;
            layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            layoutPanel.Size = new System.Drawing.Size(542, 106);
            layoutPanel.TabIndex = 0;
            // 
            // refreshAssetsButton
            // 
            refreshAssetsButton.AutoSize = true;
            refreshAssetsButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            refreshAssetsButton.Dock = System.Windows.Forms.DockStyle.Fill;
            refreshAssetsButton.Location = new System.Drawing.Point(1, 99);
            refreshAssetsButton.Margin = new System.Windows.Forms.Padding(1);
            refreshAssetsButton.Name = "refreshAssetsButton";
            refreshAssetsButton.Size = new System.Drawing.Size(8, 8);
            refreshAssetsButton.TabIndex = 13;
            refreshAssetsButton.Text = "Update Assets";
            refreshAssetsButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            cancelButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            cancelButton.Dock = System.Windows.Forms.DockStyle.Fill;
            cancelButton.Location = new System.Drawing.Point(456, 72);
            cancelButton.Margin = new System.Windows.Forms.Padding(1, 5, 1, 1);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(75, 25);
            cancelButton.TabIndex = 12;
            cancelButton.Text = "Cancel";
            cancelButton.UseVisualStyleBackColor = false;
            // 
            // labelHelpText
            // 
            labelHelpText.AutoSize = true;
            layoutPanel.SetColumnSpan(labelHelpText, 4);
            labelHelpText.Dock = System.Windows.Forms.DockStyle.Fill;
            labelHelpText.Location = new System.Drawing.Point(23, 10);
            labelHelpText.Margin = new System.Windows.Forms.Padding(13, 0, 13, 13);
            labelHelpText.Name = "labelHelpText";
            labelHelpText.Size = new System.Drawing.Size(496, 15);
            labelHelpText.TabIndex = 11;
            labelHelpText.Text = "Please select the source location of the assets pasted from the clipboard";
            labelHelpText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // okButton
            // 
            okButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            okButton.Dock = System.Windows.Forms.DockStyle.Fill;
            okButton.Location = new System.Drawing.Point(379, 72);
            okButton.Margin = new System.Windows.Forms.Padding(1, 5, 1, 1);
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(75, 25);
            okButton.TabIndex = 9;
            okButton.Text = "Ok";
            okButton.UseVisualStyleBackColor = false;
            okButton.Click += acceptButton_Click;
            // 
            // assetLocationCombo
            // 
            layoutPanel.SetColumnSpan(assetLocationCombo, 3);
            assetLocationCombo.Dock = System.Windows.Forms.DockStyle.Fill;
            assetLocationCombo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            assetLocationCombo.Location = new System.Drawing.Point(101, 41);
            assetLocationCombo.Name = "assetLocationCombo";
            assetLocationCombo.Size = new System.Drawing.Size(428, 23);
            assetLocationCombo.TabIndex = 8;
            assetLocationCombo.Text = "(asset location)";
            // 
            // dataFolderLabel
            // 
            dataFolderLabel.AutoSize = true;
            dataFolderLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            dataFolderLabel.Location = new System.Drawing.Point(12, 38);
            dataFolderLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            dataFolderLabel.Name = "dataFolderLabel";
            dataFolderLabel.Size = new System.Drawing.Size(84, 29);
            dataFolderLabel.TabIndex = 7;
            dataFolderLabel.Text = "Asset Location";
            dataFolderLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // SelectAssetLocationForm
            // 
            AcceptButton = okButton;
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            AutoSize = true;
            AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            CancelButton = cancelButton;
            ClientSize = new System.Drawing.Size(542, 106);
            Controls.Add(layoutPanel);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            Icon = ((System.Drawing.Icon)resources.GetObject("$this.Icon"));
            Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SelectAssetLocationForm";
            ShowInTaskbar = false;
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Select Asset Location";
            layoutPanel.ResumeLayout(false);
            layoutPanel.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel layoutPanel;
        private System.Windows.Forms.Label labelHelpText;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.ComboBox assetLocationCombo;
        private System.Windows.Forms.Label dataFolderLabel;
        private System.Windows.Forms.Button refreshAssetsButton;
    }
}
