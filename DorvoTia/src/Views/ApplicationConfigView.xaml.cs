/*
 * Shows one settings page at a time and swaps it when an UpdateConfigContentMessage arrives
 * through the default MVVM Light messenger. A page is built on its first request by numeric id and
 * kept in a dictionary. Later switches reuse that same instance, so any edits on the page survive
 * while the view is open.
 */
using DorvoTia.Views.ApplicationConfigContent;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using GardaLia.Hotel.ViewModel.Messages;
using GalaSoft.MvvmLight.Messaging;

namespace DorvoTia.Views
{
    public partial class ApplicationConfigView
    {
        /// <summary>
        /// Cache of built pages keyed by content id; only GetContentById adds entries.
        /// </summary>
        private readonly IDictionary<int, UserControl> _configContents = new Dictionary<int, UserControl>();
        public ApplicationConfigView()
        {
            InitializeComponent();
            Messenger.Default.Register<UpdateConfigContentMessage>(this, m => ChangeConfigContent(m.ContentId));
            btnClose.Click += (sender, e) => Close();
        }

        protected override Control DefaultFocusControl { get { return navBarControl; } }

        protected override string ViewNamespace { get { return "DorvoTia.Views.ApplicationConfigView"; } }

        protected override void ClearViewModel(ViewModelLocator locator)
        {
            locator.ClearApplicationConfigView();
        }

        private void ChangeConfigContent(int contentId)
        {
            // The cache is checked first, so each id builds at most one control and Add never
            // meets a duplicate key.
            var content = _configContents.ContainsKey(contentId) ? _configContents[contentId] : GetContentById(contentId);
             
            // Null comes back for ids outside 1 to 5; for example, id 6 leaves the current page
            // shown.
            if (content != null)
                contentControl.Content = content;
        }

        private UserControl GetContentById(int contentId)
        {
            UserControl contentControl = null;
            if (contentId == 1) contentControl = new CommonConfigContent();
            if (contentId == 2) contentControl = new DiagramColorConfigContent();
            if (contentId == 3) contentControl = new LockerConfigContent();
            if (contentId == 4) contentControl = new DiagramRefreshContent();
            if (contentId == 5) contentControl = new HotelInfoConfigContent();
            if (contentControl != null)
                _configContents.Add(contentId, contentControl);

            return contentControl;
        }

    }
}
