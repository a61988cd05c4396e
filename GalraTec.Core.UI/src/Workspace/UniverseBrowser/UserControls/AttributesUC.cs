/*
 * Shows an item type's attributes as ten caption/value rows in a two-column table docked to the
 * top. The constructor runs three steps in order: it builds the controls, styles them from the
 * current style table, and binds each value label's Text to a named property of the given view
 * model. The controls must exist before styling or binding touches them. Only the value labels are
 * bound; the captions keep their fixed text.
 */
using System.ComponentModel;
using System.Windows.Forms;
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Utils;

namespace GalraTec.Core.UI.Workspace.UniverseBrowser.UserControls
{
    /// <summary>
    /// Read-only panel of the selected item type's attributes, filled through bindings to the
    /// ItemDetailsViewModel the details pane shares.
    /// </summary>
    internal class AttributesUC : UserControl
    {
        private IContainer components;
        private TableLayoutPanel layoutPanel;
        private Label publishedLabel;
        private Label publishedValue;
        private Label marketGroupIdLabel;
        private Label marketGroupIdValue;
        private Label iconIdLabel;
        private Label iconIdValue;
        private Label graphicIdLabel;
        private Label graphicIdValue;
        private Label volumeLabel;
        private Label volumeValue;
        private Label packagedVolumeLabel;
        private Label packagedVolumeValue;
        private Label capacityLabel;
        private Label capacityValue;
        private Label massLabel;
        private Label massValue;
        private Label radiusLabel;
        private Label radiusValue;
        private Label portionSizeLabel;
        private Label portionSizeValue;

        public AttributesUC(ItemDetailsViewModel vm)
        {
            InitializeComponent();
            BindStyle(StyleManager.Get.CurrentStyleTable);
            Bind(vm);
        }

        /// <summary>
        /// Caption labels get the label style and value labels the field style, pair by pair. The
        /// control's background comes from the style table's tab page colour.
        /// </summary>
        private void BindStyle(StyleTable style)
        {
            BackColor = style.TabPageBackColor;

            style.Label(publishedLabel);
            style.Field(publishedValue);
            style.Label(marketGroupIdLabel);
            style.Field(marketGroupIdValue);
            style.Label(iconIdLabel);
            style.Field(iconIdValue);
            style.Label(graphicIdLabel);
            style.Field(graphicIdValue);
            style.Label(volumeLabel);
            style.Field(volumeValue);
            style.Label(packagedVolumeLabel);
            style.Field(packagedVolumeValue);
            style.Label(capacityLabel);
            style.Field(capacityValue);
            style.Label(massLabel);
            style.Field(massValue);
            style.Label(radiusLabel);
            style.Field(radiusValue);
            style.Label(portionSizeLabel);
            style.Field(portionSizeValue);
        }

