/*
 * Shows how much time a license has left and lets the user enter an unlock key. Setting License
 * fills the expiry label and sets the close button's state. It must be set before the save button
 * is clicked, because the save handler uses the stored license with no null check. Saving writes
 * the typed key into the license and closes the window only if the license then reports itself
 * valid.
 */
using System;
using System.Windows;
using DorvoTia.Properties;
using Manco.Licensing;
using GardaLia.Hotel.ViewModel;

namespace DorvoTia.Views
{
    /// <summary>
    /// Interaction logic for LicenseView.xaml
    /// </summary>
    public partial class LicenseView : BaseWindow
    {
        #region fields

        private License _license;

        #endregion

        #region constructors

        public LicenseView()
        {
            InitializeComponent();
        }

        #endregion

        #region properties

        public License License
        {
            get { return _license; }
            set
            {
                _license = value;
                // For a license that is not expired and has DaysLeft.Days of 12, the label gets
                // LicenseDayLeft formatted with 12; an expired license gets the fixed
                // LicenseExpired text.
                var message = _license.IsExpired ? DorvoTiaRes.LicenseExpired : String.Format(DorvoTiaRes.LicenseDayLeft, _license.DaysLeft.Days);
                lblExpireDate.Content = message;
                // An expired license disables the close button, so of this form's buttons only a
                // successful save can close it.
                btnCloseWindow.IsEnabled = !_license.IsExpired;
            }
        }

        #endregion

        #region overrides

        protected override System.Windows.Controls.Control DefaultFocusControl
        {
            get
            {
                return txtUnlockKey;
            }
        }

        protected override string ViewNamespace
        {
            get
            {
                return String.Empty;
            }
        }

        #endregion

        #region event handlers

        private void HandlerSaveUnlockKeyClick(object sender, RoutedEventArgs e)
        {
            var key = txtUnlockKey.Text;
            if(String.IsNullOrEmpty(key))
            {
                GuiMessageHelper.InfoMessage(DorvoTiaRes.LicenseEmptyKey, DorvoTiaRes.LicenseTitle);
                return;
            }

            // The key stays assigned to the license even when the validity check below rejects it.
            _license.UnlockKey = key;
            if (!_license.IsValid)
            {
                GuiMessageHelper.InfoMessage(DorvoTiaRes.LicenseInvalidKey, DorvoTiaRes.LicenseTitle);
                return;
            }

            Close();
        }

        private void HandlerCloseWindowClick(object sender, RoutedEventArgs e)
        {
            txtUnlockKey.Text = String.Empty;
            Close();
        }

        #endregion
    }
}
