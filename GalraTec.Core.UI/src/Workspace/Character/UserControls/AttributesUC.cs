/*
 * Shows a character's five attributes, last and next remap dates and remaining bonus remaps as
 * label/value pairs in a two-column table, with a message line across the top. The constructor
 * builds the controls, applies the current style table, clears the message and then binds each
 * value label to a view-model property. The message reaches the screen through the Tull property,
 * whose setter also shows or hides that line.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Utils;

namespace GalraTec.Core.UI.Workspace.Character.UserControls
{
    internal class AttributesUC : UserControl
    {
        private IContainer components;
        private Label willpowerLabel;
        private Label willpowerValue;
        private Label perceptionLabel;
        private Label perceptionValue;
        private Label memoryLabel;
        private Label memoryValue;
        private Label intelligenceLabel;
        private Label intelligenceValue;
        private Label charismaLabel;
        private Label charismaValue;
        private TableLayoutPanel layoutPanel;
        private Label nextRemapValue;
        private Label lastRemapValue;
        private Label lastRemapLabel;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label1;
        private Label label2;
        private Label nextRemapLabel;
        private Label bonusRemapsValue;
        private Label bonusRemapsLabel;
        private Label messageBox;

        public AttributesUC(AttributesViewModel vm)
        {
            InitializeComponent();
            BindStyle(StyleManager.Get.CurrentStyleTable);
            // Assigned directly rather than through Tull, so the message line stays hidden as the
            // designer left it until the binding sets Tull.
            messageBox.Text = null;
            Bind(vm);
        }

        private void BindStyle(StyleTable style)
        {
            BackColor = style.TabPageBackColor;

            style.Panel(layoutPanel);
            
            style.Label(charismaLabel);
            style.Field(charismaValue);
            style.Label(intelligenceLabel);
            style.Field(intelligenceValue);
            style.Label(memoryLabel);
            style.Field(memoryValue);
            style.Label(perceptionLabel);
            style.Field(perceptionValue);
            style.Label(willpowerLabel);
            style.Field(willpowerValue);
            
            style.Label(perceptionLabel);
            style.Field(perceptionValue);
            style.Label(willpowerLabel);
            style.Field(willpowerValue);
            style.Label(lastRemapLabel);
            style.Field(lastRemapValue);
            style.Label(nextRemapLabel);
            style.Field(nextRemapValue);
            style.Label(bonusRemapsLabel);
            style.Field(bonusRemapsValue);
            style.SubTitle(messageBox);
            // Runs after SubTitle, so this assignment wins and the message line keeps the tab page
            // background.
            messageBox.BackColor = style.TabPageBackColor;
        }

        private void Bind(AttributesViewModel vm)
        {
            // Binds the control's own Tull property rather than the label's Text, so every message
            // change also passes through the visibility logic in the setter.
            BindingExtensions.Bind(this, "Tull", vm, "Message", false, null, null, false);
            BindingExtensions.Bind(charismaValue, "Text", vm, "Charisma", true, null, null, false);
            BindingExtensions.Bind(intelligenceValue, "Text", vm, "Intelligence", true, null, null, false);
            BindingExtensions.Bind(memoryValue, "Text", vm, "Memory", true, null, null, false);
            BindingExtensions.Bind(perceptionValue, "Text", vm, "Perception", false, null, null, false);
            BindingExtensions.Bind(willpowerValue, "Text", vm, "Willpower", false, null, null, false);

            BindingExtensions.Bind(lastRemapValue, "Text", vm, "LastRemapDate", false, null, null, false);
            BindingExtensions.Bind(nextRemapValue, "Text", vm, "RemapCooldownDate", false, null, null, false);
            BindingExtensions.Bind(bonusRemapsValue, "Text", vm, "BonuesRemaps", false, null, null, false);
        }

        /// <summary>
        /// Hidden keeps the designer from writing this property into InitializeComponent.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Tull
        {
            get { return messageBox.Text; }
            set
            {
                // Null, empty or whitespace-only text hides the line; for "  " the label is hidden
                // but still holds the spaces.
                messageBox.Visible = !string.IsNullOrWhiteSpace(value);
                messageBox.Text = value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so the null check is what lets
            // disposal go ahead.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// layoutPanel has 14 rows: row 0 is the message spanning both columns, rows 1–5 hold the
        /// attributes, rows 6, 8 and 10 are 10-pixel spacers around the remap rows 7, 9 and 11, and
        /// the last percent row takes the spare height. Only layoutPanel is added to the control.
        /// </summary>
        private void InitializeComponent()
        {
            willpowerLabel = new Label();
            willpowerValue = new Label();
            perceptionLabel = new Label();
            perceptionValue = new Label();
            memoryLabel = new Label();
            memoryValue = new Label();
            intelligenceLabel = new Label();
            intelligenceValue = new Label();
            charismaLabel = new Label();
            charismaValue = new Label();
            layoutPanel = new TableLayoutPanel();
            bonusRemapsValue = new Label();
            bonusRemapsLabel = new Label();
            nextRemapValue = new Label();
            nextRemapLabel = new Label();
            lastRemapValue = new Label();
            lastRemapLabel = new Label();
            messageBox = new Label();
            tableLayoutPanel1 = new TableLayoutPanel();
            label1 = new Label();
            label2 = new Label();
            layoutPanel.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // willpowerLabel
            // 
            willpowerLabel.AutoSize = true;
            willpowerLabel.Dock = DockStyle.Fill;
            willpowerLabel.Location = new Point(3, 75);
            willpowerLabel.Name = "willpowerLabel";
            willpowerLabel.Size = new Size(139, 15);
            willpowerLabel.TabIndex = 8;
            willpowerLabel.Text = "Willpower";
            willpowerLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // willpowerValue
            // 
            willpowerValue.AutoSize = true;
            willpowerValue.Dock = DockStyle.Fill;
            willpowerValue.Location = new Point(148, 75);
            willpowerValue.Name = "willpowerValue";
            willpowerValue.Size = new Size(49, 15);
            willpowerValue.TabIndex = 9;
            willpowerValue.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // perceptionLabel
            // 
            perceptionLabel.AutoSize = true;
            perceptionLabel.Dock = DockStyle.Fill;
            perceptionLabel.Location = new Point(3, 60);
            perceptionLabel.Name = "perceptionLabel";
            perceptionLabel.Size = new Size(139, 15);
            perceptionLabel.TabIndex = 6;
            perceptionLabel.Text = "Perception";
            perceptionLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // perceptionValue
            // 
            perceptionValue.AutoSize = true;
            perceptionValue.Dock = DockStyle.Fill;
            perceptionValue.Location = new Point(148, 60);
            perceptionValue.Name = "perceptionValue";
            perceptionValue.Size = new Size(49, 15);
            perceptionValue.TabIndex = 7;
            perceptionValue.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // memoryLabel
            // 
            memoryLabel.AutoSize = true;
            memoryLabel.Dock = DockStyle.Fill;
            memoryLabel.Location = new Point(3, 45);
            memoryLabel.Name = "memoryLabel";
            memoryLabel.Size = new Size(139, 15);
            memoryLabel.TabIndex = 4;
            memoryLabel.Text = "Memory";
            memoryLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // memoryValue
            // 
            memoryValue.AutoSize = true;
            memoryValue.Dock = DockStyle.Fill;
            memoryValue.Location = new Point(148, 45);
            memoryValue.Name = "memoryValue";
            memoryValue.Size = new Size(49, 15);
            memoryValue.TabIndex = 5;
            memoryValue.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // intelligenceLabel
            // 
            intelligenceLabel.AutoSize = true;
            intelligenceLabel.Dock = DockStyle.Fill;
            intelligenceLabel.Location = new Point(3, 30);
            intelligenceLabel.Name = "intelligenceLabel";
            intelligenceLabel.Size = new Size(139, 15);
            intelligenceLabel.TabIndex = 2;
            intelligenceLabel.Text = "Intelligence";
            intelligenceLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // intelligenceValue
            // 
            intelligenceValue.AutoSize = true;
            intelligenceValue.Dock = DockStyle.Fill;
            intelligenceValue.Location = new Point(148, 30);
            intelligenceValue.Name = "intelligenceValue";
            intelligenceValue.Size = new Size(49, 15);
            intelligenceValue.TabIndex = 3;
            intelligenceValue.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // charismaLabel
            // 
            charismaLabel.AutoSize = true;
            charismaLabel.Dock = DockStyle.Fill;
            charismaLabel.Location = new Point(3, 15);
            charismaLabel.Name = "charismaLabel";
            charismaLabel.Size = new Size(139, 15);
            charismaLabel.TabIndex = 0;
            charismaLabel.Tag = "";
            charismaLabel.Text = "Charisma";
            charismaLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // charismaValue
            // 
            charismaValue.AutoSize = true;
            charismaValue.Dock = DockStyle.Fill;
            charismaValue.Location = new Point(148, 15);
            charismaValue.Name = "charismaValue";
            charismaValue.Size = new Size(49, 15);
            charismaValue.TabIndex = 1;
            charismaValue.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // layoutPanel
            // 
            layoutPanel.AutoScroll = true;
            layoutPanel.AutoSize = true;
            layoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            layoutPanel.ColumnCount = 2;
            layoutPanel.ColumnStyles.Add(new ColumnStyle());
            layoutPanel.ColumnStyles.Add(new ColumnStyle());
            layoutPanel.Controls.Add(bonusRemapsValue, 1, 11);
            layoutPanel.Controls.Add(bonusRemapsLabel, 0, 11);
            layoutPanel.Controls.Add(nextRemapValue, 1, 9);
            layoutPanel.Controls.Add(nextRemapLabel, 0, 9);
            layoutPanel.Controls.Add(lastRemapValue, 1, 7);
            layoutPanel.Controls.Add(lastRemapLabel, 0, 7);
            layoutPanel.Controls.Add(willpowerLabel, 0, 5);
            layoutPanel.Controls.Add(willpowerValue, 1, 5);
            layoutPanel.Controls.Add(perceptionLabel, 0, 4);
            layoutPanel.Controls.Add(perceptionValue, 1, 4);
            layoutPanel.Controls.Add(memoryLabel, 0, 3);
            layoutPanel.Controls.Add(memoryValue, 1, 3);
            layoutPanel.Controls.Add(intelligenceLabel, 0, 2);
            layoutPanel.Controls.Add(intelligenceValue, 1, 2);
            layoutPanel.Controls.Add(charismaLabel, 0, 1);
            layoutPanel.Controls.Add(charismaValue, 1, 1);
            layoutPanel.Controls.Add(messageBox, 0, 0);
            layoutPanel.Dock = DockStyle.Fill;
            layoutPanel.Location = new Point(0, 0);
            layoutPanel.Margin = new Padding(3, 10, 3, 3);
            layoutPanel.Name = "layoutPanel";
            layoutPanel.RowCount = 14;
            layoutPanel.RowStyles.Add(new RowStyle());
            layoutPanel.RowStyles.Add(new RowStyle());
            layoutPanel.RowStyles.Add(new RowStyle());
            layoutPanel.RowStyles.Add(new RowStyle());
            layoutPanel.RowStyles.Add(new RowStyle());
            layoutPanel.RowStyles.Add(new RowStyle());
            layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            layoutPanel.RowStyles.Add(new RowStyle());
            layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            layoutPanel.RowStyles.Add(new RowStyle());
            layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            layoutPanel.RowStyles.Add(new RowStyle());
            layoutPanel.RowStyles.Add(new RowStyle());
            layoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            layoutPanel.Size = new Size(200, 165);
            layoutPanel.TabIndex = 1;
            // 
            // bonusRemapsValue
            // 
            bonusRemapsValue.AutoSize = true;
            bonusRemapsValue.Dock = DockStyle.Fill;
            bonusRemapsValue.Location = new Point(148, 150);
            bonusRemapsValue.Name = "bonusRemapsValue";
            bonusRemapsValue.Size = new Size(49, 15);
            bonusRemapsValue.TabIndex = 14;
            bonusRemapsValue.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // bonusRemapsLabel
            // 
            bonusRemapsLabel.AutoSize = true;
            bonusRemapsLabel.Dock = DockStyle.Fill;
            bonusRemapsLabel.Location = new Point(3, 150);
            bonusRemapsLabel.Name = "bonusRemapsLabel";
            bonusRemapsLabel.Size = new Size(139, 15);
            bonusRemapsLabel.TabIndex = 15;
            bonusRemapsLabel.Text = "Bonus remaps remaining";
            bonusRemapsLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // nextRemapValue
            // 
            nextRemapValue.AutoSize = true;
            nextRemapValue.Dock = DockStyle.Fill;
            nextRemapValue.Location = new Point(148, 125);
            nextRemapValue.Name = "nextRemapValue";
            nextRemapValue.Size = new Size(49, 15);
            nextRemapValue.TabIndex = 10;
            nextRemapValue.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // nextRemapLabel
            // 
            nextRemapLabel.AutoSize = true;
            nextRemapLabel.Dock = DockStyle.Fill;
            nextRemapLabel.Location = new Point(3, 125);
            nextRemapLabel.Name = "nextRemapLabel";
            nextRemapLabel.Size = new Size(139, 15);
            nextRemapLabel.TabIndex = 13;
            nextRemapLabel.Text = "Next free remap date";
            nextRemapLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lastRemapValue
            // 
            lastRemapValue.AutoSize = true;
            lastRemapValue.Dock = DockStyle.Fill;
            lastRemapValue.Location = new Point(148, 100);
            lastRemapValue.Name = "lastRemapValue";
            lastRemapValue.Size = new Size(49, 15);
            lastRemapValue.TabIndex = 11;
            lastRemapValue.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lastRemapLabel
            // 
            lastRemapLabel.AutoSize = true;
            lastRemapLabel.Dock = DockStyle.Fill;
            lastRemapLabel.Location = new Point(3, 100);
            lastRemapLabel.Name = "lastRemapLabel";
            lastRemapLabel.Size = new Size(139, 15);
            lastRemapLabel.TabIndex = 12;
            lastRemapLabel.Text = "Last remap date";
            lastRemapLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // messageBox
            // 
            messageBox.AutoSize = true;
            layoutPanel.SetColumnSpan(messageBox, 2);
            messageBox.Dock = DockStyle.Fill;
            messageBox.Location = new Point(3, 0);
            messageBox.Name = "messageBox";
            messageBox.Size = new Size(194, 15);
            messageBox.TabIndex = 14;
            messageBox.Text = null;
            messageBox.TextAlign = ContentAlignment.MiddleCenter;
            messageBox.Visible = false;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoScroll = true;
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.Controls.Add(label1, 0, 4);
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 5;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.Size = new Size(200, 100);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Dock = DockStyle.Fill;
            label1.Location = new Point(3, 80);
            label1.Name = "label1";
            label1.Size = new Size(60, 20);
            label1.TabIndex = 8;
            label1.Text = "Willpower";
            label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Dock = DockStyle.Fill;
            label2.Location = new Point(69, 0);
            label2.Name = "label2";
            label2.Size = new Size(128, 100);
            label2.TabIndex = 9;
            // 
            // AttributesUC
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Controls.Add(layoutPanel);
            MinimumSize = new Size(200, 160);
            Name = "AttributesUC";
            Size = new Size(200, 165);
            layoutPanel.ResumeLayout(false);
            layoutPanel.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
