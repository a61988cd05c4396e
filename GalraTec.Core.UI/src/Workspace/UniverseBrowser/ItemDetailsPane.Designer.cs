namespace GalraTec.Core.UI.Workspace.UniverseBrowser
{
    partial class ItemDetailsPane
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            titleTypeImage = new PictureBox();
            titleTypeId = new Label();
            titleTypeName = new Label();
            tabHost = new GalraTec.Controls.TabControlPlus();
            descPage = new TabPage();
            descLabel = new TextBox();
            attributesPage = new TabPage();
            tabPage1 = new TabPage();
            tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)titleTypeImage).BeginInit();
            tabHost.SuspendLayout();
            descPage.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(titleTypeImage, 0, 0);
            tableLayoutPanel1.Controls.Add(titleTypeId, 1, 0);
            tableLayoutPanel1.Controls.Add(titleTypeName, 1, 1);
            tableLayoutPanel1.Dock = DockStyle.Top;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Margin = new Padding(2, 2, 2, 2);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 21.235521F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 36.89243F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 42.1423340961099F));
            tableLayoutPanel1.Size = new System.Drawing.Size(737, 93);
            tableLayoutPanel1.TabIndex = 3;
            // 
            // titleTypeImage
            // 
            titleTypeImage.BackColor = System.Drawing.Color.DimGray;
            titleTypeImage.BorderStyle = BorderStyle.FixedSingle;
            titleTypeImage.Image = Properties.Resources.categorize_48;
            titleTypeImage.Location = new System.Drawing.Point(10, 10);
            titleTypeImage.Margin = new Padding(10, 10, 10, 10);
            titleTypeImage.Name = "titleTypeImage";
            tableLayoutPanel1.SetRowSpan(titleTypeImage, 3);
            titleTypeImage.Size = new System.Drawing.Size(73, 73);
            titleTypeImage.SizeMode = PictureBoxSizeMode.Zoom;
            titleTypeImage.TabIndex = 0;
            titleTypeImage.TabStop = false;
            // 
            // titleTypeId
            // 
            titleTypeId.AutoSize = true;
            titleTypeId.Dock = DockStyle.Right;
            titleTypeId.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            titleTypeId.Location = new System.Drawing.Point(100, 0);
            titleTypeId.Margin = new Padding(7, 0, 3, 0);
            titleTypeId.Name = "titleTypeId";
            titleTypeId.Size = new System.Drawing.Size(634, 19);
            titleTypeId.TabIndex = 1;
            titleTypeId.Text = "(typeId)";
            titleTypeId.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // titleTypeName
            // 
            titleTypeName.AutoSize = true;
            titleTypeName.Dock = DockStyle.Right;
            titleTypeName.Font = new System.Drawing.Font("Microsoft Tai Le", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            titleTypeName.Location = new System.Drawing.Point(96, 19);
            titleTypeName.Name = "titleTypeName";
            titleTypeName.Size = new System.Drawing.Size(638, 34);
            titleTypeName.TabIndex = 2;
            titleTypeName.Text = "Type Name";
            // 
            // tabHost
            // 
            tabHost.ActiveColor = System.Drawing.SystemColors.ActiveBorder;
            tabHost.BackTabColor = System.Drawing.SystemColors.Control;
            tabHost.BorderColor = System.Drawing.SystemColors.Control;
            tabHost.ClosingButtonColor = System.Drawing.Color.WhiteSmoke;
            tabHost.ClosingMessage = null;
            tabHost.Controls.Add(descPage);
            tabHost.Controls.Add(attributesPage);
            tabHost.Controls.Add(tabPage1);
            tabHost.Dock = DockStyle.Bottom;
            tabHost.HeaderColor = System.Drawing.SystemColors.Control;
            tabHost.HorizontalLineColor = System.Drawing.SystemColors.ActiveBorder;
            tabHost.HotColor = System.Drawing.Color.Empty;
            tabHost.Location = new System.Drawing.Point(0, 93);
            tabHost.Margin = new Padding(2, 2, 2, 2);
            tabHost.Name = "tabHost";
            tabHost.SelectedIndex = 0;
            tabHost.SelectedTextColor = System.Drawing.SystemColors.ControlText;
            tabHost.ShowClosingButton = false;
            tabHost.ShowClosingMessage = false;
            tabHost.Size = new System.Drawing.Size(737, 322);
            tabHost.TabIndex = 2;
            tabHost.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // descPage
            // 
            descPage.BackColor = System.Drawing.SystemColors.Control;
            descPage.Controls.Add(descLabel);
            descPage.Location = new System.Drawing.Point(4, 25);
            descPage.Margin = new Padding(2, 2, 2, 2);
            descPage.Name = "descPage";
            descPage.Padding = new Padding(2, 2, 2, 2);
            descPage.Size = new System.Drawing.Size(729, 293);
            descPage.TabIndex = 3;
            descPage.Text = "Description";
            // 
            // descLabel
            // 
            descLabel.BorderStyle = BorderStyle.None;
            descLabel.Dock = DockStyle.Fill;
            descLabel.Location = new System.Drawing.Point(2, 2);
            descLabel.Margin = new Padding(2, 2, 2, 2);
            descLabel.Multiline = true;
            descLabel.Name = "descLabel";
            descLabel.ReadOnly = true;
            descLabel.Size = new System.Drawing.Size(725, 289);
            descLabel.TabIndex = 0;
            // 
            // attributesPage
            // 
            attributesPage.BackColor = System.Drawing.SystemColors.Control;
            attributesPage.Location = new System.Drawing.Point(4, 25);
            attributesPage.Margin = new Padding(2, 2, 2, 2);
            attributesPage.Name = "attributesPage";
            attributesPage.Padding = new Padding(2, 2, 2, 2);
            attributesPage.Size = new System.Drawing.Size(729, 294);
            attributesPage.TabIndex = 1;
            attributesPage.Text = "Attributes";
            // 
            // tabPage1
            // 
            tabPage1.BackColor = System.Drawing.SystemColors.Control;
            tabPage1.Location = new System.Drawing.Point(4, 25);
            tabPage1.Margin = new Padding(2, 2, 2, 2);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new Padding(2, 2, 2, 2);
            tabPage1.Size = new System.Drawing.Size(729, 294);
            tabPage1.TabIndex = 2;
            tabPage1.Text = "Details";
            // 
            // ItemDetailsPane
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(737, 415);
            Controls.Add(tabHost);
            Controls.Add(tableLayoutPanel1);
            Margin = new Padding(2, 2, 2, 2);
            Name = "ItemDetailsPane";
            Text = "ItemPane";
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)titleTypeImage).EndInit();
            tabHost.ResumeLayout(false);
            descPage.ResumeLayout(false);
            descPage.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private GalraTec.Controls.TabControlPlus tabHost;
        private System.Windows.Forms.TabPage attributesPage;
        private System.Windows.Forms.TabPage tabPage1;
        private PictureBox titleTypeImage;
        private Label titleTypeId;
        private Label titleTypeName;
        private TextBox descLabel;
        private TabPage descPage;
    }
}
