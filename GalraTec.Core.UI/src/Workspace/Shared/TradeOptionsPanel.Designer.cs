using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using GalraTec.Controls;

namespace GalraTec.Core.UI.Workspace.Shared
{
    partial class TradeOptionsPanel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        #region Component Designer generated code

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabHost = new TabControlPlus();
            this.sellPage = new System.Windows.Forms.TabPage();
            this.sellOrdersList = new TradeOptionsList();
            this.buyPage = new System.Windows.Forms.TabPage();
            this.buyOrdersList = new TradeOptionsList();
            this.starterCheckBox = new System.Windows.Forms.CheckBox();
            this.schoolsCheckBox = new System.Windows.Forms.CheckBox();
            this.optionsPanel = new System.Windows.Forms.TableLayoutPanel();
            this.historyRangeCombo = new System.Windows.Forms.ComboBox();
            this.historyRangeLabel = new System.Windows.Forms.Label();
            this.tabHostMarginPanel = new System.Windows.Forms.Panel();
            this.tabHost.SuspendLayout();
            this.sellPage.SuspendLayout();
            this.buyPage.SuspendLayout();
            this.optionsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabHost
            // 
            this.tabHost.ActiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(122)))), ((int)(((byte)(204)))));
            this.tabHost.BackTabColor = System.Drawing.Color.Empty;
            this.tabHost.BorderColor = System.Drawing.Color.Empty;
            this.tabHost.ClosingButtonColor = System.Drawing.Color.WhiteSmoke;
            this.tabHost.ClosingMessage = null;
            this.tabHost.Controls.Add(this.sellPage);
            this.tabHost.Controls.Add(this.buyPage);
            this.tabHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabHost.HeaderColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(48)))));
            this.tabHost.HorizontalLineColor = System.Drawing.SystemColors.ActiveBorder;
            this.tabHost.HotColor = System.Drawing.Color.Empty;
            this.tabHost.Location = new System.Drawing.Point(0, 2);
            this.tabHost.Margin = new System.Windows.Forms.Padding(0);
            this.tabHost.Name = "tabHost";
            this.tabHost.SelectedIndex = 0;
            this.tabHost.SelectedTextColor = System.Drawing.Color.White;
            this.tabHost.ShowClosingButton = false;
            this.tabHost.ShowClosingMessage = false;
            this.tabHost.Size = new System.Drawing.Size(986, 148);
            this.tabHost.TabIndex = 9;
            this.tabHost.TextColor = System.Drawing.Color.White;
            // 
            // sellPage
            // 
            this.sellPage.Controls.Add(this.sellOrdersList);
            this.sellPage.Location = new System.Drawing.Point(4, 25);
            this.sellPage.Margin = new System.Windows.Forms.Padding(0);
            this.sellPage.Name = "sellPage";
            this.sellPage.Size = new System.Drawing.Size(978, 119);
            this.sellPage.TabIndex = 0;
            this.sellPage.Text = "Sell Orderss";
            // 
            // sellOrdersList
            // 
            this.sellOrdersList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.sellOrdersList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sellOrdersList.EmptyListMessage = "select an item to view trade options";
            this.sellOrdersList.IsBuyOrders = false;
            this.sellOrdersList.Location = new System.Drawing.Point(0, 0);
            this.sellOrdersList.Name = "sellOrdersList";
            this.sellOrdersList.Size = new System.Drawing.Size(978, 119);
            this.sellOrdersList.SortByPrice = false;
            this.sellOrdersList.TabIndex = 0;
            // 
            // buyPage
            // 
            this.buyPage.Controls.Add(this.buyOrdersList);
            this.buyPage.Location = new System.Drawing.Point(4, 25);
            this.buyPage.Margin = new System.Windows.Forms.Padding(0);
            this.buyPage.Name = "buyPage";
            this.buyPage.Size = new System.Drawing.Size(978, 119);
            this.buyPage.TabIndex = 1;
            this.buyPage.Text = "Buy Orders";
            // 
            // buyOrdersList
            // 
            this.buyOrdersList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.buyOrdersList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buyOrdersList.EmptyListMessage = "select an item to view trade options";
            this.buyOrdersList.IsBuyOrders = true;
            this.buyOrdersList.Location = new System.Drawing.Point(0, 0);
            this.buyOrdersList.Name = "buyOrdersList";
            this.buyOrdersList.Size = new System.Drawing.Size(978, 119);
            this.buyOrdersList.SortByPrice = false;
            this.buyOrdersList.TabIndex = 0;
            // 
            // starterCheckBox
            // 
            this.starterCheckBox.AutoSize = true;
            this.starterCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.starterCheckBox.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.starterCheckBox.Location = new System.Drawing.Point(1, 1);
            this.starterCheckBox.Margin = new System.Windows.Forms.Padding(1);
            this.starterCheckBox.Name = "starterCheckBox";
            this.starterCheckBox.Size = new System.Drawing.Size(60, 18);
            this.starterCheckBox.TabIndex = 52;
            this.starterCheckBox.TabStop = false;
            this.starterCheckBox.Text = "Starter";
            this.starterCheckBox.UseVisualStyleBackColor = true;
            this.starterCheckBox.Visible = false;
            // 
            // schoolsCheckBox
            // 
            this.schoolsCheckBox.AutoSize = true;
            this.schoolsCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.schoolsCheckBox.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.schoolsCheckBox.Location = new System.Drawing.Point(63, 1);
            this.schoolsCheckBox.Margin = new System.Windows.Forms.Padding(1);
            this.schoolsCheckBox.Name = "schoolsCheckBox";
            this.schoolsCheckBox.Size = new System.Drawing.Size(66, 18);
            this.schoolsCheckBox.TabIndex = 51;
            this.schoolsCheckBox.TabStop = false;
            this.schoolsCheckBox.Text = "Schools";
            this.schoolsCheckBox.UseVisualStyleBackColor = true;
            this.schoolsCheckBox.Visible = false;
            // 
            // optionsPanel
            // 
            this.optionsPanel.AutoSize = true;
            this.optionsPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.optionsPanel.BackColor = System.Drawing.Color.Transparent;
            this.optionsPanel.ColumnCount = 4;
            this.optionsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.optionsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.optionsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.optionsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.optionsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.optionsPanel.Controls.Add(this.historyRangeCombo, 3, 0);
            this.optionsPanel.Controls.Add(this.historyRangeLabel, 2, 0);
            this.optionsPanel.Controls.Add(this.schoolsCheckBox, 1, 0);
            this.optionsPanel.Controls.Add(this.starterCheckBox, 0, 0);
            this.optionsPanel.Location = new System.Drawing.Point(690, 0);
            this.optionsPanel.Margin = new System.Windows.Forms.Padding(0);
            this.optionsPanel.Name = "optionsPanel";
            this.optionsPanel.RowCount = 1;
            this.optionsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.optionsPanel.Size = new System.Drawing.Size(288, 20);
            this.optionsPanel.TabIndex = 1;
            this.optionsPanel.Resize += new System.EventHandler(this.OptionsLayoutPanel_Resize);
            // 
            // historyRangeCombo
            // 
            this.historyRangeCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.historyRangeCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.historyRangeCombo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.historyRangeCombo.DropDownWidth = 90;
            this.historyRangeCombo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.historyRangeCombo.Font = new System.Drawing.Font("Segoe UI", 7F);
            this.historyRangeCombo.FormattingEnabled = true;
            this.historyRangeCombo.Items.AddRange(new object[] {
            "30d",
            "90d",
            "180s",
            "360d"});
            this.historyRangeCombo.Location = new System.Drawing.Point(193, 0);
            this.historyRangeCombo.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.historyRangeCombo.MaximumSize = new System.Drawing.Size(90, 0);
            this.historyRangeCombo.Name = "historyRangeCombo";
            this.historyRangeCombo.Size = new System.Drawing.Size(90, 20);
            this.historyRangeCombo.TabIndex = 57;
            // 
            // historyRangeLabel
            // 
            this.historyRangeLabel.AutoSize = true;
            this.historyRangeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.historyRangeLabel.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.historyRangeLabel.Location = new System.Drawing.Point(140, 1);
            this.historyRangeLabel.Margin = new System.Windows.Forms.Padding(10, 1, 1, 0);
            this.historyRangeLabel.Name = "historyRangeLabel";
            this.historyRangeLabel.Size = new System.Drawing.Size(52, 19);
            this.historyRangeLabel.TabIndex = 56;
            this.historyRangeLabel.Text = "Statistics";
            this.historyRangeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabHostMarginPanel
            // 
            this.tabHostMarginPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabHostMarginPanel.Location = new System.Drawing.Point(0, 0);
            this.tabHostMarginPanel.Margin = new System.Windows.Forms.Padding(0);
            this.tabHostMarginPanel.Name = "tabHostMarginPanel";
            this.tabHostMarginPanel.Size = new System.Drawing.Size(986, 2);
            this.tabHostMarginPanel.TabIndex = 1;
            // 
            // TradeOptionsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.optionsPanel);
            this.Controls.Add(this.tabHost);
            this.Controls.Add(this.tabHostMarginPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "TradeOptionsPanel";
            this.Size = new System.Drawing.Size(986, 150);
            this.Load += new System.EventHandler(this.TradeOptionsPanel_Load);
            this.Resize += new System.EventHandler(this.OptionsLayoutPanel_Resize);
            this.tabHost.ResumeLayout(false);
            this.sellPage.ResumeLayout(false);
            this.buyPage.ResumeLayout(false);
            this.optionsPanel.ResumeLayout(false);
            this.optionsPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        static List<OptionItem> S_StatisticsRangeOptions { get; } = new List<OptionItem>
        {
            new OptionItem() { Key = 0, Name = "none" },
            new OptionItem() { Key = 30, Name = "30 days" },
            new OptionItem() { Key = 90, Name = "90 days" },
            new OptionItem() { Key = 180, Name = "180 days" },
            new OptionItem() { Key = 360, Name = "360 days" }
        };
        #endregion

        private TabControlPlus tabHost;
        private System.Windows.Forms.TabPage sellPage;
        private System.Windows.Forms.TabPage buyPage;
        private TradeOptionsList sellOrdersList;
        private TradeOptionsList buyOrdersList;
        private System.Windows.Forms.TableLayoutPanel optionsPanel;
        private System.Windows.Forms.CheckBox schoolsCheckBox;
        private System.Windows.Forms.CheckBox starterCheckBox;
        private System.Windows.Forms.Label historyRangeLabel;
        private System.Windows.Forms.ComboBox historyRangeCombo;
        private Panel tabHostMarginPanel;
    }
}
