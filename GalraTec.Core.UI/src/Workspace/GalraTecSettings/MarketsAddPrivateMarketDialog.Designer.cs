using GalraTec.Controls;

namespace GalraTec.Core.UI.Workspace.GalraTecSettings
{
    partial class MarketsAddPrivateMarketDialog
    {
        private System.ComponentModel.IContainer components = null;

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
            layoutPanel = new TableLayoutPanel();
            systemLabel = new Label();
            systemCombo = new ComboBox();
            authCharacterLabel = new Label();
            authCharacterCombo = new ComboBox();
            marketNameLabel = new Label();
            marketNameBox = new AutoSuggestTextBox();
            structureSearchButton = new Button();
            statusLabel = new Label();
            ownerLabel = new Label();
            ownerValue = new TextBox();
            structureTypeLabel = new Label();
            structureTypeValue = new TextBox();
            regionLabel = new Label();
            regionValue = new TextBox();
            ownerFeeLabel = new Label();
            ownerFeeValue = new CurrencyUpDown();
            okButton = new Button();
            cancelButton = new Button();
            layoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ownerFeeValue).BeginInit();
            SuspendLayout();
            // 
            // layoutPanel
            // 
            layoutPanel.AutoSize = true;
            layoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            layoutPanel.ColumnCount = 6;
            layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            layoutPanel.ColumnStyles.Add(new ColumnStyle());
            layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            layoutPanel.ColumnStyles.Add(new ColumnStyle());
            layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            layoutPanel.Controls.Add(systemLabel, 1, 1);
            layoutPanel.Controls.Add(systemCombo, 2, 1);
            layoutPanel.Controls.Add(authCharacterLabel, 1, 2);
            layoutPanel.Controls.Add(authCharacterCombo, 2, 2);
            layoutPanel.Controls.Add(marketNameLabel, 1, 3);
            layoutPanel.Controls.Add(marketNameBox, 2, 3);
            layoutPanel.Controls.Add(structureSearchButton, 4, 3);
            layoutPanel.Controls.Add(statusLabel, 2, 4);
            layoutPanel.Controls.Add(ownerLabel, 1, 5);
            layoutPanel.Controls.Add(ownerValue, 2, 5);
            layoutPanel.Controls.Add(structureTypeLabel, 1, 6);
            layoutPanel.Controls.Add(structureTypeValue, 2, 6);
            layoutPanel.Controls.Add(regionLabel, 1, 7);
            layoutPanel.Controls.Add(regionValue, 2, 7);
            layoutPanel.Controls.Add(ownerFeeLabel, 1, 8);
            layoutPanel.Controls.Add(ownerFeeValue, 2, 8);
            layoutPanel.Controls.Add(okButton, 2, 10);
            layoutPanel.Controls.Add(cancelButton, 3, 10);
            layoutPanel.Dock = DockStyle.Fill;
            layoutPanel.Location = new System.Drawing.Point(0, 0);
            layoutPanel.Margin = new Padding(2);
            layoutPanel.Name = "layoutPanel";
            layoutPanel.RowCount = 12;
            layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            layoutPanel.RowStyles.Add(new RowStyle());
            layoutPanel.RowStyles.Add(new RowStyle());
            layoutPanel.RowStyles.Add(new RowStyle());
            layoutPanel.RowStyles.Add(new RowStyle());
            layoutPanel.RowStyles.Add(new RowStyle());
            layoutPanel.RowStyles.Add(new RowStyle());
            layoutPanel.RowStyles.Add(new RowStyle());
            layoutPanel.RowStyles.Add(new RowStyle());
            layoutPanel.RowStyles.Add(new RowStyle());
            layoutPanel.RowStyles.Add(new RowStyle());
            layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            layoutPanel.Size = new System.Drawing.Size(616, 300);
            layoutPanel.TabIndex = 0;
            // 
            // systemLabel
            // 
            systemLabel.AutoSize = true;
            systemLabel.Dock = DockStyle.Fill;
            systemLabel.Margin = new Padding(1, 2, 1, 1);
            systemLabel.Name = "systemLabel";
            systemLabel.Text = "System";
            systemLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // authCharacterLabel
            // 
            authCharacterLabel.AutoSize = true;
            authCharacterLabel.Dock = DockStyle.Fill;
            authCharacterLabel.Margin = new Padding(1, 2, 1, 1);
            authCharacterLabel.Name = "authCharacterLabel";
            authCharacterLabel.Text = "Character";
            authCharacterLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // marketNameLabel
            // 
            marketNameLabel.AutoSize = true;
            marketNameLabel.Dock = DockStyle.Fill;
            marketNameLabel.Enabled = false;
            marketNameLabel.Margin = new Padding(1, 2, 1, 1);
            marketNameLabel.Name = "marketNameLabel";
            marketNameLabel.Text = "Marketplace";
            marketNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ownerLabel
            // 
            ownerLabel.AutoSize = true;
            ownerLabel.Dock = DockStyle.Fill;
            ownerLabel.Enabled = false;
            ownerLabel.Margin = new Padding(1, 2, 1, 1);
            ownerLabel.Name = "ownerLabel";
            ownerLabel.Text = "Owner";
            ownerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // structureTypeLabel
            // 
            structureTypeLabel.AutoSize = true;
            structureTypeLabel.Dock = DockStyle.Fill;
            structureTypeLabel.Enabled = false;
            structureTypeLabel.Margin = new Padding(1, 2, 1, 1);
            structureTypeLabel.Name = "structureTypeLabel";
            structureTypeLabel.Text = "Structure Type";
            structureTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // regionLabel
            // 
            regionLabel.AutoSize = true;
            regionLabel.Dock = DockStyle.Fill;
            regionLabel.Enabled = false;
            regionLabel.Margin = new Padding(1, 2, 1, 1);
            regionLabel.Name = "regionLabel";
            regionLabel.Text = "Region";
            regionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ownerFeeLabel
            // 
            ownerFeeLabel.AutoSize = true;
            ownerFeeLabel.Dock = DockStyle.Fill;
            ownerFeeLabel.Enabled = false;
            ownerFeeLabel.Margin = new Padding(1, 2, 1, 1);
            ownerFeeLabel.Name = "ownerFeeLabel";
            ownerFeeLabel.Text = "Owner Broker Fee";
            ownerFeeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // systemCombo
            // 
            layoutPanel.SetColumnSpan(systemCombo, 2);
            systemCombo.Dock = DockStyle.Fill;
            systemCombo.DrawMode = DrawMode.OwnerDrawFixed;
            systemCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            systemCombo.FlatStyle = FlatStyle.Flat;
            systemCombo.FormattingEnabled = true;
            systemCombo.Margin = new Padding(1);
            systemCombo.Name = "systemCombo";
            systemCombo.TabIndex = 0;
            // 
            // authCharacterCombo
            // 
            layoutPanel.SetColumnSpan(authCharacterCombo, 2);
            authCharacterCombo.Dock = DockStyle.Fill;
            authCharacterCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            authCharacterCombo.FlatStyle = FlatStyle.Flat;
            authCharacterCombo.FormattingEnabled = true;
            authCharacterCombo.Margin = new Padding(1);
            authCharacterCombo.Name = "authCharacterCombo";
            authCharacterCombo.TabIndex = 1;
            // 
            // marketNameBox
            // 
            marketNameBox.BorderStyle = BorderStyle.FixedSingle;
            layoutPanel.SetColumnSpan(marketNameBox, 2);
            marketNameBox.Dock = DockStyle.Fill;
            marketNameBox.Enabled = false;
            marketNameBox.Margin = new Padding(1, 2, 1, 1);
            marketNameBox.Name = "marketNameBox";
            marketNameBox.PlaceholderText = "type to find structure...";
            marketNameBox.TabIndex = 2;
            marketNameBox.Values = null;
            // 
            // structureSearchButton
            // 
            structureSearchButton.AutoSize = true;
            structureSearchButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            structureSearchButton.Dock = DockStyle.Fill;
            structureSearchButton.Enabled = false;
            structureSearchButton.Margin = new Padding(1);
            structureSearchButton.Name = "structureSearchButton";
            structureSearchButton.TabIndex = 3;
            structureSearchButton.Text = "Structure Search...";
            structureSearchButton.UseVisualStyleBackColor = false;
            // 
            // statusLabel
            // 
            statusLabel.AutoSize = true;
            layoutPanel.SetColumnSpan(statusLabel, 2);
            statusLabel.Dock = DockStyle.Fill;
            statusLabel.Margin = new Padding(1, 2, 1, 1);
            statusLabel.MaximumSize = new System.Drawing.Size(400, 50);
            statusLabel.MinimumSize = new System.Drawing.Size(0, 50);
            statusLabel.Name = "statusLabel";
            statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ownerValue
            // 
            ownerValue.BorderStyle = BorderStyle.FixedSingle;
            layoutPanel.SetColumnSpan(ownerValue, 2);
            ownerValue.Dock = DockStyle.Fill;
            ownerValue.Enabled = false;
            ownerValue.Margin = new Padding(1);
            ownerValue.Name = "ownerValue";
            ownerValue.ReadOnly = true;
            ownerValue.TabStop = false;
            // 
            // structureTypeValue
            // 
            structureTypeValue.BorderStyle = BorderStyle.FixedSingle;
            layoutPanel.SetColumnSpan(structureTypeValue, 2);
            structureTypeValue.Dock = DockStyle.Fill;
            structureTypeValue.Enabled = false;
            structureTypeValue.Margin = new Padding(1);
            structureTypeValue.Name = "structureTypeValue";
            structureTypeValue.ReadOnly = true;
            structureTypeValue.TabStop = false;
            // 
            // regionValue
            // 
            regionValue.BorderStyle = BorderStyle.FixedSingle;
            layoutPanel.SetColumnSpan(regionValue, 2);
            regionValue.Dock = DockStyle.Fill;
            regionValue.Enabled = false;
            regionValue.Margin = new Padding(1);
            regionValue.Name = "regionValue";
            regionValue.ReadOnly = true;
            regionValue.TabStop = false;
            // 
            // ownerFeeValue
            // 
            ownerFeeValue.DecimalPlaces = 2;
            ownerFeeValue.Enabled = false;
            ownerFeeValue.Margin = new Padding(1);
            ownerFeeValue.Name = "ownerFeeValue";
            ownerFeeValue.Size = new System.Drawing.Size(100, 23);
            ownerFeeValue.Symbol = "%";
            ownerFeeValue.TabIndex = 4;
            // 
            // okButton
            // 
            okButton.DialogResult = DialogResult.OK;
            okButton.Dock = DockStyle.Fill;
            okButton.Enabled = false;
            okButton.Margin = new Padding(1, 5, 1, 1);
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(73, 25);
            okButton.TabIndex = 5;
            okButton.Text = "Ok";
            okButton.UseVisualStyleBackColor = false;
            // 
            // cancelButton
            // 
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Dock = DockStyle.Fill;
            cancelButton.Margin = new Padding(1, 5, 1, 1);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(73, 25);
            cancelButton.TabIndex = 6;
            cancelButton.Text = "Cancel";
            cancelButton.UseVisualStyleBackColor = false;
            // 
            // MarketsAddPrivateMarketDialog
            // 
            AcceptButton = okButton;
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            CancelButton = cancelButton;
            ClientSize = new System.Drawing.Size(616, 300);
            Controls.Add(layoutPanel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Margin = new Padding(2);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "MarketsAddPrivateMarketDialog";
            ShowIcon = false;
            ShowInTaskbar = false;
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Add Private Market";
            layoutPanel.ResumeLayout(false);
            layoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)ownerFeeValue).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private TableLayoutPanel layoutPanel;
        private Label systemLabel;
        private ComboBox systemCombo;
        private Label authCharacterLabel;
        private ComboBox authCharacterCombo;
        private Label marketNameLabel;
        private AutoSuggestTextBox marketNameBox;
        private Button structureSearchButton;
        private Label statusLabel;
        private Label ownerLabel;
        private TextBox ownerValue;
        private Label structureTypeLabel;
        private TextBox structureTypeValue;
        private Label regionLabel;
        private TextBox regionValue;
        private Label ownerFeeLabel;
        private CurrencyUpDown ownerFeeValue;
        private Button okButton;
        private Button cancelButton;
    }
}
