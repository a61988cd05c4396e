/*
 * Builds the about dialog from its designer layout, then applies the current style table to its
 * four heading labels and read-only text boxes.
 */
using GalraTec.Core.UI.Style;

namespace GalraTec
{
    public partial class AboutForm : Form
    {
        public AboutForm()
        {
            InitializeComponent();
            logo.BackColor = Color.Transparent;
            // Runs after InitializeComponent, so the style's settings replace the designer's fonts
            // and colours.
            SetStyle(StyleManager.Get.CurrentStyleTable);
        }

        private void SetStyle(StyleTable style)
        {
            logo.BackColor = Color.Transparent;
            style.RegionTitle(aboutLabel);
            style.Field(aboutBox);

            style.RegionTitle(termsLabel);
            style.Field(termsBox);

            style.RegionTitle(dataSharingLabel);
            style.Field(dataSharingBox);

            style.RegionTitle(ccpNoticeLabel);
            style.Field(ccpNoticeBox);
        }
    }
}
