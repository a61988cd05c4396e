namespace GalraTec.Core.UI.Workspace.Character.UserControls {
    partial class CharacterBasicUC {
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
            birthdayLabel = new Label();
            birthdayValue = new Label();
            genderLabel = new Label();
            genderValue = new Label();
            securityStatusLabel = new Label();
            securityStatusValue = new Label();
            raceLabel = new Label();
            raceValue = new Label();
            bloodlineLabel = new Label();
            bloodlineValue = new Label();
            layoutPanel = new TableLayoutPanel();
            layoutPanel.SuspendLayout();
            SuspendLayout();
            // 
            // birthdayLabel
            // 
            birthdayLabel.AutoSize = true;
            birthdayLabel.Dock = DockStyle.Fill;
            birthdayLabel.Location = new Point(3, 10);
            birthdayLabel.Name = "birthdayLabel";
            birthdayLabel.Size = new Size(139, 15);
            birthdayLabel.TabIndex = 0;
            birthdayLabel.Text = "Birthday";
            birthdayLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // birthdayValue
            // 
            birthdayValue.AutoSize = true;
            birthdayValue.Dock = DockStyle.Fill;
            birthdayValue.Location = new Point(148, 10);
            birthdayValue.Name = "birthdayValue";
            birthdayValue.Size = new Size(49, 15);
            birthdayValue.TabIndex = 1;
            birthdayValue.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // genderLabel
            // 
            genderLabel.AutoSize = true;
            genderLabel.Dock = DockStyle.Fill;
            genderLabel.Location = new Point(3, 25);
            genderLabel.Name = "genderLabel";
            genderLabel.Size = new Size(139, 15);
            genderLabel.TabIndex = 2;
            genderLabel.Text = "Gender";
            genderLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // genderValue
            // 
            genderValue.AutoSize = true;
            genderValue.Dock = DockStyle.Fill;
            genderValue.Location = new Point(148, 25);
            genderValue.Name = "genderValue";
            genderValue.Size = new Size(49, 15);
            genderValue.TabIndex = 3;
            genderValue.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // securityStatusLabel
            // 
            securityStatusLabel.AutoSize = true;
            securityStatusLabel.Dock = DockStyle.Fill;
            securityStatusLabel.Location = new Point(3, 40);
            securityStatusLabel.Name = "securityStatusLabel";
            securityStatusLabel.Size = new Size(139, 15);
            securityStatusLabel.TabIndex = 4;
            securityStatusLabel.Text = "Security Status";
            securityStatusLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // securityStatusValue
            // 
            securityStatusValue.AutoSize = true;
            securityStatusValue.Dock = DockStyle.Fill;
            securityStatusValue.Location = new Point(148, 40);
            securityStatusValue.Name = "securityStatusValue";
            securityStatusValue.Size = new Size(49, 15);
            securityStatusValue.TabIndex = 5;
            securityStatusValue.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // raceLabel
            // 
            raceLabel.AutoSize = true;
            raceLabel.Dock = DockStyle.Fill;
            raceLabel.Location = new Point(3, 55);
            raceLabel.Name = "raceLabel";
            raceLabel.Size = new Size(139, 15);
            raceLabel.TabIndex = 6;
            raceLabel.Text = "Race";
            raceLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // raceValue
            // 
            raceValue.AutoSize = true;
            raceValue.Dock = DockStyle.Fill;
            raceValue.Location = new Point(148, 55);
            raceValue.Name = "raceValue";
            raceValue.Size = new Size(49, 15);
            raceValue.TabIndex = 7;
            raceValue.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // bloodlineLabel
            // 
            bloodlineLabel.AutoSize = true;
            bloodlineLabel.Dock = DockStyle.Fill;
            bloodlineLabel.Location = new Point(3, 70);
            bloodlineLabel.Name = "bloodlineLabel";
            bloodlineLabel.Size = new Size(139, 15);
            bloodlineLabel.TabIndex = 8;
            bloodlineLabel.Text = "Bloodline";
            bloodlineLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // bloodlineValue
            // 
            bloodlineValue.AutoSize = true;
            bloodlineValue.Dock = DockStyle.Fill;
            bloodlineValue.Location = new Point(148, 70);
            bloodlineValue.Name = "bloodlineValue";
            bloodlineValue.Size = new Size(49, 15);
            bloodlineValue.TabIndex = 9;
            bloodlineValue.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // layoutPanel
            // 
            layoutPanel.AutoScroll = true;
            layoutPanel.AutoSize = true;
            layoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            layoutPanel.ColumnCount = 2;
            layoutPanel.ColumnStyles.Add(new ColumnStyle());
            layoutPanel.ColumnStyles.Add(new ColumnStyle());
            layoutPanel.Controls.Add(birthdayLabel, 0, 1);
            layoutPanel.Controls.Add(birthdayValue, 1, 1);
            layoutPanel.Controls.Add(genderLabel, 0, 2);
            layoutPanel.Controls.Add(genderValue, 1, 2);
            layoutPanel.Controls.Add(securityStatusLabel, 0, 3);
            layoutPanel.Controls.Add(securityStatusValue, 1, 3);
            layoutPanel.Controls.Add(raceLabel, 0, 4);
            layoutPanel.Controls.Add(raceValue, 1, 4);
            layoutPanel.Controls.Add(bloodlineLabel, 0, 5);
            layoutPanel.Controls.Add(bloodlineValue, 1, 5);
            layoutPanel.Dock = DockStyle.Fill;
            layoutPanel.Location = new Point(0, 0);
            layoutPanel.Margin = new Padding(3, 10, 3, 3);
            layoutPanel.Name = "layoutPanel";
            layoutPanel.RowCount = 7;
            layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            layoutPanel.RowStyles.Add(new RowStyle());
            layoutPanel.RowStyles.Add(new RowStyle());
            layoutPanel.RowStyles.Add(new RowStyle());
            layoutPanel.RowStyles.Add(new RowStyle());
            layoutPanel.RowStyles.Add(new RowStyle());
            layoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            layoutPanel.Size = new Size(300, 110);
            layoutPanel.TabIndex = 10;
            // 
            // CharacterBasicUC
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoScroll = true;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Controls.Add(layoutPanel);
            MinimumSize = new Size(300, 110);
            Name = "CharacterBasicUC";
            Size = new Size(300, 110);
            layoutPanel.ResumeLayout(false);
            layoutPanel.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private TableLayoutPanel layoutPanel;
        private Label birthdayLabel;
        private Label birthdayValue;
        private Label genderLabel;
        private Label genderValue;
        private Label securityStatusLabel;
        private Label securityStatusValue;
        private Label raceLabel;
        private Label raceValue;
        private Label bloodlineLabel;
        private Label bloodlineValue;
    }
}
