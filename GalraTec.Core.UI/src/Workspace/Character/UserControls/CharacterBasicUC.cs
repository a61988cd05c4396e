using System.Windows.Forms;
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Utils;

namespace GalraTec.Core.UI.Workspace.Character.UserControls {
    /// <summary>
    /// Read-only panel of the character's personal details, filled through bindings to the
    /// CharacterViewModel. Name, id and portrait are shown by the pane's header.
    /// </summary>
    internal partial class CharacterBasicUC : UserControl {
        #region Constructore

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="vm"></param>
        public CharacterBasicUC(CharacterViewModel vm) {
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
            BackColor = style.TabPageBackColor;

            style.Panel(layoutPanel);

            style.Label(birthdayLabel);
            style.Field(birthdayValue);
            style.Label(genderLabel);
            style.Field(genderValue);
            style.Label(securityStatusLabel);
            style.Field(securityStatusValue);
            style.Label(raceLabel);
            style.Field(raceValue);
            style.Label(bloodlineLabel);
            style.Field(bloodlineValue);
        }

        /// <summary>
        /// Binds the view model
        /// </summary>
        /// <param name="vm"></param>
        private void Bind(CharacterViewModel vm) {
            birthdayValue.Bind("Text", vm, nameof(vm.Birthday), true, "yyyy-MM-dd", string.Empty, false);
            genderValue.Bind("Text", vm, nameof(vm.Gender), false, null, null, false);
            securityStatusValue.Bind("Text", vm, nameof(vm.SecurityStatus), true, "0.00", string.Empty, false);
            raceValue.Bind("Text", vm, nameof(vm.Race), false, null, null, false);
            bloodlineValue.Bind("Text", vm, nameof(vm.Bloodline), false, null, null, false);
        }

        #endregion
    }
}
