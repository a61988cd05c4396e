/*
 * Sets up the duration, production-volume and shipping-rate inputs and the item-category filter
 * checkboxes.
 */
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI.Workspace.Industry.Calc
{
    public partial class IndustryCalcPane : DockContent
    {
        /// <summary>
        /// In the decimal arrays, 65536 sets scale 1, so {1,0,0,65536} is 0.1, and 131072 sets
        /// scale 2, giving 0.01.
        /// </summary>
        private void InitializeComponentPart4()
        {
            stratMinDurationValue.Size = new Size(66, 23);
            stratMinDurationValue.Symbol = "";
            stratMinDurationValue.SymbolAlign = LeftRightAlignment.Right;
            stratMinDurationValue.TabIndex = 121;
            stratMinDurationValue.TextAlign = HorizontalAlignment.Center;
            toolTip.SetToolTip(stratMinDurationValue, "Minimum Job Duration (days)");
            stratMinDurationValue.Value = new decimal( [
                1,
                0,
                0,
                65536
            ]);
            stratMinDurationCheck.AutoSize = true;
            stratMinDurationCheck.CheckAlign = ContentAlignment.MiddleRight;
            stratMinDurationCheck.Dock = DockStyle.Fill;
            stratMinDurationCheck.FlatStyle = FlatStyle.Flat;
            stratMinDurationCheck.Font = new Font("Segoe UI", 9F);
            stratMinDurationCheck.Location = new Point(235, 47);
            stratMinDurationCheck.Margin = new Padding(1, 2, 2, 2);
            stratMinDurationCheck.Name = "stratMinDurationCheck";
            stratMinDurationCheck.Size = new Size(12, 21);
            stratMinDurationCheck.TabIndex = 120;
            stratMinDurationCheck.TextAlign = ContentAlignment.MiddleRight;
            toolTip.SetToolTip(stratMinDurationCheck, "Toggle Min Job Duration");
            stratMinDurationCheck.UseVisualStyleBackColor = true;
            stratMinDurationCheck.CheckedChanged += AdvEnableFilter_CheckedChanged;
            stratMinDurationLabel.AutoSize = true;
            stratMinDurationLabel.Dock = DockStyle.Fill;
            stratMinDurationLabel.Location = new Point(176, 45);
            stratMinDurationLabel.Margin = new Padding(5, 0, 0, 0);
            stratMinDurationLabel.Name = "stratMinDurationLabel";
            stratMinDurationLabel.Size = new Size(58, 25);
            stratMinDurationLabel.TabIndex = 119;
            stratMinDurationLabel.Text = "Min Days";
            stratMinDurationLabel.TextAlign = ContentAlignment.MiddleRight;
            toolTip.SetToolTip(stratMinDurationLabel, "Minimum Job Duration (days)");
            stratMaxDurationValue.AutoSize = true;
            stratMaxDurationValue.BorderStyle = BorderStyle.FixedSingle;
            stratMaxDurationValue.DecimalPlaces = 1;
            stratMaxDurationValue.Dock = DockStyle.Fill;
            stratMaxDurationValue.Enabled = false;
            stratMaxDurationValue.Increment = new decimal( [
                1,
                0,
                0,
                65536
            ]);
            stratMaxDurationValue.Location = new Point(250, 21);
            stratMaxDurationValue.Margin = new Padding(1);
            stratMaxDurationValue.Maximum = new decimal( [
                30,
                0,
                0,
                0
            ]);
            stratMaxDurationValue.Minimum = new decimal( [
                1,
                0,
                0,
                65536
            ]);
            stratMaxDurationValue.Name = "stratMaxDurationValue";
            stratMaxDurationValue.ShowPlusSign = false;
            stratMaxDurationValue.ShowSymbol = false;
            stratMaxDurationValue.Size = new Size(66, 23);
            stratMaxDurationValue.Symbol = "";
            stratMaxDurationValue.SymbolAlign = LeftRightAlignment.Right;
            stratMaxDurationValue.TabIndex = 118;
            stratMaxDurationValue.TextAlign = HorizontalAlignment.Center;
            toolTip.SetToolTip(stratMaxDurationValue, "Maximum Job Duration (days)");
            stratMaxDurationValue.Value = new decimal( [
                3,
                0,
                0,
                0
            ]);
            stratMaxDurationCheck.AutoSize = true;
            stratMaxDurationCheck.CheckAlign = ContentAlignment.MiddleRight;
            stratMaxDurationCheck.Dock = DockStyle.Fill;
            stratMaxDurationCheck.FlatStyle = FlatStyle.Flat;
            stratMaxDurationCheck.Font = new Font("Segoe UI", 9F);
            stratMaxDurationCheck.Location = new Point(235, 22);
            stratMaxDurationCheck.Margin = new Padding(1, 2, 2, 2);
            stratMaxDurationCheck.Name = "stratMaxDurationCheck";
            stratMaxDurationCheck.Size = new Size(12, 21);
            stratMaxDurationCheck.TabIndex = 117;
            stratMaxDurationCheck.TextAlign = ContentAlignment.MiddleRight;
            toolTip.SetToolTip(stratMaxDurationCheck, "Toggle Max Job Duration");
            stratMaxDurationCheck.UseVisualStyleBackColor = true;
            stratMaxDurationCheck.CheckedChanged += AdvEnableFilter_CheckedChanged;
            stratMaxDurationLabel.AutoSize = true;
            stratMaxDurationLabel.Dock = DockStyle.Fill;
            stratMaxDurationLabel.Location = new Point(176, 20);
            stratMaxDurationLabel.Margin = new Padding(5, 0, 0, 0);
            stratMaxDurationLabel.Name = "stratMaxDurationLabel";
            stratMaxDurationLabel.Size = new Size(58, 25);
            stratMaxDurationLabel.TabIndex = 116;
            stratMaxDurationLabel.Text = "Max Days";
            stratMaxDurationLabel.TextAlign = ContentAlignment.MiddleRight;
            toolTip.SetToolTip(stratMaxDurationLabel, "Maximum Job Duration (days)");
            stratVolumeSection.AutoSize = true;
            tableLayoutPanel1.SetColumnSpan(stratVolumeSection, 3);
            stratVolumeSection.Dock = DockStyle.Fill;
            stratVolumeSection.Location = new Point(0, 5);
            stratVolumeSection.Margin = new Padding(0, 5, 0, 0);
            stratVolumeSection.Name = "stratVolumeSection";
            stratVolumeSection.Size = new Size(171, 15);
            stratVolumeSection.TabIndex = 115;
            stratVolumeSection.Text = "Production Volume";
            stratVolumeSection.TextAlign = ContentAlignment.MiddleCenter;
            stratMaxRunsCheck.AutoSize = true;
            stratMaxRunsCheck.CheckAlign = ContentAlignment.MiddleRight;
            tableLayoutPanel1.SetColumnSpan(stratMaxRunsCheck, 2);
            stratMaxRunsCheck.Dock = DockStyle.Fill;
            stratMaxRunsCheck.FlatStyle = FlatStyle.Flat;
            stratMaxRunsCheck.Location = new Point(0, 20);
            stratMaxRunsCheck.Margin = new Padding(0, 0, 2, 0);
            stratMaxRunsCheck.Name = "stratMaxRunsCheck";
            stratMaxRunsCheck.Size = new Size(107, 25);
            stratMaxRunsCheck.TabIndex = 114;
            stratMaxRunsCheck.Text = "Maximize Runs";
            stratMaxRunsCheck.TextAlign = ContentAlignment.MiddleRight;
            toolTip.SetToolTip(stratMaxRunsCheck, "Maximizes production quantity.\r\nUses the maximum runs available in the source blueprint.\r\nIf you want to manually set Quantity or Runs then Maximize Runs must be disabled.");
            stratMaxRunsCheck.UseVisualStyleBackColor = true;
            stratDemandBuildRatioValue.AutoSize = true;
            stratDemandBuildRatioValue.BorderStyle = BorderStyle.FixedSingle;
            stratDemandBuildRatioValue.DecimalPlaces = 1;
            stratDemandBuildRatioValue.Dock = DockStyle.Fill;
            stratDemandBuildRatioValue.Enabled = false;
            stratDemandBuildRatioValue.Increment = new decimal( [
                1,
                0,
                0,
                65536
            ]);
            stratDemandBuildRatioValue.Location = new Point(110, 46);
            stratDemandBuildRatioValue.Margin = new Padding(1);
            stratDemandBuildRatioValue.Maximum = new decimal( [
                365,
                0,
                0,
                0
            ]);
            stratDemandBuildRatioValue.MaximumSize = new Size(60, 0);
            stratDemandBuildRatioValue.Minimum = new decimal( [
                1,
                0,
                0,
                65536
            ]);
            stratDemandBuildRatioValue.MinimumSize = new Size(60, 0);
            stratDemandBuildRatioValue.Name = "stratDemandBuildRatioValue";
            stratDemandBuildRatioValue.ShowPlusSign = false;
            stratDemandBuildRatioValue.ShowSymbol = true;
            stratDemandBuildRatioValue.Size = new Size(60, 23);
            stratDemandBuildRatioValue.Symbol = "";
            stratDemandBuildRatioValue.SymbolAlign = LeftRightAlignment.Right;
            stratDemandBuildRatioValue.TabIndex = 113;
            stratDemandBuildRatioValue.TextAlign = HorizontalAlignment.Center;
            toolTip.SetToolTip(stratDemandBuildRatioValue, "The ratio of Days of Demand you want to build");
            stratDemandBuildRatioValue.Value = new decimal( [
                1,
                0,
                0,
                65536
            ]);
            stratDemandBuildRatioCheck.AutoSize = true;
            stratDemandBuildRatioCheck.CheckAlign = ContentAlignment.MiddleRight;
            stratDemandBuildRatioCheck.Dock = DockStyle.Fill;
            stratDemandBuildRatioCheck.FlatStyle = FlatStyle.Flat;
            stratDemandBuildRatioCheck.Font = new Font("Segoe UI", 9F);
            stratDemandBuildRatioCheck.Location = new Point(95, 47);
            stratDemandBuildRatioCheck.Margin = new Padding(1, 2, 2, 2);
            stratDemandBuildRatioCheck.Name = "stratDemandBuildRatioCheck";
            stratDemandBuildRatioCheck.Size = new Size(12, 21);
            stratDemandBuildRatioCheck.TabIndex = 112;
            stratDemandBuildRatioCheck.TextAlign = ContentAlignment.MiddleRight;
            toolTip.SetToolTip(stratDemandBuildRatioCheck, "Toggle the Days of Demand build ratio\r\n");
            stratDemandBuildRatioCheck.UseVisualStyleBackColor = true;
            stratDemandBuildRatioCheck.CheckedChanged += AdvEnableFilter_CheckedChanged;
            stratDemandBuildRatioLabel.AutoSize = true;
            stratDemandBuildRatioLabel.Dock = DockStyle.Fill;
            stratDemandBuildRatioLabel.Location = new Point(0, 45);
            stratDemandBuildRatioLabel.Margin = new Padding(0);
            stratDemandBuildRatioLabel.Name = "stratDemandBuildRatioLabel";
            stratDemandBuildRatioLabel.Size = new Size(94, 25);
            stratDemandBuildRatioLabel.TabIndex = 111;
            stratDemandBuildRatioLabel.Text = "Days of Demand";
            stratDemandBuildRatioLabel.TextAlign = ContentAlignment.MiddleRight;
            toolTip.SetToolTip(stratDemandBuildRatioLabel, "Manufacture quantity as a factor of market demand");
            haulingPage.Controls.Add(haulingLayoutPanel);
            haulingPage.Location = new Point(4, 25);
            haulingPage.Margin = new Padding(0);
            haulingPage.Name = "haulingPage";
            haulingPage.Size = new Size(592, 101);
            haulingPage.TabIndex = 9;
            haulingPage.Text = "Shipping";
            haulingPage.UseVisualStyleBackColor = true;
            haulingLayoutPanel.AutoSize = true;
            haulingLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            haulingLayoutPanel.ColumnCount = 10;
            haulingLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            haulingLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            haulingLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            haulingLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            haulingLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            haulingLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            haulingLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            haulingLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            haulingLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            haulingLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            haulingLayoutPanel.Controls.Add(haulToMarketValue, 6, 1);
            haulingLayoutPanel.Controls.Add(haulToMarketCheck, 5, 1);
            haulingLayoutPanel.Controls.Add(haulToMarketLabel, 4, 1);
            haulingLayoutPanel.Controls.Add(haulToMarketSection, 4, 0);
            haulingLayoutPanel.Controls.Add(haulFromMarketSection, 0, 0);
            haulingLayoutPanel.Controls.Add(haulFromMarketValue, 2, 1);
            haulingLayoutPanel.Controls.Add(haulFromMarketCheck, 1, 1);
            haulingLayoutPanel.Controls.Add(haulFromMarketLabel, 0, 1);
            haulingLayoutPanel.Dock = DockStyle.Fill;
            haulingLayoutPanel.Location = new Point(0, 0);
            haulingLayoutPanel.Margin = new Padding(0);
            haulingLayoutPanel.Name = "haulingLayoutPanel";
            haulingLayoutPanel.RowCount = 5;
            haulingLayoutPanel.RowStyles.Add(new RowStyle());
            haulingLayoutPanel.RowStyles.Add(new RowStyle());
            haulingLayoutPanel.RowStyles.Add(new RowStyle());
            haulingLayoutPanel.RowStyles.Add(new RowStyle());
            haulingLayoutPanel.RowStyles.Add(new RowStyle());
            haulingLayoutPanel.Size = new Size(592, 101);
            haulingLayoutPanel.TabIndex = 2;
            haulToMarketValue.AutoSize = true;
            haulToMarketValue.BorderStyle = BorderStyle.FixedSingle;
            haulToMarketValue.DecimalPlaces = 2;
            haulToMarketValue.Dock = DockStyle.Fill;
            haulToMarketValue.Enabled = false;
            haulToMarketValue.Increment = new decimal( [
                1,
                0,
                0,
                131072
            ]);
            haulToMarketValue.Location = new Point(359, 26);
            haulToMarketValue.Margin = new Padding(1);
            haulToMarketValue.Maximum = new decimal( [
                100000,
                0,
                0,
                0
            ]);
            haulToMarketValue.MaximumSize = new Size(120, 0);
            haulToMarketValue.MinimumSize = new Size(120, 0);
            haulToMarketValue.Name = "haulToMarketValue";
            haulToMarketValue.ShowPlusSign = false;
            haulToMarketValue.ShowSymbol = true;
            haulToMarketValue.Size = new Size(120, 23);
            haulToMarketValue.Symbol = "Ƶ/m3";
            haulToMarketValue.SymbolAlign = LeftRightAlignment.Right;
            haulToMarketValue.TabIndex = 118;
            haulToMarketValue.TextAlign = HorizontalAlignment.Center;
            toolTip.SetToolTip(haulToMarketValue, "The isk/m3 rate of shipping from manufacturing site to market");
            haulToMarketCheck.AutoSize = true;
            haulToMarketCheck.CheckAlign = ContentAlignment.MiddleRight;
            haulToMarketCheck.Dock = DockStyle.Fill;
            haulToMarketCheck.FlatStyle = FlatStyle.Flat;
            haulToMarketCheck.Font = new Font("Segoe UI", 9F);
            haulToMarketCheck.Location = new Point(344, 27);
            haulToMarketCheck.Margin = new Padding(1, 2, 2, 2);
            haulToMarketCheck.Name = "haulToMarketCheck";
            haulToMarketCheck.Size = new Size(12, 21);
            haulToMarketCheck.TabIndex = 117;
            haulToMarketCheck.TextAlign = ContentAlignment.MiddleRight;
            toolTip.SetToolTip(haulToMarketCheck, "Enables the To Market shipping rate");
            haulToMarketCheck.UseVisualStyleBackColor = true;
            haulToMarketCheck.CheckedChanged += AdvEnableFilter_CheckedChanged;
            haulToMarketLabel.AutoSize = true;
            haulToMarketLabel.Dock = DockStyle.Fill;
            haulToMarketLabel.Location = new Point(258, 25);
            haulToMarketLabel.Margin = new Padding(0);
            haulToMarketLabel.Name = "haulToMarketLabel";
            haulToMarketLabel.Size = new Size(85, 25);
            haulToMarketLabel.TabIndex = 116;
            haulToMarketLabel.Text = "To Market Rate";
            haulToMarketLabel.TextAlign = ContentAlignment.MiddleRight;
            toolTip.SetToolTip(haulToMarketLabel, "The isk/m3 rate of hauling from manufacturing site to market");
            haulToMarketSection.AutoSize = true;
            haulingLayoutPanel.SetColumnSpan(haulToMarketSection, 3);
            haulToMarketSection.Dock = DockStyle.Fill;
            haulToMarketSection.Location = new Point(258, 10);
            haulToMarketSection.Margin = new Padding(0, 10, 0, 0);
            haulToMarketSection.Name = "haulToMarketSection";
            haulToMarketSection.Size = new Size(222, 15);
            haulToMarketSection.TabIndex = 115;
            haulToMarketSection.Text = "Final Product Freight Cost";
            haulToMarketSection.TextAlign = ContentAlignment.MiddleCenter;
            haulFromMarketSection.AutoSize = true;
            haulingLayoutPanel.SetColumnSpan(haulFromMarketSection, 3);
            haulFromMarketSection.Dock = DockStyle.Fill;
            haulFromMarketSection.Location = new Point(0, 10);
            haulFromMarketSection.Margin = new Padding(0, 10, 0, 0);
            haulFromMarketSection.Name = "haulFromMarketSection";
            haulFromMarketSection.Size = new Size(238, 15);
            haulFromMarketSection.TabIndex = 114;
            haulFromMarketSection.Text = "Materials Freight Cost";
            haulFromMarketSection.TextAlign = ContentAlignment.MiddleCenter;
            haulFromMarketValue.AutoSize = true;
            haulFromMarketValue.BorderStyle = BorderStyle.FixedSingle;
            haulFromMarketValue.DecimalPlaces = 2;
            haulFromMarketValue.Dock = DockStyle.Fill;
            haulFromMarketValue.Enabled = false;
            haulFromMarketValue.Increment = new decimal( [
                1,
                0,
                0,
                131072
            ]);
            haulFromMarketValue.Location = new Point(117, 26);
            haulFromMarketValue.Margin = new Padding(1);
            haulFromMarketValue.Maximum = new decimal( [
                100000,
                0,
                0,
                0
            ]);
            haulFromMarketValue.MaximumSize = new Size(120, 0);
            haulFromMarketValue.MinimumSize = new Size(120, 0);
            haulFromMarketValue.Name = "haulFromMarketValue";
            haulFromMarketValue.ShowPlusSign = false;
            haulFromMarketValue.ShowSymbol = true;
            haulFromMarketValue.Size = new Size(120, 23);
            haulFromMarketValue.Symbol = "Ƶ/m3";
            haulFromMarketValue.SymbolAlign = LeftRightAlignment.Right;
            haulFromMarketValue.TabIndex = 113;
            haulFromMarketValue.TextAlign = HorizontalAlignment.Center;
            toolTip.SetToolTip(haulFromMarketValue, "The isk/m3 rate of shipping from market to manufacturing site");
            haulFromMarketCheck.AutoSize = true;
            haulFromMarketCheck.CheckAlign = ContentAlignment.MiddleRight;
            haulFromMarketCheck.Dock = DockStyle.Fill;
            haulFromMarketCheck.FlatStyle = FlatStyle.Flat;
            haulFromMarketCheck.Font = new Font("Segoe UI", 9F);
            haulFromMarketCheck.Location = new Point(102, 27);
            haulFromMarketCheck.Margin = new Padding(1, 2, 2, 2);
            haulFromMarketCheck.Name = "haulFromMarketCheck";
            haulFromMarketCheck.Size = new Size(12, 21);
            haulFromMarketCheck.TabIndex = 112;
            haulFromMarketCheck.TextAlign = ContentAlignment.MiddleRight;
            toolTip.SetToolTip(haulFromMarketCheck, "Enables the From Market shipping rate");
            haulFromMarketCheck.UseVisualStyleBackColor = true;
            haulFromMarketCheck.CheckedChanged += AdvEnableFilter_CheckedChanged;
            haulFromMarketLabel.AutoSize = true;
            haulFromMarketLabel.Dock = DockStyle.Fill;
            haulFromMarketLabel.Location = new Point(0, 25);
            haulFromMarketLabel.Margin = new Padding(0);
            haulFromMarketLabel.Name = "haulFromMarketLabel";
            haulFromMarketLabel.Size = new Size(101, 25);
            haulFromMarketLabel.TabIndex = 111;
            haulFromMarketLabel.Text = "From Market Rate";
            haulFromMarketLabel.TextAlign = ContentAlignment.MiddleRight;
            toolTip.SetToolTip(haulFromMarketLabel, "The isk/m3 rate of hauling from market to manufacturing site");
            filterPanel.AutoSize = true;
            filterPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            filterPanel.ColumnCount = 8;
            filterPanel.ColumnStyles.Add(new ColumnStyle());
            filterPanel.ColumnStyles.Add(new ColumnStyle());
            filterPanel.ColumnStyles.Add(new ColumnStyle());
            filterPanel.ColumnStyles.Add(new ColumnStyle());
            filterPanel.ColumnStyles.Add(new ColumnStyle());
            filterPanel.ColumnStyles.Add(new ColumnStyle());
            filterPanel.ColumnStyles.Add(new ColumnStyle());
            filterPanel.ColumnStyles.Add(new ColumnStyle());
            filterPanel.Controls.Add(structuresCheck, 3, 5);
            filterPanel.Controls.Add(implantsCheck, 4, 2);
            filterPanel.Controls.Add(boosterCheck, 4, 1);
            filterPanel.Controls.Add(deployableCheck, 4, 4);
            filterPanel.Controls.Add(componentCheck, 4, 3);
            filterPanel.Controls.Add(chargesCheck, 3, 2);
            filterPanel.Controls.Add(reactionsCheck, 4, 0);
            filterPanel.Controls.Add(shipsCheck, 3, 0);
            filterPanel.Controls.Add(modulesCheck, 3, 1);
            filterPanel.Controls.Add(rigsCheck, 3, 4);
            filterPanel.Controls.Add(dronesCheck, 3, 3);
            filterPanel.Controls.Add(tech1Check, 6, 0);
            filterPanel.Controls.Add(tech2Check, 6, 1);
            filterPanel.Controls.Add(tech3Check, 6, 2);
            filterPanel.Controls.Add(storylineCheck, 6, 4);
            filterPanel.Controls.Add(factionCheck, 6, 3);
            filterPanel.Controls.Add(miscCheck, 6, 5);
            filterPanel.Controls.Add(smallCheck, 7, 0);
            filterPanel.Controls.Add(mediumCheck, 7, 1);
            filterPanel.Controls.Add(largeCheck, 7, 2);
            filterPanel.Controls.Add(xlargeCheck, 7, 3);
            filterPanel.Controls.Add(unisizeCheck, 7, 4);
            filterPanel.Controls.Add(otherCheck, 4, 5);
            filterPanel.Controls.Add(tableLayoutPanel2, 0, 0);
            filterPanel.Dock = DockStyle.Fill;
            filterPanel.Location = new Point(5, 0);
            filterPanel.Margin = new Padding(0, 0, 0, 2);
            filterPanel.Name = "filterPanel";
            filterPanel.RowCount = 7;
            topLayoutPanel.SetRowSpan(filterPanel, 5);
            filterPanel.RowStyles.Add(new RowStyle());
            filterPanel.RowStyles.Add(new RowStyle());
            filterPanel.RowStyles.Add(new RowStyle());
            filterPanel.RowStyles.Add(new RowStyle());
            filterPanel.RowStyles.Add(new RowStyle());
            filterPanel.RowStyles.Add(new RowStyle());
            filterPanel.RowStyles.Add(new RowStyle());
            filterPanel.Size = new Size(452, 128);
            filterPanel.TabIndex = 81;
            structuresCheck.AutoSize = true;
            structuresCheck.CheckAlign = ContentAlignment.MiddleRight;
            structuresCheck.Dock = DockStyle.Fill;
            structuresCheck.FlatStyle = FlatStyle.Flat;
            structuresCheck.Location = new Point(169, 95);
            structuresCheck.Margin = new Padding(4, 0, 0, 0);
            structuresCheck.Name = "structuresCheck";
            structuresCheck.Size = new Size(76, 19);
            structuresCheck.TabIndex = 94;
            structuresCheck.Text = "Structures";
            structuresCheck.TextAlign = ContentAlignment.MiddleRight;
            toolTip.SetToolTip(structuresCheck, "Structures and Starbases");
            structuresCheck.UseVisualStyleBackColor = true;
            implantsCheck.AutoSize = true;
            implantsCheck.CheckAlign = ContentAlignment.MiddleRight;
            implantsCheck.Dock = DockStyle.Fill;
            implantsCheck.FlatStyle = FlatStyle.Flat;
            implantsCheck.Location = new Point(247, 38);
            implantsCheck.Margin = new Padding(2, 0, 0, 0);
            implantsCheck.Name = "implantsCheck";
            implantsCheck.Size = new Size(92, 19);
            implantsCheck.TabIndex = 93;
            implantsCheck.Text = "Implants";
            implantsCheck.TextAlign = ContentAlignment.MiddleRight;
            implantsCheck.UseVisualStyleBackColor = true;
            boosterCheck.AutoSize = true;
            boosterCheck.CheckAlign = ContentAlignment.MiddleRight;
            boosterCheck.Dock = DockStyle.Fill;
            boosterCheck.FlatStyle = FlatStyle.Flat;
            boosterCheck.Location = new Point(249, 19);
            boosterCheck.Margin = new Padding(4, 0, 0, 0);
            boosterCheck.Name = "boosterCheck";
            boosterCheck.Size = new Size(90, 19);
            boosterCheck.TabIndex = 84;
            boosterCheck.Text = "Booster";
            boosterCheck.TextAlign = ContentAlignment.MiddleRight;
            boosterCheck.UseVisualStyleBackColor = true;
            deployableCheck.AutoSize = true;
            deployableCheck.CheckAlign = ContentAlignment.MiddleRight;
            deployableCheck.Dock = DockStyle.Fill;
            deployableCheck.FlatStyle = FlatStyle.Flat;
            deployableCheck.Location = new Point(249, 76);
            deployableCheck.Margin = new Padding(4, 0, 0, 0);
            deployableCheck.Name = "deployableCheck";
            deployableCheck.Size = new Size(90, 19);
            deployableCheck.TabIndex = 83;
            deployableCheck.Text = "Deployables";
            deployableCheck.TextAlign = ContentAlignment.MiddleRight;
            toolTip.SetToolTip(deployableCheck, "Deployables, Containers, MTUs, etc");
            deployableCheck.UseVisualStyleBackColor = true;
            componentCheck.AutoSize = true;
            componentCheck.CheckAlign = ContentAlignment.MiddleRight;
            componentCheck.Dock = DockStyle.Fill;
            componentCheck.FlatStyle = FlatStyle.Flat;
            componentCheck.Location = new Point(247, 57);
            componentCheck.Margin = new Padding(2, 0, 0, 0);
            componentCheck.Name = "componentCheck";
            componentCheck.Size = new Size(92, 19);
            componentCheck.TabIndex = 82;
            componentCheck.Text = "Components";
            componentCheck.TextAlign = ContentAlignment.MiddleRight;
            componentCheck.UseVisualStyleBackColor = true;
            chargesCheck.AutoSize = true;
            chargesCheck.CheckAlign = ContentAlignment.MiddleRight;
            chargesCheck.Dock = DockStyle.Fill;
            chargesCheck.FlatStyle = FlatStyle.Flat;
            chargesCheck.Location = new Point(169, 38);
            chargesCheck.Margin = new Padding(4, 0, 0, 0);
            chargesCheck.Name = "chargesCheck";
            chargesCheck.Size = new Size(76, 19);
            chargesCheck.TabIndex = 81;
            chargesCheck.Text = "Charges";
            chargesCheck.TextAlign = ContentAlignment.MiddleRight;
            chargesCheck.UseVisualStyleBackColor = true;
            reactionsCheck.AutoSize = true;
            reactionsCheck.CheckAlign = ContentAlignment.MiddleRight;
            reactionsCheck.Dock = DockStyle.Fill;
            reactionsCheck.FlatStyle = FlatStyle.Flat;
            reactionsCheck.Location = new Point(249, 0);
            reactionsCheck.Margin = new Padding(4, 0, 0, 0);
            reactionsCheck.Name = "reactionsCheck";
            reactionsCheck.Size = new Size(90, 19);
            reactionsCheck.TabIndex = 64;
            reactionsCheck.Text = "Reactions";
            reactionsCheck.TextAlign = ContentAlignment.MiddleRight;
            toolTip.SetToolTip(reactionsCheck, "Reactions can only be done in \r\n0.4 security systems or lower");
            reactionsCheck.UseVisualStyleBackColor = true;
            shipsCheck.AutoSize = true;
            shipsCheck.CheckAlign = ContentAlignment.MiddleRight;
            shipsCheck.Dock = DockStyle.Fill;
            shipsCheck.FlatStyle = FlatStyle.Flat;
            shipsCheck.Location = new Point(169, 0);
            shipsCheck.Margin = new Padding(4, 0, 0, 0);
            shipsCheck.Name = "shipsCheck";
            shipsCheck.Size = new Size(76, 19);
            shipsCheck.TabIndex = 65;
            shipsCheck.Text = "Ships";
            shipsCheck.TextAlign = ContentAlignment.MiddleRight;
            shipsCheck.UseVisualStyleBackColor = true;
            modulesCheck.AutoSize = true;
            modulesCheck.CheckAlign = ContentAlignment.MiddleRight;
            modulesCheck.Dock = DockStyle.Fill;
            modulesCheck.FlatStyle = FlatStyle.Flat;
            modulesCheck.Location = new Point(169, 19);
            modulesCheck.Margin = new Padding(4, 0, 0, 0);
            modulesCheck.Name = "modulesCheck";
            modulesCheck.Size = new Size(76, 19);
            modulesCheck.TabIndex = 70;
            modulesCheck.Text = "Modules";
            modulesCheck.TextAlign = ContentAlignment.MiddleRight;
            modulesCheck.UseVisualStyleBackColor = true;
            rigsCheck.AutoSize = true;
            rigsCheck.CheckAlign = ContentAlignment.MiddleRight;
            rigsCheck.Dock = DockStyle.Fill;
            rigsCheck.FlatStyle = FlatStyle.Flat;
            rigsCheck.Location = new Point(169, 76);
            rigsCheck.Margin = new Padding(4, 0, 0, 0);
            rigsCheck.Name = "rigsCheck";
            rigsCheck.Size = new Size(76, 19);
            rigsCheck.TabIndex = 68;
            rigsCheck.Text = "Rigs";
            rigsCheck.TextAlign = ContentAlignment.MiddleRight;
            rigsCheck.UseVisualStyleBackColor = true;
            dronesCheck.AutoSize = true;
            dronesCheck.CheckAlign = ContentAlignment.MiddleRight;
            dronesCheck.Dock = DockStyle.Fill;
            dronesCheck.FlatStyle = FlatStyle.Flat;
            dronesCheck.Location = new Point(169, 57);
            dronesCheck.Margin = new Padding(4, 0, 0, 0);
            dronesCheck.Name = "dronesCheck";
            dronesCheck.Size = new Size(76, 19);
            dronesCheck.TabIndex = 69;
            dronesCheck.Text = "Drones";
            dronesCheck.TextAlign = ContentAlignment.MiddleRight;
            toolTip.SetToolTip(dronesCheck, "Drones and Fighters");
            dronesCheck.UseVisualStyleBackColor = true;
            tech1Check.AutoSize = true;
            tech1Check.CheckAlign = ContentAlignment.MiddleRight;
            tech1Check.Dock = DockStyle.Fill;
            tech1Check.FlatStyle = FlatStyle.Flat;
            tech1Check.Location = new Point(343, 0);
            tech1Check.Margin = new Padding(4, 0, 0, 0);
            tech1Check.Name = "tech1Check";
            tech1Check.Size = new Size(69, 19);
            tech1Check.TabIndex = 75;
            tech1Check.Text = "Tech I";
            tech1Check.TextAlign = ContentAlignment.MiddleRight;
            tech1Check.UseVisualStyleBackColor = true;
            tech2Check.AutoSize = true;
            tech2Check.CheckAlign = ContentAlignment.MiddleRight;
            tech2Check.Dock = DockStyle.Fill;
            tech2Check.FlatStyle = FlatStyle.Flat;
            tech2Check.Location = new Point(343, 19);
            tech2Check.Margin = new Padding(4, 0, 0, 0);
            tech2Check.Name = "tech2Check";
            tech2Check.Size = new Size(69, 19);
            tech2Check.TabIndex = 76;
            tech2Check.Text = "Tech II";
            tech2Check.TextAlign = ContentAlignment.MiddleRight;
            tech2Check.UseVisualStyleBackColor = true;
            tech3Check.AutoSize = true;
            tech3Check.CheckAlign = ContentAlignment.MiddleRight;
            tech3Check.Dock = DockStyle.Fill;
            tech3Check.FlatStyle = FlatStyle.Flat;
            tech3Check.Location = new Point(343, 38);
            tech3Check.Margin = new Padding(4, 0, 0, 0);
            tech3Check.Name = "tech3Check";
            tech3Check.Size = new Size(69, 19);
            tech3Check.TabIndex = 77;
            tech3Check.Text = "Tech III";
            tech3Check.TextAlign = ContentAlignment.MiddleRight;
            tech3Check.UseVisualStyleBackColor = true;
            storylineCheck.AutoSize = true;
            storylineCheck.CheckAlign = ContentAlignment.MiddleRight;
            storylineCheck.Dock = DockStyle.Fill;
            storylineCheck.FlatStyle = FlatStyle.Flat;
            storylineCheck.Location = new Point(343, 76);
            storylineCheck.Margin = new Padding(4, 0, 0, 0);
            storylineCheck.Name = "storylineCheck";
            storylineCheck.Size = new Size(69, 19);
            storylineCheck.TabIndex = 78;
            storylineCheck.Text = "Storyline";
            storylineCheck.TextAlign = ContentAlignment.MiddleRight;
            storylineCheck.UseVisualStyleBackColor = true;
            factionCheck.AutoSize = true;
            factionCheck.CheckAlign = ContentAlignment.MiddleRight;
            factionCheck.Dock = DockStyle.Fill;
            factionCheck.FlatStyle = FlatStyle.Flat;
            factionCheck.Location = new Point(343, 57);
            factionCheck.Margin = new Padding(4, 0, 0, 0);
            factionCheck.Name = "factionCheck";
            factionCheck.Size = new Size(69, 19);
            factionCheck.TabIndex = 79;
            factionCheck.Text = "Faction";
            factionCheck.TextAlign = ContentAlignment.MiddleRight;
            factionCheck.UseVisualStyleBackColor = true;
            miscCheck.AutoSize = true;
            miscCheck.CheckAlign = ContentAlignment.MiddleRight;
            miscCheck.Dock = DockStyle.Fill;
            miscCheck.FlatStyle = FlatStyle.Flat;
            miscCheck.Location = new Point(343, 95);
            miscCheck.Margin = new Padding(4, 0, 0, 0);
            miscCheck.Name = "miscCheck";
            miscCheck.Size = new Size(69, 19);
            miscCheck.TabIndex = 80;
            miscCheck.Text = "Misc";
            miscCheck.TextAlign = ContentAlignment.MiddleRight;
            miscCheck.UseVisualStyleBackColor = true;
            smallCheck.AutoSize = true;
            smallCheck.CheckAlign = ContentAlignment.MiddleRight;
            smallCheck.Dock = DockStyle.Fill;
            smallCheck.FlatStyle = FlatStyle.Flat;
            smallCheck.Location = new Point(416, 0);
            smallCheck.Margin = new Padding(4, 0, 0, 0);
            smallCheck.Name = "smallCheck";
            smallCheck.Size = new Size(36, 19);
            smallCheck.TabIndex = 71;
            smallCheck.Text = "S";
            smallCheck.TextAlign = ContentAlignment.MiddleRight;
            toolTip.SetToolTip(smallCheck, "Small");
            smallCheck.UseVisualStyleBackColor = true;
            mediumCheck.AutoSize = true;
            mediumCheck.CheckAlign = ContentAlignment.MiddleRight;
            mediumCheck.Dock = DockStyle.Fill;
            mediumCheck.FlatStyle = FlatStyle.Flat;
            mediumCheck.Location = new Point(416, 19);
            mediumCheck.Margin = new Padding(4, 0, 0, 0);
            mediumCheck.Name = "mediumCheck";
            mediumCheck.Size = new Size(36, 19);
            mediumCheck.TabIndex = 72;
            mediumCheck.Text = "M";
            mediumCheck.TextAlign = ContentAlignment.MiddleRight;
            toolTip.SetToolTip(mediumCheck, "Medium");
            mediumCheck.UseVisualStyleBackColor = true;
            largeCheck.AutoSize = true;
            largeCheck.CheckAlign = ContentAlignment.MiddleRight;
            largeCheck.Dock = DockStyle.Fill;
            largeCheck.FlatStyle = FlatStyle.Flat;
            largeCheck.Location = new Point(416, 38);
            largeCheck.Margin = new Padding(4, 0, 0, 0);
            largeCheck.Name = "largeCheck";
            largeCheck.Size = new Size(36, 19);
            largeCheck.TabIndex = 73;
            largeCheck.Text = "L";
            largeCheck.TextAlign = ContentAlignment.MiddleRight;
            toolTip.SetToolTip(largeCheck, "Large");
            largeCheck.UseVisualStyleBackColor = true;
            xlargeCheck.AutoSize = true;
            xlargeCheck.CheckAlign = ContentAlignment.MiddleRight;
            xlargeCheck.Dock = DockStyle.Fill;
            xlargeCheck.FlatStyle = FlatStyle.Flat;
            xlargeCheck.Location = new Point(416, 57);
            xlargeCheck.Margin = new Padding(4, 0, 0, 0);
            xlargeCheck.Name = "xlargeCheck";
            xlargeCheck.Size = new Size(36, 19);
            xlargeCheck.TabIndex = 74;
            xlargeCheck.Text = "XL";
            xlargeCheck.TextAlign = ContentAlignment.MiddleRight;
            toolTip.SetToolTip(xlargeCheck, "Extra Large");
            xlargeCheck.UseVisualStyleBackColor = true;
            unisizeCheck.AutoSize = true;
            unisizeCheck.CheckAlign = ContentAlignment.MiddleRight;
            unisizeCheck.Dock = DockStyle.Fill;
            unisizeCheck.FlatStyle = FlatStyle.Flat;
            unisizeCheck.Location = new Point(416, 76);
            unisizeCheck.Margin = new Padding(4, 0, 0, 0);
            unisizeCheck.Name = "unisizeCheck";
            unisizeCheck.Size = new Size(36, 19);
            unisizeCheck.TabIndex = 91;
            unisizeCheck.Text = "U";
            unisizeCheck.TextAlign = ContentAlignment.MiddleRight;
            toolTip.SetToolTip(unisizeCheck, "Unisize");
            unisizeCheck.UseVisualStyleBackColor = true;
            otherCheck.AutoSize = true;
            otherCheck.CheckAlign = ContentAlignment.MiddleRight;
            otherCheck.Dock = DockStyle.Fill;
            otherCheck.FlatStyle = FlatStyle.Flat;
            otherCheck.Location = new Point(249, 95);
            otherCheck.Margin = new Padding(4, 0, 0, 0);
            otherCheck.Name = "otherCheck";
            otherCheck.Size = new Size(90, 19);
            otherCheck.TabIndex = 67;
            otherCheck.Text = "Other";
            otherCheck.TextAlign = ContentAlignment.MiddleRight;
            otherCheck.UseVisualStyleBackColor = true;
            tableLayoutPanel2.AutoSize = true;
            tableLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel2.ColumnCount = 2;
            filterPanel.SetColumnSpan(tableLayoutPanel2, 2);
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel2.Controls.Add(ownedLabel, 0, 0);
            tableLayoutPanel2.Controls.Add(ownedOptionsCombo, 0, 1);
            tableLayoutPanel2.Controls.Add(allCheckButton, 1, 4);
            tableLayoutPanel2.Controls.Add(bpcCheck, 1, 3);
            tableLayoutPanel2.Controls.Add(originalsCheck, 1, 2);
            tableLayoutPanel2.Controls.Add(includeFavoritesCheck, 0, 5);
            tableLayoutPanel2.Controls.Add(lpStoreCheck, 0, 3);
            tableLayoutPanel2.Controls.Add(includeUnownedCheck, 0, 2);
            tableLayoutPanel2.Location = new Point(0, 0);
        }
    }
}
