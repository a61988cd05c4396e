/*
 * Builds a read-only corporation panel from the designer layout, then styles and binds it. The
 * constructor runs three steps in order: create the controls, apply the style table that
 * StyleManager currently holds, then bind the view model. BindStyle is called only from the
 * constructor, so this control reads the style once, when it is built. Bind links the logo to the
 * view model's image property and each value label to one text property.
 */
using System.Windows.Forms;
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Utils;

namespace GalraTec.Core.UI.Workspace.Character.UserControls {
    /// <summary>
    /// Read-only panel of the character's corporation, filled through bindings to the
    /// CorporationViewModel. The texts arrive in their display form from the presenter.
    /// </summary>
    internal partial class CorpBasicUC : UserControl {
        #region Constructore

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="vm"></param>
        public CorpBasicUC(CorporationViewModel vm) {
            // This must run first: it creates layoutPanel, every label and the logo, and BindStyle
            // and Bind use all of them.
            InitializeComponent();
            BindStyle(StyleManager.Get.CurrentStyleTable);
            Bind(vm);
        }

        #endregion

        #region Bindings

        /// <summary>
        /// Binds the style
        /// </summary>
        /// <param name="style"></param>
        private void BindStyle(StyleTable style) {
            // The control takes the tab page's back colour so it blends into the page that hosts
            // it.
            BackColor = style.TabPageBackColor;

            style.Panel(layoutPanel);

            // Each caption gets style.Label and its value gets style.Field, so the two columns of
            // a row can look different; the logo gets no style call.
            style.Label(corporationLabel);
            style.Field(corporationValue);
            style.Label(tickerLabel);
            style.Field(tickerValue);
            style.Label(allianceLabel);
            style.Field(allianceValue);
            style.Label(factionLabel);
            style.Field(factionValue);
            style.Label(foundedLabel);
            style.Field(foundedValue);
            style.Label(ceoLabel);
            style.Field(ceoValue);
            style.Label(creatorLabel);
            style.Field(creatorValue);
            style.Label(membersLabel);
            style.Field(membersValue);
            style.Label(sharesLabel);
            style.Field(sharesValue);
            style.Label(taxRateLabel);
            style.Field(taxRateValue);
            style.Label(homeLabel);
            style.Field(homeValue);
            style.Label(warEligableLabel);
            style.Field(warEligableValue);
            style.Label(homePageLabel);
            style.Field(homePageValue);
        }

        /// <summary>
        /// Binds the view model
        /// </summary>
        /// <param name="vm"></param>
        private void Bind(CorporationViewModel vm) {
            // The logo binds to Image and not to Text. The rows that pass no format string show
            // the property's value without reformatting it.
            corpLogo.Bind("Image", vm, nameof(vm.CorpLogo), true, null, null, false);
            corporationValue.Bind("Text", vm, nameof(vm.Corporation), false, null, null, false);
            tickerValue.Bind("Text", vm, nameof(vm.Ticker), false, null, null, false);
            allianceValue.Bind("Text", vm, nameof(vm.Alliance), false, null, null, false);
            factionValue.Bind("Text", vm, nameof(vm.Faction), false, null, null, false);
            // The "yyyy-MM-dd" format shows only the date, so a founding time on the value is not
            // shown.
            foundedValue.Bind("Text", vm, nameof(vm.Founded), true, "yyyy-MM-dd", string.Empty, false);
            ceoValue.Bind("Text", vm, nameof(vm.Ceo), false, null, null, false);
            creatorValue.Bind("Text", vm, nameof(vm.Creator), false, null, null, false);
            // The "#,0" format adds group separators and drops decimals: 12345 shows as "12,345"
            // under a culture that uses commas.
            membersValue.Bind("Text", vm, nameof(vm.Members), true, "#,0", string.Empty, false);
            sharesValue.Bind("Text", vm, nameof(vm.Shares), true, "#,0", string.Empty, false);
            // The view model keeps the rate as delivered (0.1 for 10%); the percent form is made here.
            taxRateValue.Bind("Text", vm, nameof(vm.TaxRate), true, "0.0 %", string.Empty, false);
            homeValue.Bind("Text", vm, nameof(vm.Home), false, null, null, false);
            warEligableValue.Bind("Text", vm, nameof(vm.WarEligable), false, null, null, false);
            homePageValue.Bind("Text", vm, nameof(vm.HomePage), false, null, null, false);
        }

        #endregion
    }
}
