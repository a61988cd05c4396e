namespace GalraTec.Core.UI;

partial class GalraTecMessageBox
{
    private System.ComponentModel.IContainer? components = null;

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
        this.iconBox = new PictureBox();
        this.messageLabel = new Label();
        this.buttonPanel = new FlowLayoutPanel();
        this.mainLayoutTable = new TableLayoutPanel();
        this.captionPanel = new Panel();
        this.captionLabel = new Label();
        ((System.ComponentModel.ISupportInitialize)this.iconBox).BeginInit();
        this.mainLayoutTable.SuspendLayout();
        this.captionPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // iconBox
        // 
        this.iconBox.Dock = DockStyle.Fill;
        this.iconBox.Location = new Point(10, 10);
        this.iconBox.Margin = new Padding(0);
        this.iconBox.Name = "iconBox";
        this.iconBox.Size = new Size(100, 93);
        this.iconBox.SizeMode = PictureBoxSizeMode.Zoom;
        this.iconBox.TabIndex = 0;
        this.iconBox.TabStop = false;
        // 
        // messageLabel
        // 
        this.messageLabel.AutoSize = true;
        this.messageLabel.Dock = DockStyle.Fill;
        this.messageLabel.Location = new Point(120, 10);
        this.messageLabel.Margin = new Padding(10, 0, 0, 0);
        this.messageLabel.Name = "messageLabel";
        this.messageLabel.Size = new Size(410, 93);
        this.messageLabel.TabIndex = 2;
        this.messageLabel.Text = "(message)";
        this.messageLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // buttonPanel
        // 
        this.buttonPanel.Dock = DockStyle.Bottom;
        this.buttonPanel.FlowDirection = FlowDirection.RightToLeft;
        this.buttonPanel.Location = new Point(0, 113);
        this.buttonPanel.Margin = new Padding(2);
        this.buttonPanel.Name = "buttonPanel";
        this.buttonPanel.Padding = new Padding(0, 0, 13, 0);
        this.buttonPanel.Size = new Size(524, 46);
        this.buttonPanel.TabIndex = 3;
        // 
        // mainLayoutTable
        // 
        this.mainLayoutTable.AutoSize = true;
        this.mainLayoutTable.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.mainLayoutTable.ColumnCount = 3;
        this.mainLayoutTable.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
        this.mainLayoutTable.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 420F));
        this.mainLayoutTable.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
        this.mainLayoutTable.Controls.Add(this.messageLabel, 1, 0);
        this.mainLayoutTable.Controls.Add(this.iconBox, 0, 0);
        this.mainLayoutTable.Dock = DockStyle.Fill;
        this.mainLayoutTable.Location = new Point(0, 0);
        this.mainLayoutTable.Margin = new Padding(0);
        this.mainLayoutTable.Name = "mainLayoutTable";
        this.mainLayoutTable.Padding = new Padding(10);
        this.mainLayoutTable.RowCount = 1;
        this.mainLayoutTable.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        this.mainLayoutTable.Size = new Size(524, 113);
        this.mainLayoutTable.TabIndex = 4;
        // 
        // captionPanel
        // 
        this.captionPanel.Controls.Add(this.captionLabel);
        this.captionPanel.Dock = DockStyle.Top;
        this.captionPanel.Location = new Point(0, 0);
        this.captionPanel.Margin = new Padding(2);
        this.captionPanel.Name = "captionPanel";
        this.captionPanel.Size = new Size(524, 0);
        this.captionPanel.TabIndex = 5;
        this.captionPanel.Visible = false;
        // 
        // captionLabel
        // 
        this.captionLabel.Dock = DockStyle.Top;
        this.captionLabel.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
        this.captionLabel.Location = new Point(0, 0);
        this.captionLabel.Margin = new Padding(2, 0, 2, 0);
        this.captionLabel.Name = "captionLabel";
        this.captionLabel.Size = new Size(524, 35);
        this.captionLabel.TabIndex = 3;
        this.captionLabel.Text = "(caption)";
        this.captionLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // GalraTecMessageBox
        // 
        this.AutoScaleDimensions = new SizeF(96F, 96F);
        this.AutoScaleMode = AutoScaleMode.Dpi;
        this.AutoSize = true;
        this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.ClientSize = new Size(524, 159);
        this.ControlBox = false;
        this.Controls.Add(this.mainLayoutTable);
        this.Controls.Add(this.captionPanel);
        this.Controls.Add(this.buttonPanel);
        this.FormBorderStyle = FormBorderStyle.FixedSingle;
        this.Margin = new Padding(2);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "GalraTecMessageBox";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = "GalraTecMessageBox";
        this.TopMost = true;
        ((System.ComponentModel.ISupportInitialize)this.iconBox).EndInit();
        this.mainLayoutTable.ResumeLayout(false);
        this.mainLayoutTable.PerformLayout();
        this.captionPanel.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion

    private PictureBox iconBox = null!;
    private Label messageLabel = null!;
    private FlowLayoutPanel buttonPanel = null!;
    private TableLayoutPanel mainLayoutTable = null!;
    private Panel captionPanel = null!;
    private Label captionLabel = null!;
}
