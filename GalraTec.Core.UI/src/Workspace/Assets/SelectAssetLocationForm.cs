/*
 * Asks which location a set of pasted assets came from by offering the caller's options in a combo
 * box. After OK, SelectedLocation returns the chosen option. The public constructor chains to the
 * private one, so InitializeComponent creates the controls before styling and data binding use
 * them.
 */
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace GalraTec.Core.UI.Workspace.Assets
{
    public partial class SelectAssetLocationForm : Form
    {
        private string _appPath;
        private string _dataFolderPath;

        SelectAssetLocationForm()
        {
            InitializeComponent();
        }

        public SelectAssetLocationForm(List<PasteLocationModel> options)
            : this()
        {
            SetStyle(StyleManager.Get.CurrentStyleTable);

            assetLocationCombo.DisplayMember = "DisplayName";
            assetLocationCombo.ValueMember = "locationId";
            assetLocationCombo.DataSource = options;
            // Options must hold at least one item, because selecting index 0 of an empty bound
            // list throws.
            assetLocationCombo.SelectedIndex = 0;
        }

        private void SetStyle(StyleTable style)
        {
            BackColor = style.PaneBackColor;
            ForeColor = style.PaneForeColor;

            style.Label(labelHelpText);
            // These lines come after style.Label so that they override the styled font and colour.
            labelHelpText.Font = new Font("Segoe UI", 10, GraphicsUnit.Point);
            labelHelpText.ForeColor = Color.White;
            style.Label(dataFolderLabel);
            style.Combo(assetLocationCombo);
            style.Button(okButton);
            style.Button(cancelButton);
        }

        public PasteLocationModel SelectedLocation
        {
            // Returns null when nothing is selected.
            get { return assetLocationCombo.SelectedItem as PasteLocationModel; }
        }

        private void acceptButton_Click(object sender, EventArgs e)
        {
            // Setting DialogResult makes ShowDialog return OK once Close runs.
            DialogResult = DialogResult.OK;
            Close();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // Runs after the base call so the window handle exists before the dark title bar is
            // requested.
            DarkModeSupport.UseImmersiveDarkMode(Handle, true);
        }
    }
}
