namespace GalraTec.Core.UI.Workspace.GalraTecSettings;

partial class YamlLoaderPane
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

    private void InitializeComponent()
    {
        topLayoutPanel = new TableLayoutPanel();
        sdeDirectoryLabel = new Label();
        sdeDirectoryValue = new TextBox();
        browseButton = new Button();
        loadAllButton = new Button();
        exportPackVolButton = new Button();
        importPackVolButton = new Button();
        statusLabel = new Label();
        filesLayoutPanel = new TableLayoutPanel();
        iconFileLabel = new Label();
        iconFileValue = new TextBox();
        categoriesFileLabel = new Label();
        categoriesFileValue = new TextBox();
        groupsFileLabel = new Label();
        groupsFileValue = new TextBox();
        racesFileLabel = new Label();
        racesFileValue = new TextBox();
        bloodlinesFileLabel = new Label();
        bloodlinesFileValue = new TextBox();
        typesFileLabel = new Label();
        typesFileValue = new TextBox();
        traitsFileLabel = new Label();
        traitsFileValue = new TextBox();
        masteriesFileLabel = new Label();
        masteriesFileValue = new TextBox();
        marketGroupsFileLabel = new Label();
        marketGroupsFileValue = new TextBox();
        regionsFileLabel = new Label();
        regionsFileValue = new TextBox();
        constellationsFileLabel = new Label();
        constellationsFileValue = new TextBox();
        systemsFileLabel = new Label();
        systemsFileValue = new TextBox();
        starsFileLabel = new Label();
        starsFileValue = new TextBox();
        planetsFileLabel = new Label();
        planetsFileValue = new TextBox();
        moonsFileLabel = new Label();
        moonsFileValue = new TextBox();
        beltsFileLabel = new Label();
        beltsFileValue = new TextBox();
        npcCorpsFileLabel = new Label();
        npcCorpsFileValue = new TextBox();
        factionsFileLabel = new Label();
        factionsFileValue = new TextBox();
        typeMaterialsFileLabel = new Label();
        typeMaterialsFileValue = new TextBox();
        blueprintsFileLabel = new Label();
        blueprintsFileValue = new TextBox();
        dogmaAttributesFileLabel = new Label();
        dogmaAttributesFileValue = new TextBox();
        dogmaEffectsFileLabel = new Label();
        dogmaEffectsFileValue = new TextBox();
        typeDogmaFileLabel = new Label();
        typeDogmaFileValue = new TextBox();
        metaGroupsFileLabel = new Label();
        metaGroupsFileValue = new TextBox();
        certificatesFileLabel = new Label();
        certificatesFileValue = new TextBox();
        agentsFileLabel = new Label();
        agentsFileValue = new TextBox();
        stationsFileLabel = new Label();
        stationsFileValue = new TextBox();
        stationOpsFileLabel = new Label();
        stationOpsFileValue = new TextBox();
        researchAgentsFileLabel = new Label();
        researchAgentsFileValue = new TextBox();
        topLayoutPanel.SuspendLayout();
        filesLayoutPanel.SuspendLayout();
        SuspendLayout();
        // 
        // topLayoutPanel
        // 
        topLayoutPanel.AutoSize = true;
        topLayoutPanel.ColumnCount = 6;
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        topLayoutPanel.Controls.Add(sdeDirectoryLabel, 0, 0);
        topLayoutPanel.Controls.Add(sdeDirectoryValue, 1, 0);
        topLayoutPanel.Controls.Add(browseButton, 2, 0);
        topLayoutPanel.Controls.Add(loadAllButton, 3, 0);
        topLayoutPanel.Controls.Add(exportPackVolButton, 4, 0);
        topLayoutPanel.Controls.Add(importPackVolButton, 5, 0);
        topLayoutPanel.Controls.Add(statusLabel, 1, 1);
        topLayoutPanel.SetColumnSpan(statusLabel, 5);
        topLayoutPanel.Dock = DockStyle.Top;
        topLayoutPanel.Location = new System.Drawing.Point(0, 0);
        topLayoutPanel.Name = "topLayoutPanel";
        topLayoutPanel.Padding = new Padding(4);
        topLayoutPanel.RowCount = 2;
        topLayoutPanel.RowStyles.Add(new RowStyle());
        topLayoutPanel.RowStyles.Add(new RowStyle());
        topLayoutPanel.Size = new System.Drawing.Size(900, 64);
        topLayoutPanel.TabIndex = 0;
        // 
        // sdeDirectoryLabel
        // 
        sdeDirectoryLabel.AutoSize = true;
        sdeDirectoryLabel.Dock = DockStyle.Fill;
        sdeDirectoryLabel.Name = "sdeDirectoryLabel";
        sdeDirectoryLabel.Text = "Static Data Folder";
        sdeDirectoryLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // sdeDirectoryValue
        // 
        sdeDirectoryValue.BorderStyle = BorderStyle.FixedSingle;
        sdeDirectoryValue.Dock = DockStyle.Fill;
        sdeDirectoryValue.Name = "sdeDirectoryValue";
        sdeDirectoryValue.ReadOnly = true;
        sdeDirectoryValue.TabStop = false;
        // 
        // browseButton
        // 
        browseButton.AutoSize = true;
        browseButton.Name = "browseButton";
        browseButton.TabIndex = 0;
        browseButton.Text = "Browse...";
        browseButton.UseVisualStyleBackColor = true;
        browseButton.Click += BrowseButton_Click;
        // 
        // loadAllButton
        // 
        loadAllButton.AutoSize = true;
        loadAllButton.Name = "loadAllButton";
        loadAllButton.TabIndex = 1;
        loadAllButton.Text = "Load All";
        loadAllButton.UseVisualStyleBackColor = true;
        loadAllButton.Click += LoadAllButton_Click;
        // 
        // exportPackVolButton
        // 
        exportPackVolButton.AutoSize = true;
        exportPackVolButton.Name = "exportPackVolButton";
        exportPackVolButton.TabIndex = 2;
        exportPackVolButton.Text = "Export Packaged Volumes...";
        exportPackVolButton.UseVisualStyleBackColor = true;
        exportPackVolButton.Click += ExportPackVolButton_Click;
        // 
        // importPackVolButton
        // 
        importPackVolButton.AutoSize = true;
        importPackVolButton.Name = "importPackVolButton";
        importPackVolButton.TabIndex = 3;
        importPackVolButton.Text = "Import Packaged Volumes...";
        importPackVolButton.UseVisualStyleBackColor = true;
        importPackVolButton.Click += ImportPackVolButton_Click;
        // 
        // statusLabel
        // 
        statusLabel.AutoSize = true;
        statusLabel.Dock = DockStyle.Fill;
        statusLabel.Name = "statusLabel";
        statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // filesLayoutPanel
        // 
        filesLayoutPanel.AutoScroll = true;
        filesLayoutPanel.ColumnCount = 2;
        filesLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        filesLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        filesLayoutPanel.Controls.Add(iconFileLabel, 0, 0);
        filesLayoutPanel.Controls.Add(iconFileValue, 1, 0);
        filesLayoutPanel.Controls.Add(categoriesFileLabel, 0, 1);
        filesLayoutPanel.Controls.Add(categoriesFileValue, 1, 1);
        filesLayoutPanel.Controls.Add(groupsFileLabel, 0, 2);
        filesLayoutPanel.Controls.Add(groupsFileValue, 1, 2);
        filesLayoutPanel.Controls.Add(racesFileLabel, 0, 3);
        filesLayoutPanel.Controls.Add(racesFileValue, 1, 3);
        filesLayoutPanel.Controls.Add(bloodlinesFileLabel, 0, 4);
        filesLayoutPanel.Controls.Add(bloodlinesFileValue, 1, 4);
        filesLayoutPanel.Controls.Add(typesFileLabel, 0, 5);
        filesLayoutPanel.Controls.Add(typesFileValue, 1, 5);
        filesLayoutPanel.Controls.Add(traitsFileLabel, 0, 6);
        filesLayoutPanel.Controls.Add(traitsFileValue, 1, 6);
        filesLayoutPanel.Controls.Add(masteriesFileLabel, 0, 7);
        filesLayoutPanel.Controls.Add(masteriesFileValue, 1, 7);
        filesLayoutPanel.Controls.Add(marketGroupsFileLabel, 0, 8);
        filesLayoutPanel.Controls.Add(marketGroupsFileValue, 1, 8);
        filesLayoutPanel.Controls.Add(regionsFileLabel, 0, 9);
        filesLayoutPanel.Controls.Add(regionsFileValue, 1, 9);
        filesLayoutPanel.Controls.Add(constellationsFileLabel, 0, 10);
        filesLayoutPanel.Controls.Add(constellationsFileValue, 1, 10);
        filesLayoutPanel.Controls.Add(systemsFileLabel, 0, 11);
        filesLayoutPanel.Controls.Add(systemsFileValue, 1, 11);
        filesLayoutPanel.Controls.Add(starsFileLabel, 0, 12);
        filesLayoutPanel.Controls.Add(starsFileValue, 1, 12);
        filesLayoutPanel.Controls.Add(planetsFileLabel, 0, 13);
        filesLayoutPanel.Controls.Add(planetsFileValue, 1, 13);
        filesLayoutPanel.Controls.Add(moonsFileLabel, 0, 14);
        filesLayoutPanel.Controls.Add(moonsFileValue, 1, 14);
        filesLayoutPanel.Controls.Add(beltsFileLabel, 0, 15);
        filesLayoutPanel.Controls.Add(beltsFileValue, 1, 15);
        filesLayoutPanel.Controls.Add(npcCorpsFileLabel, 0, 16);
        filesLayoutPanel.Controls.Add(npcCorpsFileValue, 1, 16);
        filesLayoutPanel.Controls.Add(factionsFileLabel, 0, 17);
        filesLayoutPanel.Controls.Add(factionsFileValue, 1, 17);
        filesLayoutPanel.Controls.Add(typeMaterialsFileLabel, 0, 18);
        filesLayoutPanel.Controls.Add(typeMaterialsFileValue, 1, 18);
        filesLayoutPanel.Controls.Add(blueprintsFileLabel, 0, 19);
        filesLayoutPanel.Controls.Add(blueprintsFileValue, 1, 19);
        filesLayoutPanel.Controls.Add(dogmaAttributesFileLabel, 0, 20);
        filesLayoutPanel.Controls.Add(dogmaAttributesFileValue, 1, 20);
        filesLayoutPanel.Controls.Add(dogmaEffectsFileLabel, 0, 21);
        filesLayoutPanel.Controls.Add(dogmaEffectsFileValue, 1, 21);
        filesLayoutPanel.Controls.Add(typeDogmaFileLabel, 0, 22);
        filesLayoutPanel.Controls.Add(typeDogmaFileValue, 1, 22);
        filesLayoutPanel.Controls.Add(metaGroupsFileLabel, 0, 23);
        filesLayoutPanel.Controls.Add(metaGroupsFileValue, 1, 23);
        filesLayoutPanel.Controls.Add(certificatesFileLabel, 0, 24);
        filesLayoutPanel.Controls.Add(certificatesFileValue, 1, 24);
        filesLayoutPanel.Controls.Add(agentsFileLabel, 0, 25);
        filesLayoutPanel.Controls.Add(agentsFileValue, 1, 25);
        filesLayoutPanel.Controls.Add(stationsFileLabel, 0, 26);
        filesLayoutPanel.Controls.Add(stationsFileValue, 1, 26);
        filesLayoutPanel.Controls.Add(stationOpsFileLabel, 0, 27);
        filesLayoutPanel.Controls.Add(stationOpsFileValue, 1, 27);
        filesLayoutPanel.Controls.Add(researchAgentsFileLabel, 0, 28);
        filesLayoutPanel.Controls.Add(researchAgentsFileValue, 1, 28);
        filesLayoutPanel.Dock = DockStyle.Fill;
        filesLayoutPanel.Location = new System.Drawing.Point(0, 64);
        filesLayoutPanel.Name = "filesLayoutPanel";
        filesLayoutPanel.Padding = new Padding(4);
        filesLayoutPanel.RowCount = 30;
        filesLayoutPanel.RowStyles.Add(new RowStyle());
        filesLayoutPanel.RowStyles.Add(new RowStyle());
        filesLayoutPanel.RowStyles.Add(new RowStyle());
        filesLayoutPanel.RowStyles.Add(new RowStyle());
        filesLayoutPanel.RowStyles.Add(new RowStyle());
        filesLayoutPanel.RowStyles.Add(new RowStyle());
        filesLayoutPanel.RowStyles.Add(new RowStyle());
        filesLayoutPanel.RowStyles.Add(new RowStyle());
        filesLayoutPanel.RowStyles.Add(new RowStyle());
        filesLayoutPanel.RowStyles.Add(new RowStyle());
        filesLayoutPanel.RowStyles.Add(new RowStyle());
        filesLayoutPanel.RowStyles.Add(new RowStyle());
        filesLayoutPanel.RowStyles.Add(new RowStyle());
        filesLayoutPanel.RowStyles.Add(new RowStyle());
        filesLayoutPanel.RowStyles.Add(new RowStyle());
        filesLayoutPanel.RowStyles.Add(new RowStyle());
        filesLayoutPanel.RowStyles.Add(new RowStyle());
        filesLayoutPanel.RowStyles.Add(new RowStyle());
        filesLayoutPanel.RowStyles.Add(new RowStyle());
        filesLayoutPanel.RowStyles.Add(new RowStyle());
        filesLayoutPanel.RowStyles.Add(new RowStyle());
        filesLayoutPanel.RowStyles.Add(new RowStyle());
        filesLayoutPanel.RowStyles.Add(new RowStyle());
        filesLayoutPanel.RowStyles.Add(new RowStyle());
        filesLayoutPanel.RowStyles.Add(new RowStyle());
        filesLayoutPanel.RowStyles.Add(new RowStyle());
        filesLayoutPanel.RowStyles.Add(new RowStyle());
        filesLayoutPanel.RowStyles.Add(new RowStyle());
        filesLayoutPanel.RowStyles.Add(new RowStyle());
        filesLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        filesLayoutPanel.Size = new System.Drawing.Size(900, 536);
        filesLayoutPanel.TabIndex = 1;
        // 
        // iconFileLabel
        // 
        iconFileLabel.AutoSize = true;
        iconFileLabel.Dock = DockStyle.Fill;
        iconFileLabel.Name = "iconFileLabel";
        iconFileLabel.Text = "Icon";
        iconFileLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // iconFileValue
        // 
        iconFileValue.BorderStyle = BorderStyle.FixedSingle;
        iconFileValue.Dock = DockStyle.Fill;
        iconFileValue.Name = "iconFileValue";
        iconFileValue.ReadOnly = true;
        iconFileValue.TabStop = false;
        // 
        // categoriesFileLabel
        // 
        categoriesFileLabel.AutoSize = true;
        categoriesFileLabel.Dock = DockStyle.Fill;
        categoriesFileLabel.Name = "categoriesFileLabel";
        categoriesFileLabel.Text = "Categories";
        categoriesFileLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // categoriesFileValue
        // 
        categoriesFileValue.BorderStyle = BorderStyle.FixedSingle;
        categoriesFileValue.Dock = DockStyle.Fill;
        categoriesFileValue.Name = "categoriesFileValue";
        categoriesFileValue.ReadOnly = true;
        categoriesFileValue.TabStop = false;
        // 
        // groupsFileLabel
        // 
        groupsFileLabel.AutoSize = true;
        groupsFileLabel.Dock = DockStyle.Fill;
        groupsFileLabel.Name = "groupsFileLabel";
        groupsFileLabel.Text = "Groups";
        groupsFileLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // groupsFileValue
        // 
        groupsFileValue.BorderStyle = BorderStyle.FixedSingle;
        groupsFileValue.Dock = DockStyle.Fill;
        groupsFileValue.Name = "groupsFileValue";
        groupsFileValue.ReadOnly = true;
        groupsFileValue.TabStop = false;
        // 
        // racesFileLabel
        // 
        racesFileLabel.AutoSize = true;
        racesFileLabel.Dock = DockStyle.Fill;
        racesFileLabel.Name = "racesFileLabel";
        racesFileLabel.Text = "Races";
        racesFileLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // racesFileValue
        // 
        racesFileValue.BorderStyle = BorderStyle.FixedSingle;
        racesFileValue.Dock = DockStyle.Fill;
        racesFileValue.Name = "racesFileValue";
        racesFileValue.ReadOnly = true;
        racesFileValue.TabStop = false;
        // 
        // bloodlinesFileLabel
        // 
        bloodlinesFileLabel.AutoSize = true;
        bloodlinesFileLabel.Dock = DockStyle.Fill;
        bloodlinesFileLabel.Name = "bloodlinesFileLabel";
        bloodlinesFileLabel.Text = "Bloodlines";
        bloodlinesFileLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // bloodlinesFileValue
        // 
        bloodlinesFileValue.BorderStyle = BorderStyle.FixedSingle;
        bloodlinesFileValue.Dock = DockStyle.Fill;
        bloodlinesFileValue.Name = "bloodlinesFileValue";
        bloodlinesFileValue.ReadOnly = true;
        bloodlinesFileValue.TabStop = false;
        // 
        // typesFileLabel
        // 
        typesFileLabel.AutoSize = true;
        typesFileLabel.Dock = DockStyle.Fill;
        typesFileLabel.Name = "typesFileLabel";
        typesFileLabel.Text = "Types";
        typesFileLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // typesFileValue
        // 
        typesFileValue.BorderStyle = BorderStyle.FixedSingle;
        typesFileValue.Dock = DockStyle.Fill;
        typesFileValue.Name = "typesFileValue";
        typesFileValue.ReadOnly = true;
        typesFileValue.TabStop = false;
        // 
        // traitsFileLabel
        // 
        traitsFileLabel.AutoSize = true;
        traitsFileLabel.Dock = DockStyle.Fill;
        traitsFileLabel.Name = "traitsFileLabel";
        traitsFileLabel.Text = "Traits";
        traitsFileLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // traitsFileValue
        // 
        traitsFileValue.BorderStyle = BorderStyle.FixedSingle;
        traitsFileValue.Dock = DockStyle.Fill;
        traitsFileValue.Name = "traitsFileValue";
        traitsFileValue.ReadOnly = true;
        traitsFileValue.TabStop = false;
        // 
        // masteriesFileLabel
        // 
        masteriesFileLabel.AutoSize = true;
        masteriesFileLabel.Dock = DockStyle.Fill;
        masteriesFileLabel.Name = "masteriesFileLabel";
        masteriesFileLabel.Text = "Masteries";
        masteriesFileLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // masteriesFileValue
        // 
        masteriesFileValue.BorderStyle = BorderStyle.FixedSingle;
        masteriesFileValue.Dock = DockStyle.Fill;
        masteriesFileValue.Name = "masteriesFileValue";
        masteriesFileValue.ReadOnly = true;
        masteriesFileValue.TabStop = false;
        // 
        // marketGroupsFileLabel
        // 
        marketGroupsFileLabel.AutoSize = true;
        marketGroupsFileLabel.Dock = DockStyle.Fill;
        marketGroupsFileLabel.Name = "marketGroupsFileLabel";
        marketGroupsFileLabel.Text = "Market Groups";
        marketGroupsFileLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // marketGroupsFileValue
        // 
        marketGroupsFileValue.BorderStyle = BorderStyle.FixedSingle;
        marketGroupsFileValue.Dock = DockStyle.Fill;
        marketGroupsFileValue.Name = "marketGroupsFileValue";
        marketGroupsFileValue.ReadOnly = true;
        marketGroupsFileValue.TabStop = false;
        // 
        // regionsFileLabel
        // 
        regionsFileLabel.AutoSize = true;
        regionsFileLabel.Dock = DockStyle.Fill;
        regionsFileLabel.Name = "regionsFileLabel";
        regionsFileLabel.Text = "Regions";
        regionsFileLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // regionsFileValue
        // 
        regionsFileValue.BorderStyle = BorderStyle.FixedSingle;
        regionsFileValue.Dock = DockStyle.Fill;
        regionsFileValue.Name = "regionsFileValue";
        regionsFileValue.ReadOnly = true;
        regionsFileValue.TabStop = false;
        // 
        // constellationsFileLabel
        // 
        constellationsFileLabel.AutoSize = true;
        constellationsFileLabel.Dock = DockStyle.Fill;
        constellationsFileLabel.Name = "constellationsFileLabel";
        constellationsFileLabel.Text = "Constellations";
        constellationsFileLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // constellationsFileValue
        // 
        constellationsFileValue.BorderStyle = BorderStyle.FixedSingle;
        constellationsFileValue.Dock = DockStyle.Fill;
        constellationsFileValue.Name = "constellationsFileValue";
        constellationsFileValue.ReadOnly = true;
        constellationsFileValue.TabStop = false;
        // 
        // systemsFileLabel
        // 
        systemsFileLabel.AutoSize = true;
        systemsFileLabel.Dock = DockStyle.Fill;
        systemsFileLabel.Name = "systemsFileLabel";
        systemsFileLabel.Text = "Systems";
        systemsFileLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // systemsFileValue
        // 
        systemsFileValue.BorderStyle = BorderStyle.FixedSingle;
        systemsFileValue.Dock = DockStyle.Fill;
        systemsFileValue.Name = "systemsFileValue";
        systemsFileValue.ReadOnly = true;
        systemsFileValue.TabStop = false;
        // 
        // starsFileLabel
        // 
        starsFileLabel.AutoSize = true;
        starsFileLabel.Dock = DockStyle.Fill;
        starsFileLabel.Name = "starsFileLabel";
        starsFileLabel.Text = "Stars";
        starsFileLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // starsFileValue
        // 
        starsFileValue.BorderStyle = BorderStyle.FixedSingle;
        starsFileValue.Dock = DockStyle.Fill;
        starsFileValue.Name = "starsFileValue";
        starsFileValue.ReadOnly = true;
        starsFileValue.TabStop = false;
        // 
        // planetsFileLabel
        // 
        planetsFileLabel.AutoSize = true;
        planetsFileLabel.Dock = DockStyle.Fill;
        planetsFileLabel.Name = "planetsFileLabel";
        planetsFileLabel.Text = "Planets";
        planetsFileLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // planetsFileValue
        // 
        planetsFileValue.BorderStyle = BorderStyle.FixedSingle;
        planetsFileValue.Dock = DockStyle.Fill;
        planetsFileValue.Name = "planetsFileValue";
        planetsFileValue.ReadOnly = true;
        planetsFileValue.TabStop = false;
        // 
        // moonsFileLabel
        // 
        moonsFileLabel.AutoSize = true;
        moonsFileLabel.Dock = DockStyle.Fill;
        moonsFileLabel.Name = "moonsFileLabel";
        moonsFileLabel.Text = "Moons";
        moonsFileLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // moonsFileValue
        // 
        moonsFileValue.BorderStyle = BorderStyle.FixedSingle;
        moonsFileValue.Dock = DockStyle.Fill;
        moonsFileValue.Name = "moonsFileValue";
        moonsFileValue.ReadOnly = true;
        moonsFileValue.TabStop = false;
        // 
        // beltsFileLabel
        // 
        beltsFileLabel.AutoSize = true;
        beltsFileLabel.Dock = DockStyle.Fill;
        beltsFileLabel.Name = "beltsFileLabel";
        beltsFileLabel.Text = "Belts";
        beltsFileLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // beltsFileValue
        // 
        beltsFileValue.BorderStyle = BorderStyle.FixedSingle;
        beltsFileValue.Dock = DockStyle.Fill;
        beltsFileValue.Name = "beltsFileValue";
        beltsFileValue.ReadOnly = true;
        beltsFileValue.TabStop = false;
        // 
        // npcCorpsFileLabel
        // 
        npcCorpsFileLabel.AutoSize = true;
        npcCorpsFileLabel.Dock = DockStyle.Fill;
        npcCorpsFileLabel.Name = "npcCorpsFileLabel";
        npcCorpsFileLabel.Text = "Npc Corps";
        npcCorpsFileLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // npcCorpsFileValue
        // 
        npcCorpsFileValue.BorderStyle = BorderStyle.FixedSingle;
        npcCorpsFileValue.Dock = DockStyle.Fill;
        npcCorpsFileValue.Name = "npcCorpsFileValue";
        npcCorpsFileValue.ReadOnly = true;
        npcCorpsFileValue.TabStop = false;
        // 
        // factionsFileLabel
        // 
        factionsFileLabel.AutoSize = true;
        factionsFileLabel.Dock = DockStyle.Fill;
        factionsFileLabel.Name = "factionsFileLabel";
        factionsFileLabel.Text = "Factions";
        factionsFileLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // factionsFileValue
        // 
        factionsFileValue.BorderStyle = BorderStyle.FixedSingle;
        factionsFileValue.Dock = DockStyle.Fill;
        factionsFileValue.Name = "factionsFileValue";
        factionsFileValue.ReadOnly = true;
        factionsFileValue.TabStop = false;
        // 
        // typeMaterialsFileLabel
        // 
        typeMaterialsFileLabel.AutoSize = true;
        typeMaterialsFileLabel.Dock = DockStyle.Fill;
        typeMaterialsFileLabel.Name = "typeMaterialsFileLabel";
        typeMaterialsFileLabel.Text = "Type Materials";
        typeMaterialsFileLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // typeMaterialsFileValue
        // 
        typeMaterialsFileValue.BorderStyle = BorderStyle.FixedSingle;
        typeMaterialsFileValue.Dock = DockStyle.Fill;
        typeMaterialsFileValue.Name = "typeMaterialsFileValue";
        typeMaterialsFileValue.ReadOnly = true;
        typeMaterialsFileValue.TabStop = false;
        // 
        // blueprintsFileLabel
        // 
        blueprintsFileLabel.AutoSize = true;
        blueprintsFileLabel.Dock = DockStyle.Fill;
        blueprintsFileLabel.Name = "blueprintsFileLabel";
        blueprintsFileLabel.Text = "Blueprints";
        blueprintsFileLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // blueprintsFileValue
        // 
        blueprintsFileValue.BorderStyle = BorderStyle.FixedSingle;
        blueprintsFileValue.Dock = DockStyle.Fill;
        blueprintsFileValue.Name = "blueprintsFileValue";
        blueprintsFileValue.ReadOnly = true;
        blueprintsFileValue.TabStop = false;
        // 
        // dogmaAttributesFileLabel
        // 
        dogmaAttributesFileLabel.AutoSize = true;
        dogmaAttributesFileLabel.Dock = DockStyle.Fill;
        dogmaAttributesFileLabel.Name = "dogmaAttributesFileLabel";
        dogmaAttributesFileLabel.Text = "Dogma Attributes";
        dogmaAttributesFileLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // dogmaAttributesFileValue
        // 
        dogmaAttributesFileValue.BorderStyle = BorderStyle.FixedSingle;
        dogmaAttributesFileValue.Dock = DockStyle.Fill;
        dogmaAttributesFileValue.Name = "dogmaAttributesFileValue";
        dogmaAttributesFileValue.ReadOnly = true;
        dogmaAttributesFileValue.TabStop = false;
        // 
        // dogmaEffectsFileLabel
        // 
        dogmaEffectsFileLabel.AutoSize = true;
        dogmaEffectsFileLabel.Dock = DockStyle.Fill;
        dogmaEffectsFileLabel.Name = "dogmaEffectsFileLabel";
        dogmaEffectsFileLabel.Text = "Dogma Effects";
        dogmaEffectsFileLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // dogmaEffectsFileValue
        // 
        dogmaEffectsFileValue.BorderStyle = BorderStyle.FixedSingle;
        dogmaEffectsFileValue.Dock = DockStyle.Fill;
        dogmaEffectsFileValue.Name = "dogmaEffectsFileValue";
        dogmaEffectsFileValue.ReadOnly = true;
        dogmaEffectsFileValue.TabStop = false;
        // 
        // typeDogmaFileLabel
        // 
        typeDogmaFileLabel.AutoSize = true;
        typeDogmaFileLabel.Dock = DockStyle.Fill;
        typeDogmaFileLabel.Name = "typeDogmaFileLabel";
        typeDogmaFileLabel.Text = "Type Dogma";
        typeDogmaFileLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // typeDogmaFileValue
        // 
        typeDogmaFileValue.BorderStyle = BorderStyle.FixedSingle;
        typeDogmaFileValue.Dock = DockStyle.Fill;
        typeDogmaFileValue.Name = "typeDogmaFileValue";
        typeDogmaFileValue.ReadOnly = true;
        typeDogmaFileValue.TabStop = false;
        // 
        // metaGroupsFileLabel
        // 
        metaGroupsFileLabel.AutoSize = true;
        metaGroupsFileLabel.Dock = DockStyle.Fill;
        metaGroupsFileLabel.Name = "metaGroupsFileLabel";
        metaGroupsFileLabel.Text = "Meta Groups";
        metaGroupsFileLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // metaGroupsFileValue
        // 
        metaGroupsFileValue.BorderStyle = BorderStyle.FixedSingle;
        metaGroupsFileValue.Dock = DockStyle.Fill;
        metaGroupsFileValue.Name = "metaGroupsFileValue";
        metaGroupsFileValue.ReadOnly = true;
        metaGroupsFileValue.TabStop = false;
        // 
        // certificatesFileLabel
        // 
        certificatesFileLabel.AutoSize = true;
        certificatesFileLabel.Dock = DockStyle.Fill;
        certificatesFileLabel.Name = "certificatesFileLabel";
        certificatesFileLabel.Text = "Certificates";
        certificatesFileLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // certificatesFileValue
        // 
        certificatesFileValue.BorderStyle = BorderStyle.FixedSingle;
        certificatesFileValue.Dock = DockStyle.Fill;
        certificatesFileValue.Name = "certificatesFileValue";
        certificatesFileValue.ReadOnly = true;
        certificatesFileValue.TabStop = false;
        // 
        // agentsFileLabel
        // 
        agentsFileLabel.AutoSize = true;
        agentsFileLabel.Dock = DockStyle.Fill;
        agentsFileLabel.Name = "agentsFileLabel";
        agentsFileLabel.Text = "Agents";
        agentsFileLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // agentsFileValue
        // 
        agentsFileValue.BorderStyle = BorderStyle.FixedSingle;
        agentsFileValue.Dock = DockStyle.Fill;
        agentsFileValue.Name = "agentsFileValue";
        agentsFileValue.ReadOnly = true;
        agentsFileValue.TabStop = false;
        // 
        // stationsFileLabel
        // 
        stationsFileLabel.AutoSize = true;
        stationsFileLabel.Dock = DockStyle.Fill;
        stationsFileLabel.Name = "stationsFileLabel";
        stationsFileLabel.Text = "Stations";
        stationsFileLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // stationsFileValue
        // 
        stationsFileValue.BorderStyle = BorderStyle.FixedSingle;
        stationsFileValue.Dock = DockStyle.Fill;
        stationsFileValue.Name = "stationsFileValue";
        stationsFileValue.ReadOnly = true;
        stationsFileValue.TabStop = false;
        // 
        // stationOpsFileLabel
        // 
        stationOpsFileLabel.AutoSize = true;
        stationOpsFileLabel.Dock = DockStyle.Fill;
        stationOpsFileLabel.Name = "stationOpsFileLabel";
        stationOpsFileLabel.Text = "Station Ops";
        stationOpsFileLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // stationOpsFileValue
        // 
        stationOpsFileValue.BorderStyle = BorderStyle.FixedSingle;
        stationOpsFileValue.Dock = DockStyle.Fill;
        stationOpsFileValue.Name = "stationOpsFileValue";
        stationOpsFileValue.ReadOnly = true;
        stationOpsFileValue.TabStop = false;
        // 
        // researchAgentsFileLabel
        // 
        researchAgentsFileLabel.AutoSize = true;
        researchAgentsFileLabel.Dock = DockStyle.Fill;
        researchAgentsFileLabel.Name = "researchAgentsFileLabel";
        researchAgentsFileLabel.Text = "Research Agents";
        researchAgentsFileLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // researchAgentsFileValue
        // 
        researchAgentsFileValue.BorderStyle = BorderStyle.FixedSingle;
        researchAgentsFileValue.Dock = DockStyle.Fill;
        researchAgentsFileValue.Name = "researchAgentsFileValue";
        researchAgentsFileValue.ReadOnly = true;
        researchAgentsFileValue.TabStop = false;
        // 
        // YamlLoaderPane
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        AutoScaleMode = AutoScaleMode.Dpi;
        ClientSize = new System.Drawing.Size(900, 600);
        Controls.Add(filesLayoutPanel);
        Controls.Add(topLayoutPanel);
        Name = "YamlLoaderPane";
        Text = "Static Data Loader";
        topLayoutPanel.ResumeLayout(false);
        topLayoutPanel.PerformLayout();
        filesLayoutPanel.ResumeLayout(false);
        filesLayoutPanel.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }

    private TableLayoutPanel topLayoutPanel;
    private Label sdeDirectoryLabel;
    private TextBox sdeDirectoryValue;
    private Button browseButton;
    private Button loadAllButton;
    private Button exportPackVolButton;
    private Button importPackVolButton;
    private Label statusLabel;
    private TableLayoutPanel filesLayoutPanel;
    private Label iconFileLabel;
    private TextBox iconFileValue;
    private Label categoriesFileLabel;
    private TextBox categoriesFileValue;
    private Label groupsFileLabel;
    private TextBox groupsFileValue;
    private Label racesFileLabel;
    private TextBox racesFileValue;
    private Label bloodlinesFileLabel;
    private TextBox bloodlinesFileValue;
    private Label typesFileLabel;
    private TextBox typesFileValue;
    private Label traitsFileLabel;
    private TextBox traitsFileValue;
    private Label masteriesFileLabel;
    private TextBox masteriesFileValue;
    private Label marketGroupsFileLabel;
    private TextBox marketGroupsFileValue;
    private Label regionsFileLabel;
    private TextBox regionsFileValue;
    private Label constellationsFileLabel;
    private TextBox constellationsFileValue;
    private Label systemsFileLabel;
    private TextBox systemsFileValue;
    private Label starsFileLabel;
    private TextBox starsFileValue;
    private Label planetsFileLabel;
    private TextBox planetsFileValue;
    private Label moonsFileLabel;
    private TextBox moonsFileValue;
    private Label beltsFileLabel;
    private TextBox beltsFileValue;
    private Label npcCorpsFileLabel;
    private TextBox npcCorpsFileValue;
    private Label factionsFileLabel;
    private TextBox factionsFileValue;
    private Label typeMaterialsFileLabel;
    private TextBox typeMaterialsFileValue;
    private Label blueprintsFileLabel;
    private TextBox blueprintsFileValue;
    private Label dogmaAttributesFileLabel;
    private TextBox dogmaAttributesFileValue;
    private Label dogmaEffectsFileLabel;
    private TextBox dogmaEffectsFileValue;
    private Label typeDogmaFileLabel;
    private TextBox typeDogmaFileValue;
    private Label metaGroupsFileLabel;
    private TextBox metaGroupsFileValue;
    private Label certificatesFileLabel;
    private TextBox certificatesFileValue;
    private Label agentsFileLabel;
    private TextBox agentsFileValue;
    private Label stationsFileLabel;
    private TextBox stationsFileValue;
    private Label stationOpsFileLabel;
    private TextBox stationOpsFileValue;
    private Label researchAgentsFileLabel;
    private TextBox researchAgentsFileValue;
}
