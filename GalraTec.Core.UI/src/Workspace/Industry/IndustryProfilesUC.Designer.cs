namespace GalraTec.Core.UI.Workspace.Industry
{
    partial class IndustryProfilesUC
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            this.facilitiesListView = new BrightIdeasSoftware.FastObjectListView();
            this.olvFacilityColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvSecurityColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvBasSmallShipsColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvBasMedShipsColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvBasLargeShipsColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvAdvSmallShipsColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvAdvMedShipsColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvAdvLargeShipsColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvEquipmentColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvAmmoColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvDronesColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvAdvCompColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvStructuresColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvCapCompColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvCapShipsColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvAdvCapCompColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvBioReactionsColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvCompositReactionsColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvHybridReactionsColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvInventionsColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvCopyJobsColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvResearchMEColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvResearchTEColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvFillColumn = new BrightIdeasSoftware.OLVColumn();
            this.profilesHeaderPanel = new System.Windows.Forms.TableLayoutPanel();
            this.addAunerProfileButton = new System.Windows.Forms.Button();
            this.deleteFacilityButton = new System.Windows.Forms.Button();
            this.renameProfileButton = new System.Windows.Forms.Button();
            this.deleteProfileButton = new System.Windows.Forms.Button();
            this.addFacilityButton = new System.Windows.Forms.Button();
            this.newProfileButton = new System.Windows.Forms.Button();
            this.profileCombo = new System.Windows.Forms.ComboBox();
            this.selectProfileLabel = new System.Windows.Forms.Label();
            this.detailsSplitter = new System.Windows.Forms.Splitter();
            this.facilityDetailsPanel = new System.Windows.Forms.Panel();
            this.fittingDetailsPanel = new System.Windows.Forms.TableLayoutPanel();
            this.rigBonusSection = new System.Windows.Forms.Label();
            this.facilityBonusSection = new System.Windows.Forms.Label();
            this.fittingHeaderPanel = new System.Windows.Forms.TableLayoutPanel();
            this.onlyRigSlotsCheck = new System.Windows.Forms.CheckBox();
            this.fittingImportButton = new System.Windows.Forms.PictureBox();
            this.fittingSection = new System.Windows.Forms.Label();
            this.strRigEffectsListView = new BrightIdeasSoftware.FastObjectListView();
            this.strBonusesGroupColumn = new BrightIdeasSoftware.OLVColumn();
            this.strBonusesMeColumn = new BrightIdeasSoftware.OLVColumn();
            this.strBonusesTeColumn = new BrightIdeasSoftware.OLVColumn();
            this.strBonusesCostColumn = new BrightIdeasSoftware.OLVColumn();
            this.strBonusesFillColumn = new BrightIdeasSoftware.OLVColumn();
            this.strEffectsListView = new BrightIdeasSoftware.FastObjectListView();
            this.strEffectsNameColumn = new BrightIdeasSoftware.OLVColumn();
            this.strEffectsValueColumn = new BrightIdeasSoftware.OLVColumn();
            this.strEffectsFillColumn = new BrightIdeasSoftware.OLVColumn();
            this.strFittingListView = new BrightIdeasSoftware.FastObjectListView();
            this.strFittingSlotColumn = new BrightIdeasSoftware.OLVColumn();
            this.strFittingModuleColumn = new BrightIdeasSoftware.OLVColumn();
            this.strFittingFillColumn = new BrightIdeasSoftware.OLVColumn();
            this.lowerDetailsSplitter = new System.Windows.Forms.Splitter();
            this.facilityDetailsHeaderPanel = new System.Windows.Forms.TableLayoutPanel();
            this.fwBonusLabel = new System.Windows.Forms.Label();
            this.fwBonusValue = new GalraTec.Controls.CurrencyUpDown();
            this.strTaxValue = new GalraTec.Controls.CurrencyUpDown();
            this.strTaxLabel = new System.Windows.Forms.Label();
            this.sciResTeLabel = new System.Windows.Forms.Label();
            this.sciResTeValue = new GalraTec.Controls.CurrencyUpDown();
            this.sciResMeLabel = new System.Windows.Forms.Label();
            this.sciResMeValue = new GalraTec.Controls.CurrencyUpDown();
            this.sciInventLabel = new System.Windows.Forms.Label();
            this.sciInventValue = new GalraTec.Controls.CurrencyUpDown();
            this.sciReactLabel = new System.Windows.Forms.Label();
            this.sciManuValue = new GalraTec.Controls.CurrencyUpDown();
            this.sciReactValue = new GalraTec.Controls.CurrencyUpDown();
            this.sciCopyLabel = new System.Windows.Forms.Label();
            this.sciManuLabel = new System.Windows.Forms.Label();
            this.sciCopyValue = new GalraTec.Controls.CurrencyUpDown();
            this.facilityOwnerLabel = new System.Windows.Forms.Label();
            this.costIndexLabel = new System.Windows.Forms.Label();
            this.facilityTypeImage = new System.Windows.Forms.PictureBox();
            this.facilityNameLabel = new System.Windows.Forms.Label();
            this.facilityTypeLabel = new System.Windows.Forms.Label();
            this.toolTip1 = new GalraTec.Controls.ToolTipEx(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.facilitiesListView)).BeginInit();
            this.profilesHeaderPanel.SuspendLayout();
            this.facilityDetailsPanel.SuspendLayout();
            this.fittingDetailsPanel.SuspendLayout();
            this.fittingHeaderPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fittingImportButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.strRigEffectsListView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.strEffectsListView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.strFittingListView)).BeginInit();
            this.facilityDetailsHeaderPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fwBonusValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.strTaxValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sciResTeValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sciResMeValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sciInventValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sciManuValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sciReactValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sciCopyValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.facilityTypeImage)).BeginInit();
            this.SuspendLayout();
            // 
            // facilitiesListView
            // 
            this.facilitiesListView.AllColumns.Add(this.olvFacilityColumn);
            this.facilitiesListView.AllColumns.Add(this.olvSecurityColumn);
            this.facilitiesListView.AllColumns.Add(this.olvBasSmallShipsColumn);
            this.facilitiesListView.AllColumns.Add(this.olvBasMedShipsColumn);
            this.facilitiesListView.AllColumns.Add(this.olvBasLargeShipsColumn);
            this.facilitiesListView.AllColumns.Add(this.olvAdvSmallShipsColumn);
            this.facilitiesListView.AllColumns.Add(this.olvAdvMedShipsColumn);
            this.facilitiesListView.AllColumns.Add(this.olvAdvLargeShipsColumn);
            this.facilitiesListView.AllColumns.Add(this.olvEquipmentColumn);
            this.facilitiesListView.AllColumns.Add(this.olvAmmoColumn);
            this.facilitiesListView.AllColumns.Add(this.olvDronesColumn);
            this.facilitiesListView.AllColumns.Add(this.olvAdvCompColumn);
            this.facilitiesListView.AllColumns.Add(this.olvStructuresColumn);
            this.facilitiesListView.AllColumns.Add(this.olvCapCompColumn);
            this.facilitiesListView.AllColumns.Add(this.olvCapShipsColumn);
            this.facilitiesListView.AllColumns.Add(this.olvAdvCapCompColumn);
            this.facilitiesListView.AllColumns.Add(this.olvBioReactionsColumn);
            this.facilitiesListView.AllColumns.Add(this.olvCompositReactionsColumn);
            this.facilitiesListView.AllColumns.Add(this.olvHybridReactionsColumn);
            this.facilitiesListView.AllColumns.Add(this.olvInventionsColumn);
            this.facilitiesListView.AllColumns.Add(this.olvCopyJobsColumn);
            this.facilitiesListView.AllColumns.Add(this.olvResearchMEColumn);
            this.facilitiesListView.AllColumns.Add(this.olvResearchTEColumn);
            this.facilitiesListView.AllColumns.Add(this.olvFillColumn);
            this.facilitiesListView.AllowColumnReorder = true;
            this.facilitiesListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.facilitiesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvFacilityColumn,
            this.olvSecurityColumn,
            this.olvEquipmentColumn,
            this.olvAmmoColumn,
            this.olvDronesColumn,
            this.olvBasSmallShipsColumn,
            this.olvBasMedShipsColumn,
            this.olvBasLargeShipsColumn,
            this.olvAdvCompColumn,
            this.olvAdvSmallShipsColumn,
            this.olvAdvMedShipsColumn,
            this.olvAdvLargeShipsColumn,
            this.olvCapCompColumn,
            this.olvCapShipsColumn,
            this.olvAdvCapCompColumn,
            this.olvStructuresColumn,
            this.olvBioReactionsColumn,
            this.olvCompositReactionsColumn,
            this.olvHybridReactionsColumn,
            this.olvInventionsColumn,
            this.olvCopyJobsColumn,
            this.olvResearchMEColumn,
            this.olvResearchTEColumn,
            this.olvFillColumn});
            this.facilitiesListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.facilitiesListView.EmptyListMsg = "no profile selected";
            this.facilitiesListView.FullRowSelect = true;
            this.facilitiesListView.HeaderWordWrap = true;
            this.facilitiesListView.IncludeColumnHeadersInCopy = true;
            this.facilitiesListView.Location = new System.Drawing.Point(0, 34);
            this.facilitiesListView.Margin = new System.Windows.Forms.Padding(2);
            this.facilitiesListView.Name = "facilitiesListView";
            this.facilitiesListView.ShowCommandMenuOnRightClick = true;
            this.facilitiesListView.ShowGroups = false;
            this.facilitiesListView.Size = new System.Drawing.Size(1283, 251);
            this.facilitiesListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.facilitiesListView.TabIndex = 1;
            this.facilitiesListView.TriggerCellOverEventsWhenOverHeader = false;
            this.facilitiesListView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
            this.facilitiesListView.UseFilterIndicator = true;
            this.facilitiesListView.UseFiltering = true;
            this.facilitiesListView.UseOverlays = false;
            this.facilitiesListView.View = System.Windows.Forms.View.Details;
            this.facilitiesListView.VirtualMode = true;
            // 
            // olvFacilityColumn
            // 
            this.olvFacilityColumn.AspectName = "Facility";
            this.olvFacilityColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.olvFacilityColumn.MinimumWidth = 200;
            this.olvFacilityColumn.Text = "Facility";
            this.olvFacilityColumn.Width = 200;
            // 
            // olvSecurityColumn
            // 
            this.olvSecurityColumn.AspectName = "SecurityGroup";
            this.olvSecurityColumn.AspectToStringFormat = "{0:0.0}";
            this.olvSecurityColumn.MinimumWidth = 60;
            this.olvSecurityColumn.Text = "Sec";
            this.olvSecurityColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // olvBasSmallShipsColumn
            // 
            this.olvBasSmallShipsColumn.AspectName = "BasSmallShips";
            this.olvBasSmallShipsColumn.Hideable = false;
            this.olvBasSmallShipsColumn.MinimumWidth = 90;
            this.olvBasSmallShipsColumn.Tag = GalraTec.Core.Models.ManufacturingGroupsEnum.BasSmallShipsGroup;
            this.olvBasSmallShipsColumn.Text = "Basic Small Ships";
            this.olvBasSmallShipsColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvBasSmallShipsColumn.ToolTipText = "T1 Frigates, T1 Destroyers, Shuttles";
            this.olvBasSmallShipsColumn.Width = 90;
            // 
            // olvBasMedShipsColumn
            // 
            this.olvBasMedShipsColumn.AspectName = "BasMedShips";
            this.olvBasMedShipsColumn.Hideable = false;
            this.olvBasMedShipsColumn.MinimumWidth = 90;
            this.olvBasMedShipsColumn.Tag = GalraTec.Core.Models.ManufacturingGroupsEnum.BasMedShipsGroup;
            this.olvBasMedShipsColumn.Text = "Basic Medium Ships";
            this.olvBasMedShipsColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvBasMedShipsColumn.ToolTipText = "T1 Cruisers, T1 Battlecruisers, Industrial Ships, Mining Barges";
            this.olvBasMedShipsColumn.Width = 90;
            // 
            // olvBasLargeShipsColumn
            // 
            this.olvBasLargeShipsColumn.AspectName = "BasLargeShips";
            this.olvBasLargeShipsColumn.Hideable = false;
            this.olvBasLargeShipsColumn.MinimumWidth = 90;
            this.olvBasLargeShipsColumn.Tag = GalraTec.Core.Models.ManufacturingGroupsEnum.BasLargeShipsGroup;
            this.olvBasLargeShipsColumn.Text = "Basic Large Ships";
            this.olvBasLargeShipsColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvBasLargeShipsColumn.ToolTipText = "T1 Battleships, T1 Freighters, Industrial Command Ships";
            this.olvBasLargeShipsColumn.Width = 90;
            // 
            // olvAdvSmallShipsColumn
            // 
            this.olvAdvSmallShipsColumn.AspectName = "AdvSmallShips";
            this.olvAdvSmallShipsColumn.Hideable = false;
            this.olvAdvSmallShipsColumn.MinimumWidth = 90;
            this.olvAdvSmallShipsColumn.Tag = GalraTec.Core.Models.ManufacturingGroupsEnum.AdvSmallShipsGroup;
            this.olvAdvSmallShipsColumn.Text = "Adv Small Ships";
            this.olvAdvSmallShipsColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvAdvSmallShipsColumn.ToolTipText = "T2 Frigates, T2 Destroyers, T3 Destroyers";
            this.olvAdvSmallShipsColumn.Width = 90;
            // 
            // olvAdvMedShipsColumn
            // 
            this.olvAdvMedShipsColumn.AspectName = "AdvMedShips";
            this.olvAdvMedShipsColumn.Hideable = false;
            this.olvAdvMedShipsColumn.MinimumWidth = 90;
            this.olvAdvMedShipsColumn.Tag = GalraTec.Core.Models.ManufacturingGroupsEnum.AdvMedShipsGroup;
            this.olvAdvMedShipsColumn.Text = "Adv Medium Ships";
            this.olvAdvMedShipsColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvAdvMedShipsColumn.ToolTipText = "T2 Cruisers, T2 Battlecruisers, T2 Haulers, Exhumers, T3 Cruisers, T3 Subsystems";
            this.olvAdvMedShipsColumn.Width = 90;
            // 
            // olvAdvLargeShipsColumn
            // 
            this.olvAdvLargeShipsColumn.AspectName = "AdvLargeShips";
            this.olvAdvLargeShipsColumn.Hideable = false;
            this.olvAdvLargeShipsColumn.MinimumWidth = 90;
            this.olvAdvLargeShipsColumn.Tag = GalraTec.Core.Models.ManufacturingGroupsEnum.AdvLargeShipsGroup;
            this.olvAdvLargeShipsColumn.Text = "Adv Large Ships";
            this.olvAdvLargeShipsColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvAdvLargeShipsColumn.ToolTipText = "T2 Battleships, Jump Freighters";
            this.olvAdvLargeShipsColumn.Width = 90;
            // 
            // olvEquipmentColumn
            // 
            this.olvEquipmentColumn.AspectName = "Equipment";
            this.olvEquipmentColumn.Hideable = false;
            this.olvEquipmentColumn.MinimumWidth = 90;
            this.olvEquipmentColumn.Tag = GalraTec.Core.Models.ManufacturingGroupsEnum.EquipmentGroup;
            this.olvEquipmentColumn.Text = "Modules";
            this.olvEquipmentColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvEquipmentColumn.ToolTipText = "Ship Modules, Ship Rigs, Personal Deployables, Implants, Cargo Containers";
            this.olvEquipmentColumn.Width = 90;
            // 
            // olvAmmoColumn
            // 
            this.olvAmmoColumn.AspectName = "Ammo";
            this.olvAmmoColumn.Hideable = false;
            this.olvAmmoColumn.MinimumWidth = 90;
            this.olvAmmoColumn.Tag = GalraTec.Core.Models.ManufacturingGroupsEnum.AmmoGroup;
            this.olvAmmoColumn.Text = "Ammo Charges";
            this.olvAmmoColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvAmmoColumn.ToolTipText = "Ammunition, Charges, Scripts";
            this.olvAmmoColumn.Width = 90;
            // 
            // olvDronesColumn
            // 
            this.olvDronesColumn.AspectName = "Drones";
            this.olvDronesColumn.Hideable = false;
            this.olvDronesColumn.MinimumWidth = 90;
            this.olvDronesColumn.Tag = GalraTec.Core.Models.ManufacturingGroupsEnum.DroneGroup;
            this.olvDronesColumn.Text = "Drones";
            this.olvDronesColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvDronesColumn.ToolTipText = "Drones, Fighters";
            this.olvDronesColumn.Width = 90;
            // 
            // olvAdvCompColumn
            // 
            this.olvAdvCompColumn.AspectName = "AdvComp";
            this.olvAdvCompColumn.Hideable = false;
            this.olvAdvCompColumn.MinimumWidth = 90;
            this.olvAdvCompColumn.Tag = GalraTec.Core.Models.ManufacturingGroupsEnum.AdvCompGroup;
            this.olvAdvCompColumn.Text = "Adv Comp.";
            this.olvAdvCompColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvAdvCompColumn.ToolTipText = "T2 Components, Tools, Data Interfaces, T3 Components";
            this.olvAdvCompColumn.Width = 90;
            // 
            // olvStructuresColumn
            // 
            this.olvStructuresColumn.AspectName = "Structures";
            this.olvStructuresColumn.Hideable = false;
            this.olvStructuresColumn.MinimumWidth = 90;
            this.olvStructuresColumn.Tag = GalraTec.Core.Models.ManufacturingGroupsEnum.StructureGroup;
            this.olvStructuresColumn.Text = "Structure";
            this.olvStructuresColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvStructuresColumn.ToolTipText = "Structure Components, Structure Modules, Upwell Structures, Starbase Structures, " +
    "Fuel Blocks";
            this.olvStructuresColumn.Width = 90;
            // 
            // olvCapCompColumn
            // 
            this.olvCapCompColumn.AspectName = "CapComp";
            this.olvCapCompColumn.Hideable = false;
            this.olvCapCompColumn.MinimumWidth = 90;
            this.olvCapCompColumn.Tag = GalraTec.Core.Models.ManufacturingGroupsEnum.CapCompGroup;
            this.olvCapCompColumn.Text = "Capital Comp.";
            this.olvCapCompColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvCapCompColumn.ToolTipText = "Capital Construction Components";
            this.olvCapCompColumn.Width = 90;
            // 
            // olvCapShipsColumn
            // 
            this.olvCapShipsColumn.AspectName = "CapShips";
            this.olvCapShipsColumn.Hideable = false;
            this.olvCapShipsColumn.MinimumWidth = 90;
            this.olvCapShipsColumn.Tag = GalraTec.Core.Models.ManufacturingGroupsEnum.CapShipsGroup;
            this.olvCapShipsColumn.Text = "Capital Ships";
            this.olvCapShipsColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvCapShipsColumn.ToolTipText = "Capital Ships";
            this.olvCapShipsColumn.Width = 90;
            // 
            // olvAdvCapCompColumn
            // 
            this.olvAdvCapCompColumn.AspectName = "AdvCapComp";
            this.olvAdvCapCompColumn.Hideable = false;
            this.olvAdvCapCompColumn.MinimumWidth = 90;
            this.olvAdvCapCompColumn.Tag = GalraTec.Core.Models.ManufacturingGroupsEnum.AdvCapCompGroup;
            this.olvAdvCapCompColumn.Text = "Adv Capital Comp.";
            this.olvAdvCapCompColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvAdvCapCompColumn.ToolTipText = "T2 Capital Construction Components";
            this.olvAdvCapCompColumn.Width = 90;
            // 
            // olvBioReactionsColumn
            // 
            this.olvBioReactionsColumn.AspectName = "BioReactions";
            this.olvBioReactionsColumn.Hideable = false;
            this.olvBioReactionsColumn.MinimumWidth = 110;
            this.olvBioReactionsColumn.Tag = GalraTec.Core.Models.ManufacturingGroupsEnum.BioReactionsGroup;
            this.olvBioReactionsColumn.Text = "Bio Chemical Reactions";
            this.olvBioReactionsColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvBioReactionsColumn.ToolTipText = "Refining of Cytoserocing and Mykoserocin gases";
            this.olvBioReactionsColumn.Width = 110;
            // 
            // olvCompositReactionsColumn
            // 
            this.olvCompositReactionsColumn.AspectName = "CompReactions";
            this.olvCompositReactionsColumn.Hideable = false;
            this.olvCompositReactionsColumn.MinimumWidth = 110;
            this.olvCompositReactionsColumn.Tag = GalraTec.Core.Models.ManufacturingGroupsEnum.CompositeReactionsGroup;
            this.olvCompositReactionsColumn.Text = "Composite Reactions";
            this.olvCompositReactionsColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvCompositReactionsColumn.ToolTipText = "Composite reactions that turn moon goo into T2 components.";
            this.olvCompositReactionsColumn.Width = 110;
            // 
            // olvHybridReactionsColumn
            // 
            this.olvHybridReactionsColumn.AspectName = "HybridReactions";
            this.olvHybridReactionsColumn.Hideable = false;
            this.olvHybridReactionsColumn.MinimumWidth = 110;
            this.olvHybridReactionsColumn.Tag = GalraTec.Core.Models.ManufacturingGroupsEnum.HybridReactionGroup;
            this.olvHybridReactionsColumn.Text = "Hybrid Reactions";
            this.olvHybridReactionsColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvHybridReactionsColumn.ToolTipText = "Reactions for T3 production";
            this.olvHybridReactionsColumn.Width = 110;
            // 
            // olvInventionsColumn
            // 
            this.olvInventionsColumn.AspectName = "Inventions";
            this.olvInventionsColumn.Hideable = false;
            this.olvInventionsColumn.MinimumWidth = 90;
            this.olvInventionsColumn.Tag = GalraTec.Core.Models.ManufacturingGroupsEnum.InventionGroup;
            this.olvInventionsColumn.Text = "Invent";
            this.olvInventionsColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvInventionsColumn.ToolTipText = "Running Invention jobs";
            this.olvInventionsColumn.Width = 90;
            // 
            // olvCopyJobsColumn
            // 
            this.olvCopyJobsColumn.AspectName = "CopyJobs";
            this.olvCopyJobsColumn.Hideable = false;
            this.olvCopyJobsColumn.MinimumWidth = 90;
            this.olvCopyJobsColumn.Tag = GalraTec.Core.Models.ManufacturingGroupsEnum.CopyJobGroup;
            this.olvCopyJobsColumn.Text = "Copy Jobs";
            this.olvCopyJobsColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvCopyJobsColumn.ToolTipText = "Copy jobs";
            this.olvCopyJobsColumn.Width = 90;
            // 
            // olvResearchMEColumn
            // 
            this.olvResearchMEColumn.AspectName = "ResearchME";
            this.olvResearchMEColumn.Hideable = false;
            this.olvResearchMEColumn.MinimumWidth = 90;
            this.olvResearchMEColumn.Tag = GalraTec.Core.Models.ManufacturingGroupsEnum.ResearchMeGroup;
            this.olvResearchMEColumn.Text = "Research ME";
            this.olvResearchMEColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvResearchMEColumn.ToolTipText = "ME research jobs";
            this.olvResearchMEColumn.Width = 90;
            // 
            // olvResearchTEColumn
            // 
            this.olvResearchTEColumn.AspectName = "ResearchTE";
            this.olvResearchTEColumn.Hideable = false;
            this.olvResearchTEColumn.MinimumWidth = 90;
            this.olvResearchTEColumn.Tag = GalraTec.Core.Models.ManufacturingGroupsEnum.ResearchTeGroup;
            this.olvResearchTEColumn.Text = "Research TE";
            this.olvResearchTEColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvResearchTEColumn.ToolTipText = "TE research jobs";
            this.olvResearchTEColumn.Width = 90;
            // 
            // olvFillColumn
            // 
            this.olvFillColumn.FillsFreeSpace = true;
            this.olvFillColumn.Groupable = false;
            this.olvFillColumn.Hideable = false;
            this.olvFillColumn.Searchable = false;
            this.olvFillColumn.ShowTextInHeader = false;
            this.olvFillColumn.Sortable = false;
            this.olvFillColumn.Text = "Fill column";
            this.olvFillColumn.UseFiltering = false;
            // 
            // profilesHeaderPanel
            // 
            this.profilesHeaderPanel.AutoSize = true;
            this.profilesHeaderPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.profilesHeaderPanel.ColumnCount = 12;
            this.profilesHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.profilesHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.profilesHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.profilesHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.profilesHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.profilesHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.profilesHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.profilesHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.profilesHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.profilesHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.profilesHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.profilesHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.profilesHeaderPanel.Controls.Add(this.addAunerProfileButton, 10, 1);
            this.profilesHeaderPanel.Controls.Add(this.deleteFacilityButton, 7, 1);
            this.profilesHeaderPanel.Controls.Add(this.renameProfileButton, 4, 1);
            this.profilesHeaderPanel.Controls.Add(this.deleteProfileButton, 5, 1);
            this.profilesHeaderPanel.Controls.Add(this.addFacilityButton, 6, 1);
            this.profilesHeaderPanel.Controls.Add(this.newProfileButton, 3, 1);
            this.profilesHeaderPanel.Controls.Add(this.profileCombo, 2, 1);
            this.profilesHeaderPanel.Controls.Add(this.selectProfileLabel, 1, 1);
            this.profilesHeaderPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.profilesHeaderPanel.Location = new System.Drawing.Point(0, 0);
            this.profilesHeaderPanel.Name = "profilesHeaderPanel";
            this.profilesHeaderPanel.RowCount = 3;
            this.profilesHeaderPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.profilesHeaderPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.profilesHeaderPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.profilesHeaderPanel.Size = new System.Drawing.Size(1283, 34);
            this.profilesHeaderPanel.TabIndex = 3;
            // 
            // addAunerProfileButton
            // 
            this.addAunerProfileButton.AutoSize = true;
            this.addAunerProfileButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.addAunerProfileButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.addAunerProfileButton.Location = new System.Drawing.Point(1096, 6);
            this.addAunerProfileButton.Margin = new System.Windows.Forms.Padding(1);
            this.addAunerProfileButton.Name = "addAunerProfileButton";
            this.addAunerProfileButton.Size = new System.Drawing.Size(181, 25);
            this.addAunerProfileButton.TabIndex = 72;
            this.addAunerProfileButton.Text = "Add/Reset EG Foundries Profile";
            this.toolTip1.SetToolTip(this.addAunerProfileButton, "Adds or resets the GalraTec Foundries profile for the Auner manufacturing freeport" +
        "");
            this.addAunerProfileButton.UseVisualStyleBackColor = true;
            this.addAunerProfileButton.Click += new System.EventHandler(this.AddAunerProfileButton_Click);
            // 
            // deleteFacilityButton
            // 
            this.deleteFacilityButton.AutoSize = true;
            this.deleteFacilityButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.deleteFacilityButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deleteFacilityButton.Enabled = false;
            this.deleteFacilityButton.Location = new System.Drawing.Point(713, 6);
            this.deleteFacilityButton.Margin = new System.Windows.Forms.Padding(1);
            this.deleteFacilityButton.Name = "deleteFacilityButton";
            this.deleteFacilityButton.Size = new System.Drawing.Size(90, 25);
            this.deleteFacilityButton.TabIndex = 71;
            this.deleteFacilityButton.Text = "Delete Facility";
            this.toolTip1.SetToolTip(this.deleteFacilityButton, "Deletes the currently selected Facility");
            this.deleteFacilityButton.UseVisualStyleBackColor = true;
            this.deleteFacilityButton.Click += new System.EventHandler(this.DeleteFacilityButton_Click);
            // 
            // renameProfileButton
            // 
            this.renameProfileButton.AutoSize = true;
            this.renameProfileButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.renameProfileButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.renameProfileButton.Enabled = false;
            this.renameProfileButton.Location = new System.Drawing.Point(407, 6);
            this.renameProfileButton.Margin = new System.Windows.Forms.Padding(1);
            this.renameProfileButton.Name = "renameProfileButton";
            this.renameProfileButton.Size = new System.Drawing.Size(106, 25);
            this.renameProfileButton.TabIndex = 69;
            this.renameProfileButton.Text = "Rename Profile...";
            this.toolTip1.SetToolTip(this.renameProfileButton, "Rename the currently selected Profile");
            this.renameProfileButton.UseVisualStyleBackColor = true;
            this.renameProfileButton.Click += new System.EventHandler(this.RenameProfileButton_Click);
            // 
            // deleteProfileButton
            // 
            this.deleteProfileButton.AutoSize = true;
            this.deleteProfileButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.deleteProfileButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deleteProfileButton.Enabled = false;
            this.deleteProfileButton.Location = new System.Drawing.Point(515, 6);
            this.deleteProfileButton.Margin = new System.Windows.Forms.Padding(1);
            this.deleteProfileButton.Name = "deleteProfileButton";
            this.deleteProfileButton.Size = new System.Drawing.Size(87, 25);
            this.deleteProfileButton.TabIndex = 70;
            this.deleteProfileButton.Text = "Delete Profile";
            this.toolTip1.SetToolTip(this.deleteProfileButton, "Deletes the currently selected Profile");
            this.deleteProfileButton.UseVisualStyleBackColor = true;
            this.deleteProfileButton.Click += new System.EventHandler(this.DeleteProfileButton_Click);
            // 
            // addFacilityButton
            // 
            this.addFacilityButton.AutoSize = true;
            this.addFacilityButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.addFacilityButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.addFacilityButton.Enabled = false;
            this.addFacilityButton.Location = new System.Drawing.Point(623, 6);
            this.addFacilityButton.Margin = new System.Windows.Forms.Padding(20, 1, 1, 1);
            this.addFacilityButton.Name = "addFacilityButton";
            this.addFacilityButton.Size = new System.Drawing.Size(88, 25);
            this.addFacilityButton.TabIndex = 68;
            this.addFacilityButton.Text = "Add Facility...";
            this.toolTip1.SetToolTip(this.addFacilityButton, "Add a new Facility to the currently selected profile");
            this.addFacilityButton.UseVisualStyleBackColor = true;
            this.addFacilityButton.Click += new System.EventHandler(this.AddFacilityButton_Click);
            // 
            // newProfileButton
            // 
            this.newProfileButton.AutoSize = true;
            this.newProfileButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.newProfileButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newProfileButton.Location = new System.Drawing.Point(318, 6);
            this.newProfileButton.Margin = new System.Windows.Forms.Padding(20, 1, 1, 1);
            this.newProfileButton.Name = "newProfileButton";
            this.newProfileButton.Size = new System.Drawing.Size(87, 25);
            this.newProfileButton.TabIndex = 67;
            this.newProfileButton.Text = "New Profile...";
            this.toolTip1.SetToolTip(this.newProfileButton, "Create a new profile");
            this.newProfileButton.UseVisualStyleBackColor = true;
            this.newProfileButton.Click += new System.EventHandler(this.NewProfileButton_Click);
            // 
            // profileCombo
            // 
            this.profileCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.profileCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.profileCombo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.profileCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.profileCombo.DropDownWidth = 120;
            this.profileCombo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.profileCombo.FormattingEnabled = true;
            this.profileCombo.Location = new System.Drawing.Point(47, 6);
            this.profileCombo.Margin = new System.Windows.Forms.Padding(1);
            this.profileCombo.Name = "profileCombo";
            this.profileCombo.Size = new System.Drawing.Size(250, 23);
            this.profileCombo.TabIndex = 65;
            // 
            // selectProfileLabel
            // 
            this.selectProfileLabel.AutoSize = true;
            this.selectProfileLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectProfileLabel.Location = new System.Drawing.Point(5, 5);
            this.selectProfileLabel.Margin = new System.Windows.Forms.Padding(0);
            this.selectProfileLabel.Name = "selectProfileLabel";
            this.selectProfileLabel.Size = new System.Drawing.Size(41, 27);
            this.selectProfileLabel.TabIndex = 66;
            this.selectProfileLabel.Text = "Profile";
            this.selectProfileLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // detailsSplitter
            // 
            this.detailsSplitter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.detailsSplitter.Location = new System.Drawing.Point(0, 285);
            this.detailsSplitter.Margin = new System.Windows.Forms.Padding(2);
            this.detailsSplitter.Name = "detailsSplitter";
            this.detailsSplitter.Size = new System.Drawing.Size(1283, 4);
            this.detailsSplitter.TabIndex = 9;
            this.detailsSplitter.TabStop = false;
            // 
            // facilityDetailsPanel
            // 
            this.facilityDetailsPanel.Controls.Add(this.fittingDetailsPanel);
            this.facilityDetailsPanel.Controls.Add(this.lowerDetailsSplitter);
            this.facilityDetailsPanel.Controls.Add(this.facilityDetailsHeaderPanel);
            this.facilityDetailsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.facilityDetailsPanel.Location = new System.Drawing.Point(0, 289);
            this.facilityDetailsPanel.Margin = new System.Windows.Forms.Padding(1);
            this.facilityDetailsPanel.Name = "facilityDetailsPanel";
            this.facilityDetailsPanel.Size = new System.Drawing.Size(1283, 350);
            this.facilityDetailsPanel.TabIndex = 10;
            // 
            // fittingDetailsPanel
            // 
            this.fittingDetailsPanel.ColumnCount = 3;
            this.fittingDetailsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.fittingDetailsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.fittingDetailsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.fittingDetailsPanel.Controls.Add(this.rigBonusSection, 2, 0);
            this.fittingDetailsPanel.Controls.Add(this.facilityBonusSection, 0, 0);
            this.fittingDetailsPanel.Controls.Add(this.fittingHeaderPanel, 1, 0);
            this.fittingDetailsPanel.Controls.Add(this.strRigEffectsListView, 2, 1);
            this.fittingDetailsPanel.Controls.Add(this.strEffectsListView, 0, 1);
            this.fittingDetailsPanel.Controls.Add(this.strFittingListView, 1, 1);
            this.fittingDetailsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fittingDetailsPanel.Location = new System.Drawing.Point(0, 73);
            this.fittingDetailsPanel.Margin = new System.Windows.Forms.Padding(1);
            this.fittingDetailsPanel.Name = "fittingDetailsPanel";
            this.fittingDetailsPanel.RowCount = 2;
            this.fittingDetailsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.fittingDetailsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.fittingDetailsPanel.Size = new System.Drawing.Size(1283, 277);
            this.fittingDetailsPanel.TabIndex = 1;
            // 
            // rigBonusSection
            // 
            this.rigBonusSection.AutoSize = true;
            this.rigBonusSection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rigBonusSection.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.rigBonusSection.Location = new System.Drawing.Point(837, 1);
            this.rigBonusSection.Margin = new System.Windows.Forms.Padding(4, 1, 1, 1);
            this.rigBonusSection.Name = "rigBonusSection";
            this.rigBonusSection.Size = new System.Drawing.Size(445, 22);
            this.rigBonusSection.TabIndex = 39;
            this.rigBonusSection.Text = "R I G   E F F E C T S";
            this.rigBonusSection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // facilityBonusSection
            // 
            this.facilityBonusSection.AutoSize = true;
            this.facilityBonusSection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.facilityBonusSection.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.facilityBonusSection.Location = new System.Drawing.Point(4, 1);
            this.facilityBonusSection.Margin = new System.Windows.Forms.Padding(4, 1, 1, 1);
            this.facilityBonusSection.Name = "facilityBonusSection";
            this.facilityBonusSection.Size = new System.Drawing.Size(251, 22);
            this.facilityBonusSection.TabIndex = 38;
            this.facilityBonusSection.Text = "F A C I L I T Y   B O N U S";
            this.facilityBonusSection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fittingHeaderPanel
            // 
            this.fittingHeaderPanel.AutoSize = true;
            this.fittingHeaderPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fittingHeaderPanel.ColumnCount = 8;
            this.fittingHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.fittingHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.fittingHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.fittingHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.fittingHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.fittingHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.fittingHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.fittingHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.fittingHeaderPanel.Controls.Add(this.onlyRigSlotsCheck, 2, 0);
            this.fittingHeaderPanel.Controls.Add(this.fittingImportButton, 1, 0);
            this.fittingHeaderPanel.Controls.Add(this.fittingSection, 1, 0);
            this.fittingHeaderPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fittingHeaderPanel.Location = new System.Drawing.Point(256, 0);
            this.fittingHeaderPanel.Margin = new System.Windows.Forms.Padding(0);
            this.fittingHeaderPanel.Name = "fittingHeaderPanel";
            this.fittingHeaderPanel.RowCount = 1;
            this.fittingHeaderPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.fittingHeaderPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.fittingHeaderPanel.Size = new System.Drawing.Size(577, 24);
            this.fittingHeaderPanel.TabIndex = 7;
            // 
            // onlyRigSlotsCheck
            // 
            this.onlyRigSlotsCheck.AutoSize = true;
            this.onlyRigSlotsCheck.Dock = System.Windows.Forms.DockStyle.Fill;
            this.onlyRigSlotsCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.onlyRigSlotsCheck.Location = new System.Drawing.Point(207, 1);
            this.onlyRigSlotsCheck.Margin = new System.Windows.Forms.Padding(10, 1, 1, 1);
            this.onlyRigSlotsCheck.Name = "onlyRigSlotsCheck";
            this.onlyRigSlotsCheck.Size = new System.Drawing.Size(128, 22);
            this.onlyRigSlotsCheck.TabIndex = 54;
            this.onlyRigSlotsCheck.Text = "Only Show Rig Slots";
            this.onlyRigSlotsCheck.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.onlyRigSlotsCheck.UseVisualStyleBackColor = true;
            // 
            // fittingImportButton
            // 
            this.fittingImportButton.Image = global::GalraTec.Core.UI.Properties.Resources.download;
            this.fittingImportButton.Location = new System.Drawing.Point(164, 0);
            this.fittingImportButton.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.fittingImportButton.Name = "fittingImportButton";
            this.fittingImportButton.Padding = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.fittingImportButton.Size = new System.Drawing.Size(26, 24);
            this.fittingImportButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.fittingImportButton.TabIndex = 39;
            this.fittingImportButton.TabStop = false;
            this.toolTip1.SetToolTip(this.fittingImportButton, "Import from clipboard");
            // 
            // fittingSection
            // 
            this.fittingSection.AutoSize = true;
            this.fittingSection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fittingSection.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.fittingSection.Location = new System.Drawing.Point(6, 1);
            this.fittingSection.Margin = new System.Windows.Forms.Padding(1);
            this.fittingSection.Name = "fittingSection";
            this.fittingSection.Size = new System.Drawing.Size(150, 22);
            this.fittingSection.TabIndex = 38;
            this.fittingSection.Text = "F A C I L I T Y   F I T T I N G";
            this.fittingSection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // strRigEffectsListView
            // 
            this.strRigEffectsListView.AllColumns.Add(this.strBonusesGroupColumn);
            this.strRigEffectsListView.AllColumns.Add(this.strBonusesMeColumn);
            this.strRigEffectsListView.AllColumns.Add(this.strBonusesTeColumn);
            this.strRigEffectsListView.AllColumns.Add(this.strBonusesCostColumn);
            this.strRigEffectsListView.AllColumns.Add(this.strBonusesFillColumn);
            this.strRigEffectsListView.AllowColumnReorder = true;
            this.strRigEffectsListView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.strRigEffectsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.strBonusesGroupColumn,
            this.strBonusesMeColumn,
            this.strBonusesTeColumn,
            this.strBonusesCostColumn,
            this.strBonusesFillColumn});
            this.strRigEffectsListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.strRigEffectsListView.EmptyListMsg = "no rig effects found";
            this.strRigEffectsListView.FullRowSelect = true;
            this.strRigEffectsListView.IncludeColumnHeadersInCopy = true;
            this.strRigEffectsListView.Location = new System.Drawing.Point(833, 24);
            this.strRigEffectsListView.Margin = new System.Windows.Forms.Padding(0);
            this.strRigEffectsListView.Name = "strRigEffectsListView";
            this.strRigEffectsListView.ShowCommandMenuOnRightClick = true;
            this.strRigEffectsListView.ShowGroups = false;
            this.strRigEffectsListView.Size = new System.Drawing.Size(450, 253);
            this.strRigEffectsListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.strRigEffectsListView.TabIndex = 2;
            this.strRigEffectsListView.TriggerCellOverEventsWhenOverHeader = false;
            this.strRigEffectsListView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
            this.strRigEffectsListView.UseFilterIndicator = true;
            this.strRigEffectsListView.UseFiltering = true;
            this.strRigEffectsListView.UseOverlays = false;
            this.strRigEffectsListView.View = System.Windows.Forms.View.Details;
            this.strRigEffectsListView.VirtualMode = true;
            // 
            // strBonusesGroupColumn
            // 
            this.strBonusesGroupColumn.AspectName = "Group";
            this.strBonusesGroupColumn.MaximumWidth = 295;
            this.strBonusesGroupColumn.MinimumWidth = 295;
            this.strBonusesGroupColumn.Text = "Manufacturing Group";
            this.strBonusesGroupColumn.Width = 295;
            // 
            // strBonusesMeColumn
            // 
            this.strBonusesMeColumn.AspectName = "ME";
            this.strBonusesMeColumn.AspectToStringFormat = "{0:#,0.# %; -#;\'-\'}";
            this.strBonusesMeColumn.MinimumWidth = 100;
            this.strBonusesMeColumn.Text = "ME";
            this.strBonusesMeColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.strBonusesMeColumn.Width = 100;
            // 
            // strBonusesTeColumn
            // 
            this.strBonusesTeColumn.AspectName = "TE";
            this.strBonusesTeColumn.AspectToStringFormat = "{0:#,0.# %; -#;\'-\'}";
            this.strBonusesTeColumn.MinimumWidth = 100;
            this.strBonusesTeColumn.Text = "TE";
            this.strBonusesTeColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.strBonusesTeColumn.Width = 100;
            // 
            // strBonusesCostColumn
            // 
            this.strBonusesCostColumn.AspectName = "CostBonus";
            this.strBonusesCostColumn.AspectToStringFormat = "{0:#,0.# %; -#;\'-\'}";
            this.strBonusesCostColumn.MinimumWidth = 120;
            this.strBonusesCostColumn.Text = "Cost";
            this.strBonusesCostColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.strBonusesCostColumn.Width = 120;
            // 
            // strBonusesFillColumn
            // 
            this.strBonusesFillColumn.FillsFreeSpace = true;
            this.strBonusesFillColumn.Groupable = false;
            this.strBonusesFillColumn.Hideable = false;
            this.strBonusesFillColumn.Searchable = false;
            this.strBonusesFillColumn.ShowTextInHeader = false;
            this.strBonusesFillColumn.Sortable = false;
            this.strBonusesFillColumn.Text = "Fill column";
            this.strBonusesFillColumn.UseFiltering = false;
            // 
            // strEffectsListView
            // 
            this.strEffectsListView.AllColumns.Add(this.strEffectsNameColumn);
            this.strEffectsListView.AllColumns.Add(this.strEffectsValueColumn);
            this.strEffectsListView.AllColumns.Add(this.strEffectsFillColumn);
            this.strEffectsListView.AllowColumnReorder = true;
            this.strEffectsListView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.strEffectsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.strEffectsNameColumn,
            this.strEffectsValueColumn,
            this.strEffectsFillColumn});
            this.strEffectsListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.strEffectsListView.EmptyListMsg = "no facility effects";
            this.strEffectsListView.FullRowSelect = true;
            this.strEffectsListView.IncludeColumnHeadersInCopy = true;
            this.strEffectsListView.Location = new System.Drawing.Point(0, 24);
            this.strEffectsListView.Margin = new System.Windows.Forms.Padding(0);
            this.strEffectsListView.Name = "strEffectsListView";
            this.strEffectsListView.ShowCommandMenuOnRightClick = true;
            this.strEffectsListView.ShowGroups = false;
            this.strEffectsListView.Size = new System.Drawing.Size(256, 253);
            this.strEffectsListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.strEffectsListView.TabIndex = 3;
            this.strEffectsListView.TriggerCellOverEventsWhenOverHeader = false;
            this.strEffectsListView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
            this.strEffectsListView.UseFilterIndicator = true;
            this.strEffectsListView.UseFiltering = true;
            this.strEffectsListView.UseOverlays = false;
            this.strEffectsListView.View = System.Windows.Forms.View.Details;
            this.strEffectsListView.VirtualMode = true;
            // 
            // strEffectsNameColumn
            // 
            this.strEffectsNameColumn.AspectName = "Effect";
            this.strEffectsNameColumn.MaximumWidth = 195;
            this.strEffectsNameColumn.MinimumWidth = 195;
            this.strEffectsNameColumn.Text = "Effect";
            this.strEffectsNameColumn.Width = 195;
            // 
            // strEffectsValueColumn
            // 
            this.strEffectsValueColumn.AspectName = "Value";
            this.strEffectsValueColumn.AspectToStringFormat = "{0:#,#.# %}";
            this.strEffectsValueColumn.MinimumWidth = 100;
            this.strEffectsValueColumn.Text = "Value";
            this.strEffectsValueColumn.Width = 100;
            // 
            // strEffectsFillColumn
            // 
            this.strEffectsFillColumn.FillsFreeSpace = true;
            this.strEffectsFillColumn.Groupable = false;
            this.strEffectsFillColumn.Hideable = false;
            this.strEffectsFillColumn.Searchable = false;
            this.strEffectsFillColumn.ShowTextInHeader = false;
            this.strEffectsFillColumn.Sortable = false;
            this.strEffectsFillColumn.Text = "Fill column";
            this.strEffectsFillColumn.UseFiltering = false;
            // 
            // strFittingListView
            // 
            this.strFittingListView.AllColumns.Add(this.strFittingSlotColumn);
            this.strFittingListView.AllColumns.Add(this.strFittingModuleColumn);
            this.strFittingListView.AllColumns.Add(this.strFittingFillColumn);
            this.strFittingListView.AllowColumnReorder = true;
            this.strFittingListView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.strFittingListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.strFittingSlotColumn,
            this.strFittingModuleColumn,
            this.strFittingFillColumn});
            this.strFittingListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.strFittingListView.EmptyListMsg = "no facility fitting found";
            this.strFittingListView.FullRowSelect = true;
            this.strFittingListView.IncludeColumnHeadersInCopy = true;
            this.strFittingListView.Location = new System.Drawing.Point(256, 24);
            this.strFittingListView.Margin = new System.Windows.Forms.Padding(0);
            this.strFittingListView.Name = "strFittingListView";
            this.strFittingListView.ShowCommandMenuOnRightClick = true;
            this.strFittingListView.ShowGroups = false;
            this.strFittingListView.Size = new System.Drawing.Size(577, 253);
            this.strFittingListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.strFittingListView.TabIndex = 3;
            this.strFittingListView.TriggerCellOverEventsWhenOverHeader = false;
            this.strFittingListView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
            this.strFittingListView.UseFilterIndicator = true;
            this.strFittingListView.UseFiltering = true;
            this.strFittingListView.UseOverlays = false;
            this.strFittingListView.View = System.Windows.Forms.View.Details;
            this.strFittingListView.VirtualMode = true;
            // 
            // strFittingSlotColumn
            // 
            this.strFittingSlotColumn.AspectName = "Slot";
            this.strFittingSlotColumn.MaximumWidth = 130;
            this.strFittingSlotColumn.MinimumWidth = 130;
            this.strFittingSlotColumn.Text = "Slot";
            this.strFittingSlotColumn.Width = 130;
            // 
            // strFittingModuleColumn
            // 
            this.strFittingModuleColumn.AspectName = "Module";
            this.strFittingModuleColumn.MinimumWidth = 600;
            this.strFittingModuleColumn.Text = "Module";
            this.strFittingModuleColumn.Width = 600;
            // 
            // strFittingFillColumn
            // 
            this.strFittingFillColumn.FillsFreeSpace = true;
            this.strFittingFillColumn.Groupable = false;
            this.strFittingFillColumn.Hideable = false;
            this.strFittingFillColumn.Searchable = false;
            this.strFittingFillColumn.ShowTextInHeader = false;
            this.strFittingFillColumn.Sortable = false;
            this.strFittingFillColumn.Text = "Fill column";
            this.strFittingFillColumn.UseFiltering = false;
            // 
            // lowerDetailsSplitter
            // 
            this.lowerDetailsSplitter.Dock = System.Windows.Forms.DockStyle.Top;
            this.lowerDetailsSplitter.Enabled = false;
            this.lowerDetailsSplitter.Location = new System.Drawing.Point(0, 71);
            this.lowerDetailsSplitter.Margin = new System.Windows.Forms.Padding(1);
            this.lowerDetailsSplitter.Name = "lowerDetailsSplitter";
            this.lowerDetailsSplitter.Size = new System.Drawing.Size(1283, 2);
            this.lowerDetailsSplitter.TabIndex = 46;
            this.lowerDetailsSplitter.TabStop = false;
            // 
            // facilityDetailsHeaderPanel
            // 
            this.facilityDetailsHeaderPanel.AutoSize = true;
            this.facilityDetailsHeaderPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.facilityDetailsHeaderPanel.ColumnCount = 13;
            this.facilityDetailsHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.facilityDetailsHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.facilityDetailsHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.facilityDetailsHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.facilityDetailsHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.facilityDetailsHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.facilityDetailsHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.facilityDetailsHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.facilityDetailsHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.facilityDetailsHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.facilityDetailsHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.facilityDetailsHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.facilityDetailsHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.facilityDetailsHeaderPanel.Controls.Add(this.fwBonusLabel, 10, 1);
            this.facilityDetailsHeaderPanel.Controls.Add(this.fwBonusValue, 11, 1);
            this.facilityDetailsHeaderPanel.Controls.Add(this.strTaxValue, 3, 1);
            this.facilityDetailsHeaderPanel.Controls.Add(this.strTaxLabel, 2, 1);
            this.facilityDetailsHeaderPanel.Controls.Add(this.sciResTeLabel, 6, 2);
            this.facilityDetailsHeaderPanel.Controls.Add(this.sciResTeValue, 7, 2);
            this.facilityDetailsHeaderPanel.Controls.Add(this.sciResMeLabel, 6, 1);
            this.facilityDetailsHeaderPanel.Controls.Add(this.sciResMeValue, 7, 1);
            this.facilityDetailsHeaderPanel.Controls.Add(this.sciInventLabel, 8, 1);
            this.facilityDetailsHeaderPanel.Controls.Add(this.sciInventValue, 9, 1);
            this.facilityDetailsHeaderPanel.Controls.Add(this.sciReactLabel, 8, 2);
            this.facilityDetailsHeaderPanel.Controls.Add(this.sciManuValue, 5, 1);
            this.facilityDetailsHeaderPanel.Controls.Add(this.sciReactValue, 9, 2);
            this.facilityDetailsHeaderPanel.Controls.Add(this.sciCopyLabel, 4, 2);
            this.facilityDetailsHeaderPanel.Controls.Add(this.sciManuLabel, 4, 1);
            this.facilityDetailsHeaderPanel.Controls.Add(this.sciCopyValue, 5, 2);
            this.facilityDetailsHeaderPanel.Controls.Add(this.facilityOwnerLabel, 1, 2);
            this.facilityDetailsHeaderPanel.Controls.Add(this.costIndexLabel, 4, 0);
            this.facilityDetailsHeaderPanel.Controls.Add(this.facilityTypeImage, 0, 0);
            this.facilityDetailsHeaderPanel.Controls.Add(this.facilityNameLabel, 1, 0);
            this.facilityDetailsHeaderPanel.Controls.Add(this.facilityTypeLabel, 1, 1);
            this.facilityDetailsHeaderPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.facilityDetailsHeaderPanel.Location = new System.Drawing.Point(0, 0);
            this.facilityDetailsHeaderPanel.Margin = new System.Windows.Forms.Padding(1);
            this.facilityDetailsHeaderPanel.Name = "facilityDetailsHeaderPanel";
            this.facilityDetailsHeaderPanel.RowCount = 4;
            this.facilityDetailsHeaderPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.facilityDetailsHeaderPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.facilityDetailsHeaderPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.facilityDetailsHeaderPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.facilityDetailsHeaderPanel.Size = new System.Drawing.Size(1283, 71);
            this.facilityDetailsHeaderPanel.TabIndex = 0;
            // 
            // fwBonusLabel
            // 
            this.fwBonusLabel.AutoSize = true;
            this.fwBonusLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fwBonusLabel.Location = new System.Drawing.Point(1055, 19);
            this.fwBonusLabel.Margin = new System.Windows.Forms.Padding(10, 2, 1, 1);
            this.fwBonusLabel.Name = "fwBonusLabel";
            this.fwBonusLabel.Size = new System.Drawing.Size(60, 22);
            this.fwBonusLabel.TabIndex = 107;
            this.fwBonusLabel.Text = "FW Bonus";
            this.fwBonusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // fwBonusValue
            // 
            this.fwBonusValue.AutoSize = true;
            this.fwBonusValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fwBonusValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fwBonusValue.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.fwBonusValue.Location = new System.Drawing.Point(1117, 18);
            this.fwBonusValue.Margin = new System.Windows.Forms.Padding(1);
            this.fwBonusValue.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.fwBonusValue.MaximumSize = new System.Drawing.Size(75, 0);
            this.fwBonusValue.MinimumSize = new System.Drawing.Size(75, 0);
            this.fwBonusValue.Name = "fwBonusValue";
            this.fwBonusValue.ShowSymbol = true;
            this.fwBonusValue.Size = new System.Drawing.Size(75, 23);
            this.fwBonusValue.Symbol = "%";
            this.fwBonusValue.SymbolAlign = System.Windows.Forms.LeftRightAlignment.Right;
            this.fwBonusValue.TabIndex = 106;
            this.fwBonusValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.fwBonusValue.Value = new decimal(new int[] {
            14,
            0,
            0,
            131072});
            // 
            // strTaxValue
            // 
            this.strTaxValue.AutoSize = true;
            this.strTaxValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.strTaxValue.DecimalPlaces = 2;
            this.strTaxValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.strTaxValue.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.strTaxValue.Location = new System.Drawing.Point(488, 18);
            this.strTaxValue.Margin = new System.Windows.Forms.Padding(1);
            this.strTaxValue.MaximumSize = new System.Drawing.Size(75, 0);
            this.strTaxValue.MinimumSize = new System.Drawing.Size(75, 0);
            this.strTaxValue.Name = "strTaxValue";
            this.strTaxValue.ShowSymbol = true;
            this.strTaxValue.Size = new System.Drawing.Size(75, 23);
            this.strTaxValue.Symbol = "%";
            this.strTaxValue.SymbolAlign = System.Windows.Forms.LeftRightAlignment.Right;
            this.strTaxValue.TabIndex = 104;
            this.strTaxValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.strTaxValue.Value = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            // 
            // strTaxLabel
            // 
            this.strTaxLabel.AutoSize = true;
            this.strTaxLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.strTaxLabel.Location = new System.Drawing.Point(422, 19);
            this.strTaxLabel.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            this.strTaxLabel.Name = "strTaxLabel";
            this.strTaxLabel.Size = new System.Drawing.Size(64, 22);
            this.strTaxLabel.TabIndex = 103;
            this.strTaxLabel.Text = "Facility Tax";
            this.strTaxLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // sciResTeLabel
            // 
            this.sciResTeLabel.AutoSize = true;
            this.sciResTeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sciResTeLabel.Location = new System.Drawing.Point(739, 44);
            this.sciResTeLabel.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            this.sciResTeLabel.Name = "sciResTeLabel";
            this.sciResTeLabel.Size = new System.Drawing.Size(83, 24);
            this.sciResTeLabel.TabIndex = 102;
            this.sciResTeLabel.Text = "Research TE";
            this.sciResTeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sciResTeValue
            // 
            this.sciResTeValue.AutoSize = true;
            this.sciResTeValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sciResTeValue.DecimalPlaces = 2;
            this.sciResTeValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sciResTeValue.Enabled = false;
            this.sciResTeValue.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.sciResTeValue.Location = new System.Drawing.Point(824, 43);
            this.sciResTeValue.Margin = new System.Windows.Forms.Padding(1);
            this.sciResTeValue.MaximumSize = new System.Drawing.Size(75, 0);
            this.sciResTeValue.Minimum = new decimal(new int[] {
            14,
            0,
            0,
            131072});
            this.sciResTeValue.MinimumSize = new System.Drawing.Size(75, 0);
            this.sciResTeValue.Name = "sciResTeValue";
            this.sciResTeValue.ShowSymbol = true;
            this.sciResTeValue.Size = new System.Drawing.Size(75, 23);
            this.sciResTeValue.Symbol = "%";
            this.sciResTeValue.SymbolAlign = System.Windows.Forms.LeftRightAlignment.Right;
            this.sciResTeValue.TabIndex = 101;
            this.sciResTeValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.sciResTeValue.Value = new decimal(new int[] {
            14,
            0,
            0,
            131072});
            // 
            // sciResMeLabel
            // 
            this.sciResMeLabel.AutoSize = true;
            this.sciResMeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sciResMeLabel.Location = new System.Drawing.Point(748, 19);
            this.sciResMeLabel.Margin = new System.Windows.Forms.Padding(10, 2, 1, 1);
            this.sciResMeLabel.Name = "sciResMeLabel";
            this.sciResMeLabel.Size = new System.Drawing.Size(74, 22);
            this.sciResMeLabel.TabIndex = 100;
            this.sciResMeLabel.Text = "Research ME";
            this.sciResMeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sciResMeValue
            // 
            this.sciResMeValue.AutoSize = true;
            this.sciResMeValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sciResMeValue.DecimalPlaces = 2;
            this.sciResMeValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sciResMeValue.Enabled = false;
            this.sciResMeValue.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.sciResMeValue.Location = new System.Drawing.Point(824, 18);
            this.sciResMeValue.Margin = new System.Windows.Forms.Padding(1);
            this.sciResMeValue.MaximumSize = new System.Drawing.Size(75, 0);
            this.sciResMeValue.Minimum = new decimal(new int[] {
            14,
            0,
            0,
            131072});
            this.sciResMeValue.MinimumSize = new System.Drawing.Size(75, 0);
            this.sciResMeValue.Name = "sciResMeValue";
            this.sciResMeValue.ShowSymbol = true;
            this.sciResMeValue.Size = new System.Drawing.Size(75, 23);
            this.sciResMeValue.Symbol = "%";
            this.sciResMeValue.SymbolAlign = System.Windows.Forms.LeftRightAlignment.Right;
            this.sciResMeValue.TabIndex = 99;
            this.sciResMeValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.sciResMeValue.Value = new decimal(new int[] {
            14,
            0,
            0,
            131072});
            // 
            // sciInventLabel
            // 
            this.sciInventLabel.AutoSize = true;
            this.sciInventLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sciInventLabel.Location = new System.Drawing.Point(910, 19);
            this.sciInventLabel.Margin = new System.Windows.Forms.Padding(10, 2, 1, 1);
            this.sciInventLabel.Name = "sciInventLabel";
            this.sciInventLabel.Size = new System.Drawing.Size(57, 22);
            this.sciInventLabel.TabIndex = 98;
            this.sciInventLabel.Text = "Invention";
            this.sciInventLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sciInventValue
            // 
            this.sciInventValue.AutoSize = true;
            this.sciInventValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sciInventValue.DecimalPlaces = 2;
            this.sciInventValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sciInventValue.Enabled = false;
            this.sciInventValue.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.sciInventValue.Location = new System.Drawing.Point(969, 18);
            this.sciInventValue.Margin = new System.Windows.Forms.Padding(1);
            this.sciInventValue.MaximumSize = new System.Drawing.Size(75, 0);
            this.sciInventValue.Minimum = new decimal(new int[] {
            14,
            0,
            0,
            131072});
            this.sciInventValue.MinimumSize = new System.Drawing.Size(75, 0);
            this.sciInventValue.Name = "sciInventValue";
            this.sciInventValue.ShowSymbol = true;
            this.sciInventValue.Size = new System.Drawing.Size(75, 23);
            this.sciInventValue.Symbol = "%";
            this.sciInventValue.SymbolAlign = System.Windows.Forms.LeftRightAlignment.Right;
            this.sciInventValue.TabIndex = 97;
            this.sciInventValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.sciInventValue.Value = new decimal(new int[] {
            14,
            0,
            0,
            131072});
            // 
            // sciReactLabel
            // 
            this.sciReactLabel.AutoSize = true;
            this.sciReactLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sciReactLabel.Location = new System.Drawing.Point(901, 44);
            this.sciReactLabel.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            this.sciReactLabel.Name = "sciReactLabel";
            this.sciReactLabel.Size = new System.Drawing.Size(66, 24);
            this.sciReactLabel.TabIndex = 96;
            this.sciReactLabel.Text = "Reactions";
            this.sciReactLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sciManuValue
            // 
            this.sciManuValue.AutoSize = true;
            this.sciManuValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sciManuValue.DecimalPlaces = 2;
            this.sciManuValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sciManuValue.Enabled = false;
            this.sciManuValue.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.sciManuValue.Location = new System.Drawing.Point(662, 18);
            this.sciManuValue.Margin = new System.Windows.Forms.Padding(1);
            this.sciManuValue.MaximumSize = new System.Drawing.Size(75, 0);
            this.sciManuValue.Minimum = new decimal(new int[] {
            14,
            0,
            0,
            131072});
            this.sciManuValue.MinimumSize = new System.Drawing.Size(75, 0);
            this.sciManuValue.Name = "sciManuValue";
            this.sciManuValue.ShowSymbol = true;
            this.sciManuValue.Size = new System.Drawing.Size(75, 23);
            this.sciManuValue.Symbol = "%";
            this.sciManuValue.SymbolAlign = System.Windows.Forms.LeftRightAlignment.Right;
            this.sciManuValue.TabIndex = 105;
            this.sciManuValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.sciManuValue.Value = new decimal(new int[] {
            14,
            0,
            0,
            131072});
            // 
            // sciReactValue
            // 
            this.sciReactValue.AutoSize = true;
            this.sciReactValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sciReactValue.DecimalPlaces = 2;
            this.sciReactValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sciReactValue.Enabled = false;
            this.sciReactValue.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.sciReactValue.Location = new System.Drawing.Point(969, 43);
            this.sciReactValue.Margin = new System.Windows.Forms.Padding(1);
            this.sciReactValue.MaximumSize = new System.Drawing.Size(75, 0);
            this.sciReactValue.Minimum = new decimal(new int[] {
            14,
            0,
            0,
            131072});
            this.sciReactValue.MinimumSize = new System.Drawing.Size(75, 0);
            this.sciReactValue.Name = "sciReactValue";
            this.sciReactValue.ShowSymbol = true;
            this.sciReactValue.Size = new System.Drawing.Size(75, 23);
            this.sciReactValue.Symbol = "%";
            this.sciReactValue.SymbolAlign = System.Windows.Forms.LeftRightAlignment.Right;
            this.sciReactValue.TabIndex = 95;
            this.sciReactValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.sciReactValue.Value = new decimal(new int[] {
            14,
            0,
            0,
            131072});
            // 
            // sciCopyLabel
            // 
            this.sciCopyLabel.AutoSize = true;
            this.sciCopyLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sciCopyLabel.Location = new System.Drawing.Point(565, 44);
            this.sciCopyLabel.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            this.sciCopyLabel.Name = "sciCopyLabel";
            this.sciCopyLabel.Size = new System.Drawing.Size(95, 24);
            this.sciCopyLabel.TabIndex = 90;
            this.sciCopyLabel.Text = "Copying";
            this.sciCopyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sciManuLabel
            // 
            this.sciManuLabel.AutoSize = true;
            this.sciManuLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sciManuLabel.Location = new System.Drawing.Point(574, 19);
            this.sciManuLabel.Margin = new System.Windows.Forms.Padding(10, 2, 1, 1);
            this.sciManuLabel.Name = "sciManuLabel";
            this.sciManuLabel.Size = new System.Drawing.Size(86, 22);
            this.sciManuLabel.TabIndex = 89;
            this.sciManuLabel.Text = "Manufacturing";
            this.sciManuLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sciCopyValue
            // 
            this.sciCopyValue.AutoSize = true;
            this.sciCopyValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sciCopyValue.DecimalPlaces = 2;
            this.sciCopyValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sciCopyValue.Enabled = false;
            this.sciCopyValue.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.sciCopyValue.Location = new System.Drawing.Point(662, 43);
            this.sciCopyValue.Margin = new System.Windows.Forms.Padding(1);
            this.sciCopyValue.MaximumSize = new System.Drawing.Size(75, 0);
            this.sciCopyValue.Minimum = new decimal(new int[] {
            14,
            0,
            0,
            131072});
            this.sciCopyValue.MinimumSize = new System.Drawing.Size(75, 0);
            this.sciCopyValue.Name = "sciCopyValue";
            this.sciCopyValue.ShowSymbol = true;
            this.sciCopyValue.Size = new System.Drawing.Size(75, 23);
            this.sciCopyValue.Symbol = "%";
            this.sciCopyValue.SymbolAlign = System.Windows.Forms.LeftRightAlignment.Right;
            this.sciCopyValue.TabIndex = 88;
            this.sciCopyValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.sciCopyValue.Value = new decimal(new int[] {
            14,
            0,
            0,
            131072});
            // 
            // facilityOwnerLabel
            // 
            this.facilityOwnerLabel.AutoSize = true;
            this.facilityOwnerLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.facilityOwnerLabel.Location = new System.Drawing.Point(70, 42);
            this.facilityOwnerLabel.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.facilityOwnerLabel.Name = "facilityOwnerLabel";
            this.facilityOwnerLabel.Size = new System.Drawing.Size(350, 27);
            this.facilityOwnerLabel.TabIndex = 50;
            this.facilityOwnerLabel.Text = "(facility system)";
            // 
            // costIndexLabel
            // 
            this.costIndexLabel.AutoSize = true;
            this.facilityDetailsHeaderPanel.SetColumnSpan(this.costIndexLabel, 6);
            this.costIndexLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.costIndexLabel.Location = new System.Drawing.Point(565, 1);
            this.costIndexLabel.Margin = new System.Windows.Forms.Padding(1);
            this.costIndexLabel.Name = "costIndexLabel";
            this.costIndexLabel.Size = new System.Drawing.Size(479, 15);
            this.costIndexLabel.TabIndex = 48;
            this.costIndexLabel.Text = "System Cost Index";
            this.costIndexLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // facilityTypeImage
            // 
            this.facilityTypeImage.Image = global::GalraTec.Core.UI.Properties.Resources.structurebrowser;
            this.facilityTypeImage.Location = new System.Drawing.Point(1, 1);
            this.facilityTypeImage.Margin = new System.Windows.Forms.Padding(1);
            this.facilityTypeImage.Name = "facilityTypeImage";
            this.facilityDetailsHeaderPanel.SetRowSpan(this.facilityTypeImage, 3);
            this.facilityTypeImage.Size = new System.Drawing.Size(67, 67);
            this.facilityTypeImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.facilityTypeImage.TabIndex = 0;
            this.facilityTypeImage.TabStop = false;
            // 
            // facilityNameLabel
            // 
            this.facilityNameLabel.AutoSize = true;
            this.facilityNameLabel.Location = new System.Drawing.Point(70, 0);
            this.facilityNameLabel.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.facilityNameLabel.MinimumSize = new System.Drawing.Size(350, 0);
            this.facilityNameLabel.Name = "facilityNameLabel";
            this.facilityNameLabel.Size = new System.Drawing.Size(350, 15);
            this.facilityNameLabel.TabIndex = 1;
            this.facilityNameLabel.Text = "(facility name)";
            // 
            // facilityTypeLabel
            // 
            this.facilityTypeLabel.AutoSize = true;
            this.facilityTypeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.facilityTypeLabel.Location = new System.Drawing.Point(70, 17);
            this.facilityTypeLabel.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.facilityTypeLabel.Name = "facilityTypeLabel";
            this.facilityTypeLabel.Size = new System.Drawing.Size(350, 25);
            this.facilityTypeLabel.TabIndex = 49;
            this.facilityTypeLabel.Text = "(facility type)";
            // 
            // toolTip1
            // 
            this.toolTip1.BackColor = System.Drawing.Color.Black;
            this.toolTip1.ForeColor = System.Drawing.Color.LightYellow;
            this.toolTip1.OwnerDraw = true;
            this.toolTip1.ShowAlways = true;
            // 
            // IndustryProfilesUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.facilitiesListView);
            this.Controls.Add(this.detailsSplitter);
            this.Controls.Add(this.facilityDetailsPanel);
            this.Controls.Add(this.profilesHeaderPanel);
            this.Name = "IndustryProfilesUC";
            this.Size = new System.Drawing.Size(1283, 639);
            ((System.ComponentModel.ISupportInitialize)(this.facilitiesListView)).EndInit();
            this.profilesHeaderPanel.ResumeLayout(false);
            this.profilesHeaderPanel.PerformLayout();
            this.facilityDetailsPanel.ResumeLayout(false);
            this.facilityDetailsPanel.PerformLayout();
            this.fittingDetailsPanel.ResumeLayout(false);
            this.fittingDetailsPanel.PerformLayout();
            this.fittingHeaderPanel.ResumeLayout(false);
            this.fittingHeaderPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fittingImportButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.strRigEffectsListView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.strEffectsListView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.strFittingListView)).EndInit();
            this.facilityDetailsHeaderPanel.ResumeLayout(false);
            this.facilityDetailsHeaderPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fwBonusValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.strTaxValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sciResTeValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sciResMeValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sciInventValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sciManuValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sciReactValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sciCopyValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.facilityTypeImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private BrightIdeasSoftware.FastObjectListView facilitiesListView;
        private BrightIdeasSoftware.OLVColumn olvFacilityColumn;
        private BrightIdeasSoftware.OLVColumn olvSecurityColumn;
        private BrightIdeasSoftware.OLVColumn olvBasSmallShipsColumn;
        private BrightIdeasSoftware.OLVColumn olvBasMedShipsColumn;
        private BrightIdeasSoftware.OLVColumn olvBasLargeShipsColumn;
        private BrightIdeasSoftware.OLVColumn olvAdvMedShipsColumn;
        private BrightIdeasSoftware.OLVColumn olvAdvSmallShipsColumn;
        private BrightIdeasSoftware.OLVColumn olvAdvLargeShipsColumn;
        private BrightIdeasSoftware.OLVColumn olvEquipmentColumn;
        private BrightIdeasSoftware.OLVColumn olvAmmoColumn;
        private BrightIdeasSoftware.OLVColumn olvDronesColumn;
        private BrightIdeasSoftware.OLVColumn olvAdvCompColumn;
        private BrightIdeasSoftware.OLVColumn olvStructuresColumn;
        private BrightIdeasSoftware.OLVColumn olvCapCompColumn;
        private BrightIdeasSoftware.OLVColumn olvCapShipsColumn;
        private BrightIdeasSoftware.OLVColumn olvAdvCapCompColumn;
        private BrightIdeasSoftware.OLVColumn olvBioReactionsColumn;
        private BrightIdeasSoftware.OLVColumn olvCompositReactionsColumn;
        private BrightIdeasSoftware.OLVColumn olvHybridReactionsColumn;
        private BrightIdeasSoftware.OLVColumn olvInventionsColumn;
        private BrightIdeasSoftware.OLVColumn olvCopyJobsColumn;
        private BrightIdeasSoftware.OLVColumn olvResearchMEColumn;
        private BrightIdeasSoftware.OLVColumn olvResearchTEColumn;
        private BrightIdeasSoftware.OLVColumn olvFillColumn;

        private System.Windows.Forms.TableLayoutPanel profilesHeaderPanel;
        private System.Windows.Forms.ComboBox profileCombo;
        private System.Windows.Forms.Label selectProfileLabel;
        private System.Windows.Forms.Button newProfileButton;
        private System.Windows.Forms.Button addFacilityButton;

        private System.Windows.Forms.Panel facilityDetailsPanel;
        private System.Windows.Forms.Splitter detailsSplitter;

        private System.Windows.Forms.Label costIndexLabel;
        private System.Windows.Forms.Splitter sellPricesSplitter;
        private System.Windows.Forms.Splitter lowerDetailsSplitter;
        private System.Windows.Forms.TableLayoutPanel facilityDetailsHeaderPanel;
        private System.Windows.Forms.PictureBox facilityTypeImage;
        private System.Windows.Forms.Label facilityNameLabel;
        private GalraTec.Controls.CurrencyUpDown sciCopyValue;
        private System.Windows.Forms.Label facilityOwnerLabel;
        private System.Windows.Forms.Label facilityTypeLabel;
        private System.Windows.Forms.Label sciResTeLabel;
        private GalraTec.Controls.CurrencyUpDown sciResTeValue;
        private System.Windows.Forms.Label sciResMeLabel;
        private GalraTec.Controls.CurrencyUpDown sciResMeValue;
        private System.Windows.Forms.Label sciInventLabel;
        private GalraTec.Controls.CurrencyUpDown sciInventValue;
        private System.Windows.Forms.Label sciReactLabel;
        private GalraTec.Controls.CurrencyUpDown sciReactValue;
        private System.Windows.Forms.Label sciCopyLabel;
        private System.Windows.Forms.Label sciManuLabel;

        private System.Windows.Forms.TableLayoutPanel fittingDetailsPanel;
        private BrightIdeasSoftware.FastObjectListView strFittingListView;
        private BrightIdeasSoftware.OLVColumn strFittingSlotColumn;
        private BrightIdeasSoftware.OLVColumn strFittingModuleColumn;
        private BrightIdeasSoftware.OLVColumn strFittingFillColumn;
        private BrightIdeasSoftware.FastObjectListView strEffectsListView;
        private BrightIdeasSoftware.OLVColumn strEffectsNameColumn;
        private BrightIdeasSoftware.OLVColumn strEffectsValueColumn;
        private BrightIdeasSoftware.OLVColumn strEffectsFillColumn;
        private BrightIdeasSoftware.FastObjectListView strRigEffectsListView;
        private BrightIdeasSoftware.OLVColumn strBonusesGroupColumn;
        private BrightIdeasSoftware.OLVColumn strBonusesMeColumn;
        private BrightIdeasSoftware.OLVColumn strBonusesTeColumn;
        private BrightIdeasSoftware.OLVColumn strBonusesCostColumn;
        private BrightIdeasSoftware.OLVColumn strBonusesFillColumn;
        private GalraTec.Controls.CurrencyUpDown strTaxValue;
        private System.Windows.Forms.Label strTaxLabel;
        private System.Windows.Forms.TableLayoutPanel fittingHeaderPanel;
        private System.Windows.Forms.Label fittingSection;
        private System.Windows.Forms.Label rigBonusSection;
        private System.Windows.Forms.Label facilityBonusSection;
        private System.Windows.Forms.PictureBox fittingImportButton;
        private GalraTec.Controls.ToolTipEx toolTip1;
        private GalraTec.Controls.CurrencyUpDown sciManuValue;
        private System.Windows.Forms.Button renameProfileButton;
        private System.Windows.Forms.Button deleteProfileButton;
        private System.Windows.Forms.Button deleteFacilityButton;
        private System.Windows.Forms.CheckBox onlyRigSlotsCheck;
        private System.Windows.Forms.Label fwBonusLabel;
        private GalraTec.Controls.CurrencyUpDown fwBonusValue;
        private System.Windows.Forms.Button addAunerProfileButton;
    }
}
