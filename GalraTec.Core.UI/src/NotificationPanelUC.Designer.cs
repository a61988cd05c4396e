namespace GalraTec.Core.UI
{
    partial class NotificationPanelUC
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel layoutPanel;
        private System.Windows.Forms.Label msgLabel;
        private System.Windows.Forms.Button updateButton;
        private System.Windows.Forms.Button dismissButton;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Button restartButton;
        private System.Windows.Forms.Button alertActionButton;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            layoutPanel = new TableLayoutPanel();
            alertActionButton = new Button();
            restartButton = new Button();
            msgLabel = new Label();
            updateButton = new Button();
            progressBar = new ProgressBar();
            dismissButton = new Button();
            layoutPanel.SuspendLayout();
            SuspendLayout();
            // 
            // layoutPanel
            // 
            layoutPanel.AutoSize = true;
            layoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            layoutPanel.ColumnCount = 11;
            layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            layoutPanel.ColumnStyles.Add(new ColumnStyle());
            layoutPanel.ColumnStyles.Add(new ColumnStyle());
            layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            layoutPanel.ColumnStyles.Add(new ColumnStyle());
            layoutPanel.ColumnStyles.Add(new ColumnStyle());
            layoutPanel.ColumnStyles.Add(new ColumnStyle());
            layoutPanel.ColumnStyles.Add(new ColumnStyle());
            layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            layoutPanel.Controls.Add(alertActionButton, 8, 0);
            layoutPanel.Controls.Add(restartButton, 7, 0);
            layoutPanel.Controls.Add(msgLabel, 2, 0);
            layoutPanel.Controls.Add(updateButton, 6, 0);
            layoutPanel.Controls.Add(progressBar, 3, 0);
            layoutPanel.Controls.Add(dismissButton, 9, 0);
            layoutPanel.Dock = DockStyle.Fill;
            layoutPanel.Location = new System.Drawing.Point(0, 0);
            layoutPanel.Margin = new Padding(0);
            layoutPanel.Name = "layoutPanel";
            layoutPanel.RowCount = 1;
            layoutPanel.RowStyles.Add(new RowStyle());
            layoutPanel.Size = new System.Drawing.Size(821, 32);
            layoutPanel.TabIndex = 0;
            // 
            // alertActionButton
            // 
            alertActionButton.AutoSize = true;
            alertActionButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            alertActionButton.Dock = DockStyle.Fill;
            alertActionButton.Location = new System.Drawing.Point(676, 2);
            alertActionButton.Margin = new Padding(2);
            alertActionButton.Name = "alertActionButton";
            alertActionButton.Size = new System.Drawing.Size(78, 28);
            alertActionButton.TabIndex = 5;
            alertActionButton.Text = "Update SDE";
            alertActionButton.UseVisualStyleBackColor = true;
            alertActionButton.Visible = false;
            alertActionButton.Click += AlertActionButton_Click;
            // 
            // restartButton
            // 
            restartButton.AutoSize = true;
            restartButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            restartButton.Dock = DockStyle.Fill;
            restartButton.Location = new System.Drawing.Point(572, 2);
            restartButton.Margin = new Padding(2);
            restartButton.MaximumSize = new System.Drawing.Size(100, 30);
            restartButton.Name = "restartButton";
            restartButton.Size = new System.Drawing.Size(100, 28);
            restartButton.TabIndex = 4;
            restartButton.Text = "Restart GalraTec";
            restartButton.UseVisualStyleBackColor = true;
            restartButton.Visible = false;
            restartButton.Click += restartButton_Click;
            // 
            // msgLabel
            // 
            msgLabel.AutoSize = true;
            msgLabel.Dock = DockStyle.Fill;
            msgLabel.Location = new System.Drawing.Point(-13, 0);
            msgLabel.Margin = new Padding(2, 0, 2, 2);
            msgLabel.Name = "msgLabel";
            msgLabel.Size = new System.Drawing.Size(184, 30);
            msgLabel.TabIndex = 0;
            msgLabel.Text = "An application update is available\r\n\r\n";
            msgLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // updateButton
            // 
            updateButton.AutoSize = true;
            updateButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            updateButton.Dock = DockStyle.Fill;
            updateButton.Location = new System.Drawing.Point(485, 2);
            updateButton.Margin = new Padding(2);
            updateButton.MaximumSize = new System.Drawing.Size(100, 30);
            updateButton.Name = "updateButton";
            updateButton.Size = new System.Drawing.Size(83, 28);
            updateButton.TabIndex = 1;
            updateButton.Text = "Update Now";
            updateButton.UseVisualStyleBackColor = true;
            updateButton.Click += updateButton_Click;
            // 
            // progressBar
            // 
            progressBar.Dock = DockStyle.Fill;
            progressBar.Location = new System.Drawing.Point(183, 14);
            progressBar.Margin = new Padding(10, 14, 10, 0);
            progressBar.MaximumSize = new System.Drawing.Size(300, 8);
            progressBar.Name = "progressBar";
            progressBar.Size = new System.Drawing.Size(300, 8);
            progressBar.TabIndex = 3;
            progressBar.Visible = false;
            // 
            // dismissButton
            // 
            dismissButton.AutoSize = true;
            dismissButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            dismissButton.Dock = DockStyle.Fill;
            dismissButton.Location = new System.Drawing.Point(758, 2);
            dismissButton.Margin = new Padding(2);
            dismissButton.MaximumSize = new System.Drawing.Size(100, 30);
            dismissButton.Name = "dismissButton";
            dismissButton.Size = new System.Drawing.Size(57, 28);
            dismissButton.TabIndex = 2;
            dismissButton.Text = "Dismiss";
            dismissButton.UseVisualStyleBackColor = true;
            dismissButton.Click += dismissButton_Click;
            // 
            // NotificationPanelUC
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            BackColor = System.Drawing.Color.DarkOrange;
            Controls.Add(layoutPanel);
            Margin = new Padding(0);
            Name = "NotificationPanelUC";
            Size = new System.Drawing.Size(821, 32);
            layoutPanel.ResumeLayout(false);
            layoutPanel.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }
        #endregion
    }
}
