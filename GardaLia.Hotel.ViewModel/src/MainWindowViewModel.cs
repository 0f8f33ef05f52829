/*
 * Builds the main window after login. A messenger handler receives the logged-in user's id, loads
 * that user and the application configuration, applies the user's culture and theme, then builds
 * the DevExpress bar menu from Menu.xml and opens the booking diagram. Menu items with children
 * become nested BarSubItems, built recursively. Leaf items become buttons whose click turns the
 * item's EventId into an EventMenu value, which either sends a close message or opens a view.
 */
using System;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;
using GardaLia.Core;
using GardaLia.Hotel.Dal;
using GardaLia.Hotel.Dal.Services;
using GardaLia.Hotel.Dal.Repositories;
using GardaLia.Hotel.ViewModel.Enums;
using GardaLia.Core.Menu;
using DevExpress.Xpf.Bars;
using System.Windows;
using System.Windows.Media.Imaging;
using System.IO;
using System.Resources;

namespace GardaLia.Hotel.ViewModel
{
    public class MainWindowViewModel : ViewModelBase
    {
        #region Constants
        private const string ImagePath = "pack://application:,,,/Images/{0}.ico";
        #endregion

        #region Initial
        public MainWindowViewModel()
        {
            this.RegisterMessage();         
        }

        private void RegisterMessage()
        {
            // Only messages sent with the EventMenu.LoginWindowClose token reach this handler, and
            // their int payload is treated as a user id.
            Messenger.Default.Register<GenericMessage<int>>(this, EventMenu.LoginWindowClose, m =>
            {
                using (var adminService = new AdministrationService(SessionManager.OpenSession()))
                { 
                    try
                    {
                        // A zero or negative id leaves the handler with no user loaded and no menu
                        // built; the using block still disposes the service.
                        if(m.Content <= 0)
                        {
                            return;
                        }

                        //Load Current User to Application
                        var currentUser = adminService.GetUserById(m.Content);
                        // CurrentUser must be set before SetUpMainMenu runs, because the menu is
                        // requested for CurrentUser.Id.
                        ApplicationHost.Context.LoadConfiguration();
                        ApplicationHost.Context.CurrentUser = currentUser;

                        //Update Setting User Profile
                        WindowManager.MainWindow.SetUpUserProfile(currentUser.Culture.CultureName, currentUser.Theme.Name,
                                                                  adminService.Database);

                        // The same open AdministrationService serves as the permission service for
                        // menu building, so it is disposed only after the menu exists.
                        this.SetUpMainMenu(adminService);

                        WindowManager.OpenView(EventMenu.BookingDiagram, null, null);
                    }
                    catch(Exception ex)
                    {
                        // Any failure above is shown through GuiMessageHelper instead of leaving
                        // the callback; bar items added before the failure stay in the menu.
                        GuiMessageHelper.ErrorMessage(ex.Message);
                    }
                }
            });
        }
        #endregion

        #region Method

        private void SetUpMainMenu(IPermissionService permissionService)
        {
            ResourceManager resourceManager =
                   new ResourceManager(WindowManager.MainWindow.ResourceType);

            // Menu.xml is looked up in the process's current working directory, not necessarily
            // the executable's folder.
            string menuXmlPath = string.Format(@"{0}\Menu.xml", Directory.GetCurrentDirectory());
            var menuProvider = new XmlMenuProvider(menuXmlPath, permissionService)
                               {
                                   ResourceManager = resourceManager
                               };

            MainMenu mainMenu = menuProvider.GetMenu(ApplicationHost.Context.CurrentUser.Id);
            foreach (var menuItem in mainMenu.MenuItems)
            {
                // Top-level items without children are skipped, so a top-level leaf never appears
                // in the bar.
                if (!menuItem.HasChildren)
                {
                    continue;
                }

                var barSubItem = this.GetBarSubItemMenu(menuItem, resourceManager);
                WindowManager.MainWindow.MainMenu.ItemLinks.Add(barSubItem);
            }
        }

        /// <summary>
        /// Recursively converts a menu item into a BarSubItem whose caption is looked up in
        /// resources by ResourceKey. Its children are mapped in order: separators become separator
        /// links, items with children recurse, and the rest become buttons.
        /// </summary>
        private BarSubItem GetBarSubItemMenu(MenuItem menuItem, ResourceManager resourceManager)
        {
            var barSubItem = new BarSubItem
            {
                Name = menuItem.ResourceKey,
                Content = resourceManager.GetString(menuItem.ResourceKey)
            };

            foreach (var child in menuItem.MenuItems)
            {
                if(child.IsSeparator)
                {
                    barSubItem.ItemLinks.Add(new BarItemLinkSeparator());
                    continue;
                }

                BarItem barItem = child.HasChildren ? this.GetBarSubItemMenu(child, resourceManager) 
                                                    : this.CreateBarButtonItem(child);

                barSubItem.ItemLinks.Add(barItem);
            }

            return barSubItem;
        }

        private BarItem CreateBarButtonItem(MenuItem menuItem)
        {
            // Buttons use the item's own Caption directly, unlike sub-items, which resolve their
            // caption through the resource manager.
            var barButton = new BarButtonItem
                            {
                                Name = menuItem.ResourceKey,
                                Content = menuItem.Caption
                            };
            if (menuItem.HasImage)
            {
                var uriImage = string.Format(ImagePath, menuItem.ResourceKey);
                barButton.Glyph = new BitmapImage(new Uri(uriImage));
            }

            // The lambda captures this menuItem, so each button dispatches its own item when
            // clicked.
            barButton.ItemClick += (sender, e) =>
            {
                this.ParseEventMenuItem(menuItem);
            };

            return barButton;
        }

        private void ParseEventMenuItem(MenuItem menuItem)
        {
            if(menuItem == null)
            {
                return;
            }

            // The int is cast directly to EventMenu, so any id yields an EventMenu value and
            // reaches one of the branches below.
            var eventMenu = (EventMenu)menuItem.EventId;

            if (eventMenu == EventMenu.ExitApplication)
            {
                // Exit opens no view; it sends a CloseViewMessage tagged with the ExitApplication
                // token for whatever recipient registered it.
                Messenger.Default.Send(new Messages.CloseViewMessage(), eventMenu);
            }
            else
            {
                try
                {
                    WindowManager.OpenView(eventMenu);
                }
                catch (Exception ex)
                {
                    GuiMessageHelper.ErrorMessage(ex.Message);
                }
            }
        }
        #endregion

    }
}