        private void Bind(ItemDetailsViewModel vm)
        {
            publishedValue.Bind("Text", vm, "Published");
            marketGroupIdValue.Bind("Text", vm, "MarketGroupId");
            iconIdValue.Bind("Text", vm, "IconId");
            graphicIdValue.Bind("Text", vm, "GraphicId");
            // These bindings pass formatting on with a .NET custom numeric format: thousands
            // separators, at most two decimals, and the quoted unit appended literally. For
            // example, 12500.5 shows as "12,500.5 m³" under an en-US culture.
            volumeValue.Bind("Text", vm, "Volume", true, "#,0.## 'm³'");
            packagedVolumeValue.Bind("Text", vm, "PackagedVolume", true, "#,0.## 'm³'");
            capacityValue.Bind("Text", vm, "Capacity", true, "#,0.## 'm³'");
            // This uses the same pattern with a kg unit, so 1000 shows as "1,000 kg". A value of
            // 0.004 rounds to "0 kg", because at most two decimals are kept.
            massValue.Bind("Text", vm, "Mass", true, "#,0.## 'kg'");
            radiusValue.Bind("Text", vm, "Radius", true, "#,0.## 'm'");
            portionSizeValue.Bind("Text", vm, "PortionSize");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Column 0 sizes to its captions and column 1 takes the remaining width. Rows 0 to 9 hold
        /// the caption/value pairs in the same order as Bind. Layout is suspended while the
        /// controls are added and resumed once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            layoutPanel = new TableLayoutPanel();
            publishedLabel = new Label();
            publishedValue = new Label();
            marketGroupIdLabel = new Label();
            marketGroupIdValue = new Label();
            iconIdLabel = new Label();
            iconIdValue = new Label();
            graphicIdLabel = new Label();
            graphicIdValue = new Label();
            volumeLabel = new Label();
            volumeValue = new Label();
            packagedVolumeLabel = new Label();
            packagedVolumeValue = new Label();
            capacityLabel = new Label();
            capacityValue = new Label();
            massLabel = new Label();
            massValue = new Label();
            radiusLabel = new Label();
            radiusValue = new Label();
            portionSizeLabel = new Label();
            portionSizeValue = new Label();
            layoutPanel.SuspendLayout();
            SuspendLayout();
            // 
            // layoutPanel
            // 
            layoutPanel.AutoSize = true;
            layoutPanel.ColumnCount = 2;
            layoutPanel.ColumnStyles.Add(new ColumnStyle());
            layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            layoutPanel.Controls.Add(publishedLabel, 0, 0);
            layoutPanel.Controls.Add(publishedValue, 1, 0);
            layoutPanel.Controls.Add(marketGroupIdLabel, 0, 1);
            layoutPanel.Controls.Add(marketGroupIdValue, 1, 1);
            layoutPanel.Controls.Add(iconIdLabel, 0, 2);
            layoutPanel.Controls.Add(iconIdValue, 1, 2);
            layoutPanel.Controls.Add(graphicIdLabel, 0, 3);
            layoutPanel.Controls.Add(graphicIdValue, 1, 3);
            layoutPanel.Controls.Add(volumeLabel, 0, 4);
            layoutPanel.Controls.Add(volumeValue, 1, 4);
            layoutPanel.Controls.Add(packagedVolumeLabel, 0, 5);
            layoutPanel.Controls.Add(packagedVolumeValue, 1, 5);
            layoutPanel.Controls.Add(capacityLabel, 0, 6);
            layoutPanel.Controls.Add(capacityValue, 1, 6);
            layoutPanel.Controls.Add(massLabel, 0, 7);
            layoutPanel.Controls.Add(massValue, 1, 7);
            layoutPanel.Controls.Add(radiusLabel, 0, 8);
            layoutPanel.Controls.Add(radiusValue, 1, 8);
            layoutPanel.Controls.Add(portionSizeLabel, 0, 9);
            layoutPanel.Controls.Add(portionSizeValue, 1, 9);
            layoutPanel.Dock = DockStyle.Top;
            layoutPanel.Location = new System.Drawing.Point(0, 0);
            layoutPanel.Name = "layoutPanel";
            layoutPanel.Padding = new Padding(4);
            layoutPanel.RowCount = 10;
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
            layoutPanel.Size = new System.Drawing.Size(400, 228);
            layoutPanel.TabIndex = 0;
            // 
            // publishedLabel
            // 
            publishedLabel.AutoSize = true;
            publishedLabel.Dock = DockStyle.Fill;
            publishedLabel.Margin = new Padding(2);
            publishedLabel.Name = "publishedLabel";
            publishedLabel.Size = new System.Drawing.Size(110, 18);
            publishedLabel.Text = "Published";
            publishedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // publishedValue
            // 
            publishedValue.AutoSize = true;
            publishedValue.Dock = DockStyle.Fill;
            publishedValue.Margin = new Padding(2);
            publishedValue.Name = "publishedValue";
            publishedValue.Size = new System.Drawing.Size(200, 18);
            publishedValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // marketGroupIdLabel
            // 
            marketGroupIdLabel.AutoSize = true;
            marketGroupIdLabel.Dock = DockStyle.Fill;
            marketGroupIdLabel.Margin = new Padding(2);
            marketGroupIdLabel.Name = "marketGroupIdLabel";
            marketGroupIdLabel.Size = new System.Drawing.Size(110, 18);
            marketGroupIdLabel.Text = "Market Group";
            marketGroupIdLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // marketGroupIdValue
            // 
            marketGroupIdValue.AutoSize = true;
            marketGroupIdValue.Dock = DockStyle.Fill;
            marketGroupIdValue.Margin = new Padding(2);
            marketGroupIdValue.Name = "marketGroupIdValue";
            marketGroupIdValue.Size = new System.Drawing.Size(200, 18);
            marketGroupIdValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // iconIdLabel
            // 
            iconIdLabel.AutoSize = true;
            iconIdLabel.Dock = DockStyle.Fill;
            iconIdLabel.Margin = new Padding(2);
            iconIdLabel.Name = "iconIdLabel";
            iconIdLabel.Size = new System.Drawing.Size(110, 18);
            iconIdLabel.Text = "Icon Id";
            iconIdLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // iconIdValue
            // 
            iconIdValue.AutoSize = true;
            iconIdValue.Dock = DockStyle.Fill;
            iconIdValue.Margin = new Padding(2);
            iconIdValue.Name = "iconIdValue";
            iconIdValue.Size = new System.Drawing.Size(200, 18);
            iconIdValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // graphicIdLabel
            // 
            graphicIdLabel.AutoSize = true;
            graphicIdLabel.Dock = DockStyle.Fill;
            graphicIdLabel.Margin = new Padding(2);
            graphicIdLabel.Name = "graphicIdLabel";
            graphicIdLabel.Size = new System.Drawing.Size(110, 18);
            graphicIdLabel.Text = "Graphic Id";
            graphicIdLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // graphicIdValue
            // 
            graphicIdValue.AutoSize = true;
            graphicIdValue.Dock = DockStyle.Fill;
            graphicIdValue.Margin = new Padding(2);
            graphicIdValue.Name = "graphicIdValue";
            graphicIdValue.Size = new System.Drawing.Size(200, 18);
            graphicIdValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // volumeLabel
            // 
            volumeLabel.AutoSize = true;
            volumeLabel.Dock = DockStyle.Fill;
            volumeLabel.Margin = new Padding(2);
            volumeLabel.Name = "volumeLabel";
            volumeLabel.Size = new System.Drawing.Size(110, 18);
            volumeLabel.Text = "Volume";
            volumeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // volumeValue
            // 
            volumeValue.AutoSize = true;
            volumeValue.Dock = DockStyle.Fill;
            volumeValue.Margin = new Padding(2);
            volumeValue.Name = "volumeValue";
            volumeValue.Size = new System.Drawing.Size(200, 18);
            volumeValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // packagedVolumeLabel
            // 
            packagedVolumeLabel.AutoSize = true;
            packagedVolumeLabel.Dock = DockStyle.Fill;
            packagedVolumeLabel.Margin = new Padding(2);
            packagedVolumeLabel.Name = "packagedVolumeLabel";
            packagedVolumeLabel.Size = new System.Drawing.Size(110, 18);
            packagedVolumeLabel.Text = "Packaged Volume";
            packagedVolumeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // packagedVolumeValue
            // 
            packagedVolumeValue.AutoSize = true;
            packagedVolumeValue.Dock = DockStyle.Fill;
            packagedVolumeValue.Margin = new Padding(2);
            packagedVolumeValue.Name = "packagedVolumeValue";
            packagedVolumeValue.Size = new System.Drawing.Size(200, 18);
            packagedVolumeValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // capacityLabel
            // 
            capacityLabel.AutoSize = true;
            capacityLabel.Dock = DockStyle.Fill;
            capacityLabel.Margin = new Padding(2);
            capacityLabel.Name = "capacityLabel";
            capacityLabel.Size = new System.Drawing.Size(110, 18);
            capacityLabel.Text = "Capacity";
            capacityLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // capacityValue
            // 
            capacityValue.AutoSize = true;
            capacityValue.Dock = DockStyle.Fill;
            capacityValue.Margin = new Padding(2);
            capacityValue.Name = "capacityValue";
            capacityValue.Size = new System.Drawing.Size(200, 18);
            capacityValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // massLabel
            // 
            massLabel.AutoSize = true;
            massLabel.Dock = DockStyle.Fill;
            massLabel.Margin = new Padding(2);
            massLabel.Name = "massLabel";
            massLabel.Size = new System.Drawing.Size(110, 18);
            massLabel.Text = "Mass";
            massLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // massValue
            // 
            massValue.AutoSize = true;
            massValue.Dock = DockStyle.Fill;
            massValue.Margin = new Padding(2);
            massValue.Name = "massValue";
            massValue.Size = new System.Drawing.Size(200, 18);
            massValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radiusLabel
            // 
            radiusLabel.AutoSize = true;
            radiusLabel.Dock = DockStyle.Fill;
            radiusLabel.Margin = new Padding(2);
            radiusLabel.Name = "radiusLabel";
            radiusLabel.Size = new System.Drawing.Size(110, 18);
            radiusLabel.Text = "Radius";
            radiusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // radiusValue
            // 
            radiusValue.AutoSize = true;
            radiusValue.Dock = DockStyle.Fill;
            radiusValue.Margin = new Padding(2);
            radiusValue.Name = "radiusValue";
            radiusValue.Size = new System.Drawing.Size(200, 18);
            radiusValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // portionSizeLabel
            // 
            portionSizeLabel.AutoSize = true;
            portionSizeLabel.Dock = DockStyle.Fill;
            portionSizeLabel.Margin = new Padding(2);
            portionSizeLabel.Name = "portionSizeLabel";
            portionSizeLabel.Size = new System.Drawing.Size(110, 18);
            portionSizeLabel.Text = "Portion Size";
            portionSizeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // portionSizeValue
            // 
            portionSizeValue.AutoSize = true;
            portionSizeValue.Dock = DockStyle.Fill;
            portionSizeValue.Margin = new Padding(2);
            portionSizeValue.Name = "portionSizeValue";
            portionSizeValue.Size = new System.Drawing.Size(200, 18);
            portionSizeValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // AttributesUC
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            Controls.Add(layoutPanel);
            Dock = DockStyle.Fill;
            Name = "AttributesUC";
            Size = new System.Drawing.Size(400, 300);
            layoutPanel.ResumeLayout(false);
            layoutPanel.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
