namespace GalraTec.Core.UI.Workspace.Industry.Calc
{
    using GalraTec.Core;
    using WeifenLuo.WinFormsUI.Docking;

    public partial class IndustryCalcPane : DockContent
    {
        /// <summary>
        ///     The icon types path.
        /// </summary>
        private static readonly string IconTypesPath = AppState.Get.DataFolder + @"Media/Types/";
    }
}
