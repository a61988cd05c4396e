namespace GalraTec.Core.UI.Workspace.Market
{
    partial class FetchMarketDataPane
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.fetchTheForgeButton = new System.Windows.Forms.Button();
            this.fetchMetropolisButton = new System.Windows.Forms.Button();
            this.fetchHeimatarButton = new System.Windows.Forms.Button();
            this.fetchTashMurkonButton = new System.Windows.Forms.Button();
            this.fetchTheForgeLabel = new System.Windows.Forms.Label();
            this.fetchDomainButton = new System.Windows.Forms.Button();
            this.fetchPlacidButton = new System.Windows.Forms.Button();
            this.regionCombo = new System.Windows.Forms.ComboBox();
            this.regionsLabel = new System.Windows.Forms.Label();
            this.regionsUpdateButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // fetchTheForgeButton
            // 
            this.fetchTheForgeButton.Location = new System.Drawing.Point(12, 237);
            this.fetchTheForgeButton.Name = "fetchTheForgeButton";
            this.fetchTheForgeButton.Size = new System.Drawing.Size(355, 34);
            this.fetchTheForgeButton.TabIndex = 0;
            this.fetchTheForgeButton.Text = "The Forge";
            this.fetchTheForgeButton.UseVisualStyleBackColor = true;
            this.fetchTheForgeButton.Visible = false;
            this.fetchTheForgeButton.Click += new System.EventHandler(this.FetchRegionDataButton_Click);
            // 
            // fetchMetropolisButton
            // 
            this.fetchMetropolisButton.Location = new System.Drawing.Point(12, 300);
            this.fetchMetropolisButton.Name = "fetchMetropolisButton";
            this.fetchMetropolisButton.Size = new System.Drawing.Size(355, 34);
            this.fetchMetropolisButton.TabIndex = 1;
            this.fetchMetropolisButton.Text = "Metropolis";
            this.fetchMetropolisButton.UseVisualStyleBackColor = true;
            this.fetchMetropolisButton.Visible = false;
            this.fetchMetropolisButton.Click += new System.EventHandler(this.FetchRegionDataButton_Click);
            // 
            // fetchHeimatarButton
            // 
            this.fetchHeimatarButton.Location = new System.Drawing.Point(12, 361);
            this.fetchHeimatarButton.Name = "fetchHeimatarButton";
            this.fetchHeimatarButton.Size = new System.Drawing.Size(355, 34);
            this.fetchHeimatarButton.TabIndex = 2;
            this.fetchHeimatarButton.Text = "Heimatar";
            this.fetchHeimatarButton.UseVisualStyleBackColor = true;
            this.fetchHeimatarButton.Visible = false;
            this.fetchHeimatarButton.Click += new System.EventHandler(this.FetchRegionDataButton_Click);
            // 
            // fetchTashMurkonButton
            // 
            this.fetchTashMurkonButton.Location = new System.Drawing.Point(12, 420);
            this.fetchTashMurkonButton.Name = "fetchTashMurkonButton";
            this.fetchTashMurkonButton.Size = new System.Drawing.Size(355, 34);
            this.fetchTashMurkonButton.TabIndex = 3;
            this.fetchTashMurkonButton.Text = "Tash-Murkon";
            this.fetchTashMurkonButton.UseVisualStyleBackColor = true;
            this.fetchTashMurkonButton.Visible = false;
            this.fetchTashMurkonButton.Click += new System.EventHandler(this.FetchRegionDataButton_Click);
            // 
            // fetchTheForgeLabel
            // 
            this.fetchTheForgeLabel.AutoSize = true;
            this.fetchTheForgeLabel.Location = new System.Drawing.Point(12, 609);
            this.fetchTheForgeLabel.Name = "fetchTheForgeLabel";
            this.fetchTheForgeLabel.Size = new System.Drawing.Size(55, 15);
            this.fetchTheForgeLabel.TabIndex = 4;
            this.fetchTheForgeLabel.Text = "(no data)";
            this.fetchTheForgeLabel.Visible = false;
            // 
            // fetchDomainButton
            // 
            this.fetchDomainButton.Location = new System.Drawing.Point(12, 482);
            this.fetchDomainButton.Name = "fetchDomainButton";
            this.fetchDomainButton.Size = new System.Drawing.Size(355, 34);
            this.fetchDomainButton.TabIndex = 5;
            this.fetchDomainButton.Text = "Domain";
            this.fetchDomainButton.UseVisualStyleBackColor = true;
            this.fetchDomainButton.Visible = false;
            this.fetchDomainButton.Click += new System.EventHandler(this.FetchRegionDataButton_Click);
            // 
            // fetchPlacidButton
            // 
            this.fetchPlacidButton.Location = new System.Drawing.Point(12, 546);
            this.fetchPlacidButton.Name = "fetchPlacidButton";
            this.fetchPlacidButton.Size = new System.Drawing.Size(355, 34);
            this.fetchPlacidButton.TabIndex = 6;
            this.fetchPlacidButton.Text = "Placid";
            this.fetchPlacidButton.UseVisualStyleBackColor = true;
            this.fetchPlacidButton.Visible = false;
            this.fetchPlacidButton.Click += new System.EventHandler(this.FetchRegionDataButton_Click);
            // 
            // regionCombo
            // 
            this.regionCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.regionCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.regionCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.regionCombo.FormattingEnabled = true;
            this.regionCombo.Location = new System.Drawing.Point(11, 86);
            this.regionCombo.Name = "regionCombo";
            this.regionCombo.Size = new System.Drawing.Size(392, 23);
            this.regionCombo.TabIndex = 7;
            // 
            // regionsLabel
            // 
            this.regionsLabel.AutoSize = true;
            this.regionsLabel.Location = new System.Drawing.Point(13, 13);
            this.regionsLabel.MaximumSize = new System.Drawing.Size(400, 0);
            this.regionsLabel.Name = "regionsLabel";
            this.regionsLabel.Size = new System.Drawing.Size(372, 30);
            this.regionsLabel.TabIndex = 8;
            this.regionsLabel.Text = "Choose a region and click Update to download latest market data for selected regi" +
    "on";
            // 
            // regionsUpdateButton
            // 
            this.regionsUpdateButton.Location = new System.Drawing.Point(12, 139);
            this.regionsUpdateButton.Name = "regionsUpdateButton";
            this.regionsUpdateButton.Size = new System.Drawing.Size(391, 34);
            this.regionsUpdateButton.TabIndex = 9;
            this.regionsUpdateButton.Text = "Update Regional Market Orders";
            this.regionsUpdateButton.UseVisualStyleBackColor = true;
            this.regionsUpdateButton.Click += new System.EventHandler(this.regionsUpdateButton_Click);
            // 
            // FetchMarketDataPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(451, 648);
            this.Controls.Add(this.regionsUpdateButton);
            this.Controls.Add(this.regionsLabel);
            this.Controls.Add(this.regionCombo);
            this.Controls.Add(this.fetchPlacidButton);
            this.Controls.Add(this.fetchDomainButton);
            this.Controls.Add(this.fetchTheForgeLabel);
            this.Controls.Add(this.fetchTashMurkonButton);
            this.Controls.Add(this.fetchHeimatarButton);
            this.Controls.Add(this.fetchMetropolisButton);
            this.Controls.Add(this.fetchTheForgeButton);
            this.Name = "FetchMarketDataPane";
            this.Text = "Market Data Fetcher";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button fetchTheForgeButton;
        private System.Windows.Forms.Button fetchMetropolisButton;
        private System.Windows.Forms.Button fetchHeimatarButton;
        private System.Windows.Forms.Button fetchTashMurkonButton;
        private System.Windows.Forms.Label fetchTheForgeLabel;
        private System.Windows.Forms.Button fetchDomainButton;
        private System.Windows.Forms.Button fetchPlacidButton;
        private System.Windows.Forms.ComboBox regionCombo;
        private System.Windows.Forms.Label regionsLabel;
        private System.Windows.Forms.Button regionsUpdateButton;
    }
}
