using GalraTec.Controls;
using System.Windows.Forms;

namespace GalraTec.Core.UI.Workspace.Shared
{
    partial class RegionalMarketsPanel
    {
        /// <summary> 
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify 
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            tabHost = new TabControlPlus();
            firstMarketPage = new TabPage();
            secondMarketPage = new TabPage();
            tabHost.SuspendLayout();
            SuspendLayout();
            // 
            // tabHost
            // 
            tabHost.ActiveColor = System.Drawing.Color.FromArgb(0, 122, 204);
            tabHost.BackTabColor = System.Drawing.Color.Empty;
            tabHost.BorderColor = System.Drawing.Color.Empty;
            tabHost.ClosingButtonColor = System.Drawing.Color.WhiteSmoke;
            tabHost.ClosingMessage = null;
            tabHost.Controls.Add(firstMarketPage);
            tabHost.Controls.Add(secondMarketPage);
            tabHost.Dock = System.Windows.Forms.DockStyle.Fill;
            tabHost.HeaderColor = System.Drawing.Color.FromArgb(45, 45, 48);
            tabHost.HorizontalLineColor = System.Drawing.SystemColors.ActiveBorder;
            tabHost.HotColor = System.Drawing.Color.Empty;
            tabHost.Location = new System.Drawing.Point(0, 0);
            tabHost.Margin = new System.Windows.Forms.Padding(0);
            tabHost.Name = "tabHost";
            tabHost.SelectedIndex = 0;
            tabHost.SelectedTextColor = System.Drawing.Color.White;
            tabHost.ShowClosingButton = false;
            tabHost.ShowClosingMessage = false;
            tabHost.Size = new System.Drawing.Size(503, 130);
            tabHost.TabIndex = 10;
            tabHost.TextColor = System.Drawing.Color.White;
            // 
            // firstMarketPage
            // 
            firstMarketPage.Location = new System.Drawing.Point(4, 25);
            firstMarketPage.Margin = new System.Windows.Forms.Padding(0);
            firstMarketPage.Name = "firstMarketPage";
            firstMarketPage.Size = new System.Drawing.Size(495, 101);
            firstMarketPage.TabIndex = 0;
            firstMarketPage.Text = "Market 1";
            // 
            // secondMarketPage
            // 
            secondMarketPage.Location = new System.Drawing.Point(4, 25);
            secondMarketPage.Margin = new System.Windows.Forms.Padding(0);
            secondMarketPage.Name = "secondMarketPage";
            secondMarketPage.Size = new System.Drawing.Size(495, 101);
            secondMarketPage.TabIndex = 1;
            secondMarketPage.Text = "Market 2";
            // 
            // RegionalMarketsPanel
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tabHost);
            Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            Name = "RegionalMarketsPanel";
            Size = new System.Drawing.Size(503, 130);
            tabHost.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private TabControlPlus tabHost;
        private TabPage secondMarketPage;
        private TabPage firstMarketPage;
    }
}
