namespace GalraTec.Core.UI.Workspace.Character.UserControls {
    partial class CorpBasicUC {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            corporationLabel = new Label();
            corporationValue = new Label();
            tickerLabel = new Label();
            tickerValue = new Label();
            allianceLabel = new Label();
            allianceValue = new Label();
            factionLabel = new Label();
            factionValue = new Label();
            foundedLabel = new Label();
            foundedValue = new Label();
            ceoLabel = new Label();
            ceoValue = new Label();
            creatorLabel = new Label();
            creatorValue = new Label();
            membersLabel = new Label();
            membersValue = new Label();
            sharesLabel = new Label();
            sharesValue = new Label();
            taxRateLabel = new Label();
            taxRateValue = new Label();
            homeLabel = new Label();
            homeValue = new Label();
            warEligableLabel = new Label();
            warEligableValue = new Label();
            homePageLabel = new Label();
            homePageValue = new Label();
            corpLogo = new PictureBox();
            layoutPanel = new TableLayoutPanel();
            layoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)corpLogo).BeginInit();
            SuspendLayout();
            // 
            // corporationLabel
            // 
            corporationLabel.AutoSize = true;
            corporationLabel.Dock = DockStyle.Fill;
            corporationLabel.Location = new Point(3, 10);
            corporationLabel.Name = "corporationLabel";
            corporationLabel.Size = new Size(139, 15);
            corporationLabel.TabIndex = 0;
            corporationLabel.Text = "Corporation";
            corporationLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // corporationValue
            // 
            corporationValue.AutoSize = true;
            corporationValue.Dock = DockStyle.Fill;
            corporationValue.Location = new Point(148, 10);
            corporationValue.Name = "corporationValue";
            corporationValue.Size = new Size(49, 15);
            corporationValue.TabIndex = 1;
            corporationValue.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tickerLabel
            // 
            tickerLabel.AutoSize = true;
            tickerLabel.Dock = DockStyle.Fill;
            tickerLabel.Location = new Point(3, 25);
            tickerLabel.Name = "tickerLabel";
            tickerLabel.Size = new Size(139, 15);
            tickerLabel.TabIndex = 2;
            tickerLabel.Text = "Ticker";
            tickerLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // tickerValue
            // 
            tickerValue.AutoSize = true;
            tickerValue.Dock = DockStyle.Fill;
            tickerValue.Location = new Point(148, 25);
            tickerValue.Name = "tickerValue";
            tickerValue.Size = new Size(49, 15);
            tickerValue.TabIndex = 3;
            tickerValue.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // allianceLabel
            // 
            allianceLabel.AutoSize = true;
            allianceLabel.Dock = DockStyle.Fill;
            allianceLabel.Location = new Point(3, 40);
            allianceLabel.Name = "allianceLabel";
            allianceLabel.Size = new Size(139, 15);
            allianceLabel.TabIndex = 4;
            allianceLabel.Text = "Alliance";
            allianceLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // allianceValue
            // 
            allianceValue.AutoSize = true;
            allianceValue.Dock = DockStyle.Fill;
            allianceValue.Location = new Point(148, 40);
            allianceValue.Name = "allianceValue";
            allianceValue.Size = new Size(49, 15);
            allianceValue.TabIndex = 5;
            allianceValue.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // factionLabel
            // 
            factionLabel.AutoSize = true;
            factionLabel.Dock = DockStyle.Fill;
            factionLabel.Location = new Point(3, 55);
            factionLabel.Name = "factionLabel";
            factionLabel.Size = new Size(139, 15);
            factionLabel.TabIndex = 6;
            factionLabel.Text = "Faction";
            factionLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // factionValue
            // 
            factionValue.AutoSize = true;
            factionValue.Dock = DockStyle.Fill;
            factionValue.Location = new Point(148, 55);
            factionValue.Name = "factionValue";
            factionValue.Size = new Size(49, 15);
            factionValue.TabIndex = 7;
            factionValue.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // foundedLabel
            // 
            foundedLabel.AutoSize = true;
            foundedLabel.Dock = DockStyle.Fill;
            foundedLabel.Location = new Point(3, 70);
            foundedLabel.Name = "foundedLabel";
            foundedLabel.Size = new Size(139, 15);
            foundedLabel.TabIndex = 8;
            foundedLabel.Text = "Founded";
            foundedLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // foundedValue
            // 
            foundedValue.AutoSize = true;
            foundedValue.Dock = DockStyle.Fill;
            foundedValue.Location = new Point(148, 70);
            foundedValue.Name = "foundedValue";
            foundedValue.Size = new Size(49, 15);
            foundedValue.TabIndex = 9;
            foundedValue.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // ceoLabel
            // 
            ceoLabel.AutoSize = true;
            ceoLabel.Dock = DockStyle.Fill;
            ceoLabel.Location = new Point(3, 85);
            ceoLabel.Name = "ceoLabel";
            ceoLabel.Size = new Size(139, 15);
            ceoLabel.TabIndex = 10;
            ceoLabel.Text = "CEO";
            ceoLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // ceoValue
            // 
            ceoValue.AutoSize = true;
            ceoValue.Dock = DockStyle.Fill;
            ceoValue.Location = new Point(148, 85);
            ceoValue.Name = "ceoValue";
            ceoValue.Size = new Size(49, 15);
            ceoValue.TabIndex = 11;
            ceoValue.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // creatorLabel
            // 
            creatorLabel.AutoSize = true;
            creatorLabel.Dock = DockStyle.Fill;
            creatorLabel.Location = new Point(3, 100);
            creatorLabel.Name = "creatorLabel";
            creatorLabel.Size = new Size(139, 15);
            creatorLabel.TabIndex = 12;
            creatorLabel.Text = "Creator";
            creatorLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // creatorValue
            // 
            creatorValue.AutoSize = true;
            creatorValue.Dock = DockStyle.Fill;
            creatorValue.Location = new Point(148, 100);
            creatorValue.Name = "creatorValue";
            creatorValue.Size = new Size(49, 15);
            creatorValue.TabIndex = 13;
            creatorValue.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // membersLabel
            // 
            membersLabel.AutoSize = true;
            membersLabel.Dock = DockStyle.Fill;
            membersLabel.Location = new Point(3, 115);
            membersLabel.Name = "membersLabel";
            membersLabel.Size = new Size(139, 15);
            membersLabel.TabIndex = 14;
            membersLabel.Text = "Members";
            membersLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // membersValue
            // 
            membersValue.AutoSize = true;
            membersValue.Dock = DockStyle.Fill;
            membersValue.Location = new Point(148, 115);
            membersValue.Name = "membersValue";
            membersValue.Size = new Size(49, 15);
            membersValue.TabIndex = 15;
            membersValue.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // sharesLabel
            // 
            sharesLabel.AutoSize = true;
            sharesLabel.Dock = DockStyle.Fill;
            sharesLabel.Location = new Point(3, 130);
            sharesLabel.Name = "sharesLabel";
            sharesLabel.Size = new Size(139, 15);
            sharesLabel.TabIndex = 16;
            sharesLabel.Text = "Shares";
            sharesLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // sharesValue
            // 
            sharesValue.AutoSize = true;
            sharesValue.Dock = DockStyle.Fill;
            sharesValue.Location = new Point(148, 130);
            sharesValue.Name = "sharesValue";
            sharesValue.Size = new Size(49, 15);
            sharesValue.TabIndex = 17;
            sharesValue.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // taxRateLabel
            // 
            taxRateLabel.AutoSize = true;
            taxRateLabel.Dock = DockStyle.Fill;
            taxRateLabel.Location = new Point(3, 145);
            taxRateLabel.Name = "taxRateLabel";
            taxRateLabel.Size = new Size(139, 15);
            taxRateLabel.TabIndex = 18;
            taxRateLabel.Text = "Tax Rate";
            taxRateLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // taxRateValue
            // 
            taxRateValue.AutoSize = true;
            taxRateValue.Dock = DockStyle.Fill;
            taxRateValue.Location = new Point(148, 145);
            taxRateValue.Name = "taxRateValue";
            taxRateValue.Size = new Size(49, 15);
            taxRateValue.TabIndex = 19;
            taxRateValue.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // homeLabel
            // 
            homeLabel.AutoSize = true;
            homeLabel.Dock = DockStyle.Fill;
            homeLabel.Location = new Point(3, 160);
            homeLabel.Name = "homeLabel";
            homeLabel.Size = new Size(139, 15);
            homeLabel.TabIndex = 20;
            homeLabel.Text = "Home Station";
            homeLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // homeValue
            // 
            homeValue.AutoSize = true;
            homeValue.Dock = DockStyle.Fill;
            homeValue.Location = new Point(148, 160);
            homeValue.Name = "homeValue";
            homeValue.Size = new Size(49, 15);
            homeValue.TabIndex = 21;
            homeValue.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // warEligableLabel
            // 
            warEligableLabel.AutoSize = true;
            warEligableLabel.Dock = DockStyle.Fill;
            warEligableLabel.Location = new Point(3, 175);
            warEligableLabel.Name = "warEligableLabel";
            warEligableLabel.Size = new Size(139, 15);
            warEligableLabel.TabIndex = 22;
            warEligableLabel.Text = "War Eligible";
            warEligableLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // warEligableValue
            // 
            warEligableValue.AutoSize = true;
            warEligableValue.Dock = DockStyle.Fill;
            warEligableValue.Location = new Point(148, 175);
            warEligableValue.Name = "warEligableValue";
            warEligableValue.Size = new Size(49, 15);
            warEligableValue.TabIndex = 23;
            warEligableValue.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // homePageLabel
            // 
            homePageLabel.AutoSize = true;
            homePageLabel.Dock = DockStyle.Fill;
            homePageLabel.Location = new Point(3, 190);
            homePageLabel.Name = "homePageLabel";
            homePageLabel.Size = new Size(139, 15);
            homePageLabel.TabIndex = 24;
            homePageLabel.Text = "Home Page";
            homePageLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // homePageValue
            // 
            homePageValue.AutoSize = true;
            homePageValue.Dock = DockStyle.Fill;
            homePageValue.Location = new Point(148, 190);
            homePageValue.Name = "homePageValue";
            homePageValue.Size = new Size(49, 15);
            homePageValue.TabIndex = 25;
            homePageValue.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // corpLogo
            // 
            corpLogo.Location = new Point(3, 10);
            corpLogo.Name = "corpLogo";
            layoutPanel.SetRowSpan(corpLogo, 13);
            corpLogo.Size = new Size(128, 128);
            corpLogo.SizeMode = PictureBoxSizeMode.Zoom;
            corpLogo.TabIndex = 26;
            corpLogo.TabStop = false;
            // 
            // layoutPanel
            // 
            layoutPanel.AutoScroll = true;
            layoutPanel.AutoSize = true;
            layoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            layoutPanel.ColumnCount = 3;
            layoutPanel.ColumnStyles.Add(new ColumnStyle());
            layoutPanel.ColumnStyles.Add(new ColumnStyle());
            layoutPanel.ColumnStyles.Add(new ColumnStyle());
            layoutPanel.Controls.Add(corpLogo, 0, 1);
            layoutPanel.Controls.Add(corporationLabel, 1, 1);
            layoutPanel.Controls.Add(corporationValue, 2, 1);
            layoutPanel.Controls.Add(tickerLabel, 1, 2);
            layoutPanel.Controls.Add(tickerValue, 2, 2);
            layoutPanel.Controls.Add(allianceLabel, 1, 3);
            layoutPanel.Controls.Add(allianceValue, 2, 3);
            layoutPanel.Controls.Add(factionLabel, 1, 4);
            layoutPanel.Controls.Add(factionValue, 2, 4);
            layoutPanel.Controls.Add(foundedLabel, 1, 5);
            layoutPanel.Controls.Add(foundedValue, 2, 5);
            layoutPanel.Controls.Add(ceoLabel, 1, 6);
            layoutPanel.Controls.Add(ceoValue, 2, 6);
            layoutPanel.Controls.Add(creatorLabel, 1, 7);
            layoutPanel.Controls.Add(creatorValue, 2, 7);
            layoutPanel.Controls.Add(membersLabel, 1, 8);
            layoutPanel.Controls.Add(membersValue, 2, 8);
            layoutPanel.Controls.Add(sharesLabel, 1, 9);
            layoutPanel.Controls.Add(sharesValue, 2, 9);
            layoutPanel.Controls.Add(taxRateLabel, 1, 10);
            layoutPanel.Controls.Add(taxRateValue, 2, 10);
            layoutPanel.Controls.Add(homeLabel, 1, 11);
            layoutPanel.Controls.Add(homeValue, 2, 11);
            layoutPanel.Controls.Add(warEligableLabel, 1, 12);
            layoutPanel.Controls.Add(warEligableValue, 2, 12);
            layoutPanel.Controls.Add(homePageLabel, 1, 13);
            layoutPanel.Controls.Add(homePageValue, 2, 13);
            layoutPanel.Dock = DockStyle.Fill;
            layoutPanel.Location = new Point(0, 0);
            layoutPanel.Margin = new Padding(3, 10, 3, 3);
            layoutPanel.Name = "layoutPanel";
            layoutPanel.RowCount = 15;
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
            layoutPanel.RowStyles.Add(new RowStyle());
            layoutPanel.RowStyles.Add(new RowStyle());
            layoutPanel.RowStyles.Add(new RowStyle());
            layoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            layoutPanel.Size = new Size(500, 240);
            layoutPanel.TabIndex = 27;
            // 
            // CorpBasicUC
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoScroll = true;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Controls.Add(layoutPanel);
            MinimumSize = new Size(500, 240);
            Name = "CorpBasicUC";
            Size = new Size(500, 240);
            layoutPanel.ResumeLayout(false);
            layoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)corpLogo).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private TableLayoutPanel layoutPanel;
        private Label corporationLabel;
        private Label corporationValue;
        private Label tickerLabel;
        private Label tickerValue;
        private Label allianceLabel;
        private Label allianceValue;
        private Label factionLabel;
        private Label factionValue;
        private Label foundedLabel;
        private Label foundedValue;
        private Label ceoLabel;
        private Label ceoValue;
        private Label creatorLabel;
        private Label creatorValue;
        private Label membersLabel;
        private Label membersValue;
        private Label sharesLabel;
        private Label sharesValue;
        private Label taxRateLabel;
        private Label taxRateValue;
        private Label homeLabel;
        private Label homeValue;
        private Label warEligableLabel;
        private Label warEligableValue;
        private Label homePageLabel;
        private Label homePageValue;
        private PictureBox corpLogo;
    }
}
