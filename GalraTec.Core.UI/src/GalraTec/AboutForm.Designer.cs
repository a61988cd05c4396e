using System.ComponentModel;

namespace GalraTec
{
    partial class AboutForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox logo;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.TextBox aboutBox;
        private System.Windows.Forms.Label aboutLabel;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox termsBox;
        private System.Windows.Forms.Label termsLabel;
        private System.Windows.Forms.TextBox dataSharingBox;
        private System.Windows.Forms.Label dataSharingLabel;
        private System.Windows.Forms.TextBox ccpNoticeBox;
        private System.Windows.Forms.Label ccpNoticeLabel;
        private System.Windows.Forms.PictureBox pictureBox1;
        private PictureBox pictureBox2;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
            panel1 = new Panel();
            panel2 = new Panel();
            okButton = new Button();
            tableLayoutPanel1 = new TableLayoutPanel();
            ccpNoticeLabel = new Label();
            ccpNoticeBox = new TextBox();
            dataSharingBox = new TextBox();
            dataSharingLabel = new Label();
            termsBox = new TextBox();
            termsLabel = new Label();
            aboutBox = new TextBox();
            aboutLabel = new Label();
            pictureBox1 = new PictureBox();
            pictureBox2 = new PictureBox();
            logo = new PictureBox();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)pictureBox1).BeginInit();
            ((ISupportInitialize)pictureBox2).BeginInit();
            ((ISupportInitialize)logo).BeginInit();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.BackColor = Color.FromArgb(32, 32, 32);
            panel1.Controls.Add(panel2);
            panel1.Controls.Add(tableLayoutPanel1);
            panel1.Controls.Add(pictureBox1);
            panel1.Controls.Add(pictureBox2);
            panel1.Controls.Add(logo);
            panel1.Dock = DockStyle.Fill;
            panel1.ForeColor = Color.OldLace;
            panel1.Location = new Point(4, 3);
            panel1.Margin = new Padding(0);
            panel1.Name = "panel1";
            panel1.Padding = new Padding(10, 20, 10, 10);
            panel1.Size = new Size(567, 680);
            panel1.TabIndex = 5;
            // 
            // panel2
            // 
            panel2.Controls.Add(okButton);
            panel2.Dock = DockStyle.Bottom;
            panel2.Location = new Point(10, 633);
            panel2.Margin = new Padding(0);
            panel2.Name = "panel2";
            panel2.Padding = new Padding(200, 10, 200, 0);
            panel2.Size = new Size(547, 37);
            panel2.TabIndex = 114;
            // 
            // okButton
            // 
            okButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            okButton.DialogResult = DialogResult.Cancel;
            okButton.Dock = DockStyle.Bottom;
            okButton.Location = new Point(200, 10);
            okButton.Margin = new Padding(50, 3, 4, 3);
            okButton.Name = "okButton";
            okButton.Size = new Size(147, 27);
            okButton.TabIndex = 25;
            okButton.Text = "&OK";
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 6;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.Controls.Add(ccpNoticeLabel, 0, 6);
            tableLayoutPanel1.Controls.Add(ccpNoticeBox, 0, 7);
            tableLayoutPanel1.Controls.Add(dataSharingBox, 0, 5);
            tableLayoutPanel1.Controls.Add(dataSharingLabel, 0, 4);
            tableLayoutPanel1.Controls.Add(termsBox, 0, 3);
            tableLayoutPanel1.Controls.Add(termsLabel, 0, 2);
            tableLayoutPanel1.Controls.Add(aboutBox, 0, 1);
            tableLayoutPanel1.Controls.Add(aboutLabel, 0, 0);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(10, 187);
            tableLayoutPanel1.Margin = new Padding(0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 9;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.Size = new Size(547, 483);
            tableLayoutPanel1.TabIndex = 6;
            // 
            // ccpNoticeLabel
            // 
            ccpNoticeLabel.AutoSize = true;
            ccpNoticeLabel.Dock = DockStyle.Fill;
            ccpNoticeLabel.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            ccpNoticeLabel.Location = new Point(3, 324);
            ccpNoticeLabel.Margin = new Padding(3, 10, 3, 3);
            ccpNoticeLabel.Name = "ccpNoticeLabel";
            ccpNoticeLabel.Size = new Size(542, 15);
            ccpNoticeLabel.TabIndex = 120;
            ccpNoticeLabel.Text = "CCP Trademarks and Intellectual Property";
            ccpNoticeLabel.TextAlign = ContentAlignment.BottomLeft;
            // 
            // ccpNoticeBox
            // 
            ccpNoticeBox.BorderStyle = BorderStyle.None;
            ccpNoticeBox.Dock = DockStyle.Fill;
            ccpNoticeBox.Location = new Point(1, 343);
            ccpNoticeBox.Margin = new Padding(1);
            ccpNoticeBox.Multiline = true;
            ccpNoticeBox.Name = "ccpNoticeBox";
            ccpNoticeBox.ReadOnly = true;
            ccpNoticeBox.ScrollBars = ScrollBars.Vertical;
            ccpNoticeBox.Size = new Size(546, 79);
            ccpNoticeBox.TabIndex = 119;
            ccpNoticeBox.TabStop = false;
            ccpNoticeBox.Text = resources.GetString("ccpNoticeBox.Text");
            // 
            // dataSharingBox
            // 
            dataSharingBox.BorderStyle = BorderStyle.None;
            dataSharingBox.Dock = DockStyle.Fill;
            dataSharingBox.Location = new Point(1, 232);
            dataSharingBox.Margin = new Padding(1);
            dataSharingBox.Multiline = true;
            dataSharingBox.Name = "dataSharingBox";
            dataSharingBox.ReadOnly = true;
            dataSharingBox.ScrollBars = ScrollBars.Vertical;
            dataSharingBox.Size = new Size(546, 81);
            dataSharingBox.TabIndex = 117;
            dataSharingBox.TabStop = false;
            dataSharingBox.Text = resources.GetString("dataSharingBox.Text");
            // 
            // dataSharingLabel
            // 
            dataSharingLabel.AutoSize = true;
            dataSharingLabel.Dock = DockStyle.Fill;
            dataSharingLabel.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            dataSharingLabel.Location = new Point(3, 213);
            dataSharingLabel.Margin = new Padding(3, 10, 3, 3);
            dataSharingLabel.Name = "dataSharingLabel";
            dataSharingLabel.Size = new Size(542, 15);
            dataSharingLabel.TabIndex = 116;
            dataSharingLabel.Text = "Limited data sharing";
            dataSharingLabel.TextAlign = ContentAlignment.BottomLeft;
            // 
            // termsBox
            // 
            termsBox.BorderStyle = BorderStyle.None;
            termsBox.Dock = DockStyle.Fill;
            termsBox.Location = new Point(1, 115);
            termsBox.Margin = new Padding(1);
            termsBox.Multiline = true;
            termsBox.Name = "termsBox";
            termsBox.ReadOnly = true;
            termsBox.ScrollBars = ScrollBars.Vertical;
            termsBox.Size = new Size(546, 87);
            termsBox.TabIndex = 115;
            termsBox.TabStop = false;
            termsBox.Text = resources.GetString("termsBox.Text");
            // 
            // termsLabel
            // 
            termsLabel.AutoSize = true;
            termsLabel.Dock = DockStyle.Fill;
            termsLabel.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            termsLabel.Location = new Point(3, 96);
            termsLabel.Margin = new Padding(3, 10, 3, 3);
            termsLabel.Name = "termsLabel";
            termsLabel.Size = new Size(542, 15);
            termsLabel.TabIndex = 114;
            termsLabel.Text = "Terms of use";
            termsLabel.TextAlign = ContentAlignment.BottomLeft;
            // 
            // aboutBox
            // 
            aboutBox.BorderStyle = BorderStyle.None;
            aboutBox.Dock = DockStyle.Fill;
            aboutBox.Location = new Point(1, 29);
            aboutBox.Margin = new Padding(1);
            aboutBox.Multiline = true;
            aboutBox.Name = "aboutBox";
            aboutBox.ReadOnly = true;
            aboutBox.Size = new Size(546, 56);
            aboutBox.TabIndex = 113;
            aboutBox.TabStop = false;
            aboutBox.Text =    "GalraTec is developed by Alex Marlow and Sam Brandt.\r\nWe aim to provide the best tool ever for Eve Online.\r\nOur initial focus is on industry and trading, but more features will soon follow.\r\n";
            aboutBox.TextAlign = HorizontalAlignment.Center;
            // 
            // aboutLabel
            // 
            aboutLabel.AutoSize = true;
            aboutLabel.Dock = DockStyle.Fill;
            aboutLabel.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            aboutLabel.Location = new Point(3, 10);
            aboutLabel.Margin = new Padding(3, 10, 3, 3);
            aboutLabel.Name = "aboutLabel";
            aboutLabel.Size = new Size(542, 15);
            aboutLabel.TabIndex = 112;
            aboutLabel.Text = "About";
            aboutLabel.TextAlign = ContentAlignment.BottomLeft;
            // 
            // pictureBox1
            // 
            pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
            pictureBox1.Location = new Point(13, 23);
            pictureBox1.Margin = new Padding(0);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(542, 121);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 12;
            pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            pictureBox2.BackColor = Color.Transparent;
            pictureBox2.Image = (Image)resources.GetObject("pictureBox2.Image");
            pictureBox2.Location = new Point(10, 127);
            pictureBox2.Margin = new Padding(0);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new Size(547, 78);
            pictureBox2.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox2.TabIndex = 13;
            pictureBox2.TabStop = false;
            // 
            // logo
            // 
            logo.Dock = DockStyle.Top;
            logo.Image = (Image)resources.GetObject("logo.Image");
            logo.Location = new Point(10, 20);
            logo.Margin = new Padding(0);
            logo.Name = "logo";
            logo.Size = new Size(547, 167);
            logo.SizeMode = PictureBoxSizeMode.Zoom;
            logo.TabIndex = 5;
            logo.TabStop = false;
            // 
            // AboutForm
            // 
            AcceptButton = okButton;
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = Color.DodgerBlue;
            CancelButton = okButton;
            ClientSize = new Size(575, 686);
            ControlBox = false;
            Controls.Add(panel1);
            FormBorderStyle = FormBorderStyle.None;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Margin = new Padding(30, 10, 30, 10);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AboutForm";
            Padding = new Padding(4, 3, 4, 3);
            StartPosition = FormStartPosition.CenterParent;
            Text = "About GalraTec";
            panel1.ResumeLayout(false);
            panel2.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)pictureBox1).EndInit();
            ((ISupportInitialize)pictureBox2).EndInit();
            ((ISupportInitialize)logo).EndInit();
            ResumeLayout(false);
        }
    }
}
