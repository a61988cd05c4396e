/*
 * Finishes building the pane's designer layout by setting up the remaining tab pages, the canvas
 * and shopping context menus and the owner-drawn tooltip, then ending initialization and resuming
 * layout on every container.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI.Workspace.Industry.Calc
{
    public partial class IndustryCalcPane : DockContent
    {
        private void InitializeComponentPart6()
        {
            whitelistPage.Text = "Whitelist";
            toolTip.SetToolTip(whitelistPage, "Always Build");
            whitelistPage.UseVisualStyleBackColor = true;
            //
            // favoritesPage
            //
            favoritesPage.Location = new Point(4, 25);
            favoritesPage.Margin = new Padding(0);
            favoritesPage.Name = "favoritesPage";
            favoritesPage.Size = new Size(1294, 580);
            favoritesPage.TabIndex = 8;
            favoritesPage.Text = "Favorites";
            favoritesPage.UseVisualStyleBackColor = true;
            //
            // priceOverridesPage
            //
            priceOverridesPage.Location = new Point(4, 25);
            priceOverridesPage.Margin = new Padding(0);
            priceOverridesPage.Name = "priceOverridesPage";
            priceOverridesPage.Size = new Size(1294, 580);
            priceOverridesPage.TabIndex = 7;
            priceOverridesPage.Text = "Custom Prices";
            priceOverridesPage.UseVisualStyleBackColor = true;
            //
            // canvasContextMenu
            //
            canvasContextMenu.ImageScalingSize = new Size(24, 24);
            canvasContextMenu.Items.AddRange(new ToolStripItem[] { openInGameMarketMenuItem, blacklistMenuSeparator, addBlankBpToCanvasMenuItem, toolStripSeparator1, addToBlacklistMenuItem, removeFromBlacklistMenuItem, toolStripSeparator2, addToWhitelistMenuItem, removeFromWhitelistMenuItem });
            canvasContextMenu.Name = "browserContextMenu";
            canvasContextMenu.Size = new Size(205, 154);
            // 
            // openInGameMarketMenuItem
            // 
            openInGameMarketMenuItem.Name = "openInGameMarketMenuItem";
            openInGameMarketMenuItem.Size = new Size(204, 22);
            openInGameMarketMenuItem.Text = "Open In-Game Market";
            openInGameMarketMenuItem.Click += OpenInGameMarketMenuItem_Click;
            // 
            // blacklistMenuSeparator
            // 
            blacklistMenuSeparator.Name = "blacklistMenuSeparator";
            blacklistMenuSeparator.Size = new Size(201, 6);
            blacklistMenuSeparator.Visible = false;
            // 
            // addBlankBpToCanvasMenuItem
            // 
            addBlankBpToCanvasMenuItem.Enabled = false;
            addBlankBpToCanvasMenuItem.Name = "addBlankBpToCanvasMenuItem";
            addBlankBpToCanvasMenuItem.Size = new Size(204, 22);
            addBlankBpToCanvasMenuItem.Text = "Add new blank Blueprint";
            addBlankBpToCanvasMenuItem.ToolTipText = "Adds a new blank (unowned) blueprint to the canvas.\r\nUseful if you want more rows of the same blueprint type.";
            addBlankBpToCanvasMenuItem.Click += AddBlankBpToCanvasMenuItem_Click;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(201, 6);
            // 
            // addToBlacklistMenuItem
            // 
            addToBlacklistMenuItem.Name = "addToBlacklistMenuItem";
            addToBlacklistMenuItem.Size = new Size(204, 22);
            addToBlacklistMenuItem.Text = "Add To Blacklist";
            addToBlacklistMenuItem.Visible = false;
            addToBlacklistMenuItem.Click += AddToBlacklistMenuItem_Click;
            // 
            // removeFromBlacklistMenuItem
            // 
            removeFromBlacklistMenuItem.Name = "removeFromBlacklistMenuItem";
            removeFromBlacklistMenuItem.Size = new Size(204, 22);
            removeFromBlacklistMenuItem.Text = "Remove from Blacklist";
            removeFromBlacklistMenuItem.Visible = false;
            removeFromBlacklistMenuItem.Click += RemoveFromBlacklistMenuItem_Click;
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new Size(201, 6);
            // 
            // addToWhitelistMenuItem
            // 
            addToWhitelistMenuItem.Name = "addToWhitelistMenuItem";
            addToWhitelistMenuItem.Size = new Size(204, 22);
            addToWhitelistMenuItem.Text = "Add To Whitelist";
            addToWhitelistMenuItem.Click += AddToWhitelistMenuItem_Click;
            // 
            // removeFromWhitelistMenuItem
            // 
            removeFromWhitelistMenuItem.Name = "removeFromWhitelistMenuItem";
            removeFromWhitelistMenuItem.Size = new Size(204, 22);
            removeFromWhitelistMenuItem.Text = "Remove From Whitelist";
            removeFromWhitelistMenuItem.Click += RemoveFromWhitelistMenuItem_Click;
            // 
            // toolTip
            // 
            toolTip.AutoPopDelay = 30000;
            toolTip.BackColor = Color.Black;
            toolTip.ForeColor = Color.LightYellow;
            toolTip.InitialDelay = 500;
            toolTip.OwnerDraw = true;
            toolTip.ReshowDelay = 100;
            toolTip.ShowAlways = true;
            toolTip.Draw += ToolTip_Draw;
            // 
            // searchBoxTimer
            // 
            searchBoxTimer.Tick += SearchBoxTimer_Tick;
            // 
            // shoppingContextMenu
            // 
            shoppingContextMenu.ImageScalingSize = new Size(24, 24);
            shoppingContextMenu.Items.AddRange(new ToolStripItem[] { shopCopyForMultiBuyMenuItem });
            shoppingContextMenu.Name = "shoppingContextMenu";
            shoppingContextMenu.Size = new Size(172, 26);
            // 
            // shopCopyForMultiBuyMenuItem
            // 
            shopCopyForMultiBuyMenuItem.DropDownItems.AddRange(new ToolStripItem[] { shopTotalMultiBuyMenuItem, shopDeltaMultiBuyMenuItem });
            shopCopyForMultiBuyMenuItem.Name = "shopCopyForMultiBuyMenuItem";
            shopCopyForMultiBuyMenuItem.Size = new Size(171, 22);
            shopCopyForMultiBuyMenuItem.Text = "Copy for MultiBuy";
            // 
            // shopTotalMultiBuyMenuItem
            // 
            shopTotalMultiBuyMenuItem.Name = "shopTotalMultiBuyMenuItem";
            shopTotalMultiBuyMenuItem.Size = new Size(170, 22);
            shopTotalMultiBuyMenuItem.Text = "Required Quantity";
            shopTotalMultiBuyMenuItem.Click += ShopTotalMultiBuyMenuItem_Click;
            // 
            // shopDeltaMultiBuyMenuItem
            // 
            shopDeltaMultiBuyMenuItem.Name = "shopDeltaMultiBuyMenuItem";
            shopDeltaMultiBuyMenuItem.Size = new Size(170, 22);
            shopDeltaMultiBuyMenuItem.Text = "Delta Quantity";
            shopDeltaMultiBuyMenuItem.Click += ShopDeltaMultiBuyMenuItem_Click;
            // 
            // IndustryCalcPane
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoSize = false;
            ClientSize = new Size(1302, 741);
            Controls.Add(tabHost);
            Controls.Add(topPanel);
            Margin = new Padding(2, 2, 2, 2);
            Name = "IndustryCalcPane";
            Text = "Industry Calculator";
            ((ISupportInitialize)calcTreeView).EndInit();
            topPanel.ResumeLayout(false);
            topPanel.PerformLayout();
            topLayoutPanel.ResumeLayout(false);
            topLayoutPanel.PerformLayout();
            topPanelTabHost.ResumeLayout(false);
            simplePage.ResumeLayout(false);
            simplePage.PerformLayout();
            simpleLayoutPanel.ResumeLayout(false);
            simpleLayoutPanel.PerformLayout();
            ((ISupportInitialize)sciResTeValue).EndInit();
            ((ISupportInitialize)sciResMeValue).EndInit();
            ((ISupportInitialize)sciInventValue).EndInit();
            ((ISupportInitialize)sciReactValue).EndInit();
            ((ISupportInitialize)sciCopyValue).EndInit();
            ((ISupportInitialize)sciManuValue).EndInit();
            ((ISupportInitialize)simpleTaxValue).EndInit();
            ((ISupportInitialize)simpleCostBonusValue).EndInit();
            ((ISupportInitialize)simpleTeValue).EndInit();
            ((ISupportInitialize)simpleMeValue).EndInit();
            marketPage.ResumeLayout(false);
            marketPage.PerformLayout();
            marketLayoutPanel.ResumeLayout(false);
            marketLayoutPanel.PerformLayout();
            settingsPage.ResumeLayout(false);
            settingsPage.PerformLayout();
            settingsPanel.ResumeLayout(false);
            settingsPanel.PerformLayout();
            advFiltersPage.ResumeLayout(false);
            advFiltersPage.PerformLayout();
            advFiltersPanel.ResumeLayout(false);
            advFiltersPanel.PerformLayout();
            ((ISupportInitialize)advDoSupplyValue).EndInit();
            ((ISupportInitialize)advMinIskHourValue).EndInit();
            ((ISupportInitialize)advMinProfitValue).EndInit();
            ((ISupportInitialize)advMinRoiValue).EndInit();
            ((ISupportInitialize)advTradeVolValue).EndInit();
            advBpLocPanel.ResumeLayout(false);
            advBpLocPanel.PerformLayout();
            researchPage.ResumeLayout(false);
            researchPage.PerformLayout();
            customSciPanel.ResumeLayout(false);
            customSciPanel.PerformLayout();
            ((ISupportInitialize)teValue).EndInit();
            ((ISupportInitialize)meValue).EndInit();
            strategyPage.ResumeLayout(false);
            strategyPage.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)stratJobTimeSlackValue).EndInit();
            ((ISupportInitialize)stratMinDurationValue).EndInit();
            ((ISupportInitialize)stratMaxDurationValue).EndInit();
            ((ISupportInitialize)stratDemandBuildRatioValue).EndInit();
            haulingPage.ResumeLayout(false);
            haulingPage.PerformLayout();
            haulingLayoutPanel.ResumeLayout(false);
            haulingLayoutPanel.PerformLayout();
            ((ISupportInitialize)haulToMarketValue).EndInit();
            ((ISupportInitialize)haulFromMarketValue).EndInit();
            filterPanel.ResumeLayout(false);
            filterPanel.PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            tabHost.ResumeLayout(false);
            canvasPage.ResumeLayout(false);
            canvasPage.PerformLayout();
            calcTopLayoutPanel.ResumeLayout(false);
            calcTopLayoutPanel.PerformLayout();
            calcBottomPanel.ResumeLayout(false);
            calcDetailsTabHost.ResumeLayout(false);
            sellPage.ResumeLayout(false);
            ((ISupportInitialize)sellPricesListView).EndInit();
            buyPage.ResumeLayout(false);
            ((ISupportInitialize)buyPricesListView).EndInit();
            shoppingPage.ResumeLayout(false);
            ((ISupportInitialize)shoppingTreeView).EndInit();
            canvasContextMenu.ResumeLayout(false);
            shoppingContextMenu.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
