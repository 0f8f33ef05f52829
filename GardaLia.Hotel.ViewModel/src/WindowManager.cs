using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Docking;
using GardaLia.Hotel.ViewModel.Interfaces;
using GardaLia.ViewModel.Commands;
using System.Windows;

namespace GardaLia.Hotel.ViewModel
{
    /// <summary>
    /// Provides information how would application open an certain view.
    /// </summary>
    public class WindowInfo
    {
        /// <summary>
        /// Gets type of window which will be open after performed action.
        /// </summary>
        public Type ParentWindowType { get; private set; }
        /// <summary>
        /// Gets type for the certain window.
        /// </summary>
        public Type ViewType { get; private set; }
        /// <summary>
        /// Gets information whether view is maintained within the main window.
        /// </summary>
        public bool IsContainer { get; private set; }
        /// <summary>
        /// Gets information whether opening the view closes the other views open in the workspace.
        /// </summary>
        public bool CloseRestOnOpen { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="WindowInfo"/> class.
        /// </summary>
        /// <param name="viewType"><see cref="Type"/> of window view.</param>
        /// <param name="isContainer">If set to <c>true</c> when view will be open it will be add into the workspace in the main window.</param>
        /// <param name="parentWindowType"><see cref="Type"/> of window which must be satisfied, because otherwise view can't be add to current workspace region.</param>
        /// <param name="closeRestOnOpen">If set to <c>true</c> opening the view closes the other views open in the workspace.</param>
        public WindowInfo(Type viewType, bool isContainer = true, Type parentWindowType = null, bool closeRestOnOpen = false)
        {
            ViewType = viewType;
            IsContainer = isContainer;
            ParentWindowType = parentWindowType;
            CloseRestOnOpen = closeRestOnOpen;
        }
    }

    /// <summary>
    /// Opens each menu view at most once, as a modal dialog or as a docked tab, and reactivates the
    /// existing one on later requests.
    /// </summary>
    public static class WindowManager
    {
        /// <summary>
        /// Gets list of all windows, which were open since application is running. 
        /// </summary>
        private static readonly IDictionary<EventMenu, Window> _openedWindows = new Dictionary<EventMenu, Window>();
        /// <summary>
        /// Gets list of all workspaces, which were open since application is running. 
        /// </summary>
        private static readonly IDictionary<EventMenu, IWorkspace> _openedWorkspaces = new Dictionary<EventMenu, IWorkspace>(); 

        /// <summary>
        /// Sets instance of the main application window.
        /// </summary>
        private static IMainWindow _mainWindow;

        /// <summary>
        /// Gets instance of the main application window.
        /// </summary>
        public static IMainWindow MainWindow
        {
            get { return _mainWindow; }
            set
            {
                _mainWindow = value;
                // Null when the main window is not a WPF Window.
                _window = _mainWindow as Window;
            }
        }

        private static Window _window;

        /// <summary>
        /// Add window into the opened window dictionary.
        /// </summary>
        /// <param name="eventMenu"><see cref="EventMenu"/> is called when application wants to open new view.</param>
        /// <param name="window">Opened window instance.</param>
        public static void AddWindow(EventMenu eventMenu, Window window)
        {
            // Unknow and duplicate keys are ignored; only the first window per menu event is kept.
            if (eventMenu == EventMenu.Unknow)
            {
                return;
            }
            if (_openedWindows.ContainsKey(eventMenu)) return;
            if (window != null) _openedWindows.Add(eventMenu, window);
        }

        /// <summary>
        /// Removes window from the opened window dictionary.
        /// </summary>
        /// <param name="eventMenu"><see cref="EventMenu"/> is called when application wants to open new view.</param>
        public static void RemoveWindow(EventMenu eventMenu)
        {
            if (_openedWindows.ContainsKey(eventMenu)) _openedWindows.Remove(eventMenu);
        }


        /// <summary>
        /// Opens view. If view is already closed a new instance of view will be crated. 
        /// </summary>
        /// <param name="eventMenu"><see cref="EventMenu"/> is called when application wants to open new view.</param>
        /// <param name="itemId">Id of the proceccing entity.</param>
        /// <param name="parameterValue">Support value yields connection between called view (parent) and opened view (child view).</param>
        /// <param name="closeAfterSave">If set to <c>true</c> when user return to the parent view, after successful saved called view is closed.</param>
        public static void OpenView(EventMenu eventMenu, object itemId = null, object parameterValue = null, bool closeAfterSave = false)
        {

            //if container parameter in WindowInfo class are sets to false we do not open new view in main window Workspace, 
            //but open new standalone window
            var windowInfo = MainWindow.GetWindowInfo(eventMenu);
            // Menu events with no mapped view do nothing.
            if (windowInfo == null || windowInfo.ViewType == null) return;

            if(!windowInfo.IsContainer)
            {
                // A dialog that is already open is brought to the front instead of opening a
                // second one.
                if (_openedWindows.ContainsKey(eventMenu))
                {
                    _openedWindows[eventMenu].Activate();
                    return;
                }

                var viewInstance = Activator.CreateInstance(windowInfo.ViewType) as Window;
                if(viewInstance == null) return;  
                var parentWindow = MainWindow as Window;
                
                //sets parent window, if is setup in window info.
                if (windowInfo.ParentWindowType != null)
                {
                    if (_openedWindows.Values.Any(c => c.GetType() == windowInfo.ParentWindowType))
                    {
                        parentWindow = _openedWindows.Values.Single(c => c.GetType() == windowInfo.ParentWindowType);
                    }
                }

                // Item id and save behaviour are passed only to models implementing
                // IBaseViewModel; the parameter only when the model is a PermissionModel and a
                // value was given.
                var windowModel = viewInstance.DataContext as PermissionModel;
                if (windowModel is IBaseViewModel)
                {
                    var baseViewModel = windowModel as IBaseViewModel;
                    baseViewModel.ItemId = itemId;
                    baseViewModel.CloseAfterSave = closeAfterSave;
                }
                if (windowModel != null && parameterValue != null)
                {
                    windowModel.ParameterValue = parameterValue;
                }

                viewInstance.Owner = parentWindow;
                viewInstance.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                // Untracked on close so the next request creates a new dialog.
                viewInstance.Closed += (sender, e) => _openedWindows.Remove(eventMenu);
                _openedWindows.Add(eventMenu, viewInstance);
                // ShowDialog blocks until the dialog closes, so the closing handler has already
                // removed the entry by the time this returns.
                viewInstance.ShowDialog();
                return;
            }

            // The other tabs are closed through their own close command, which untracks them.
            if (windowInfo.CloseRestOnOpen)
                foreach (var opened in _openedWorkspaces.Where(c => c.Key != eventMenu).ToList())
                    opened.Value.DocumentPanel.CloseCommand.Execute(opened.Value.DocumentPanel);

            var hotelWorkspace = _openedWorkspaces.ContainsKey(eventMenu);
            IWorkspace workspace = null;
            // An open tab is activated and returned early, so it is never added to the dictionary
            // twice.
            if (hotelWorkspace)
            {
                workspace = _openedWorkspaces[eventMenu];
                ((IActiveItemOwner)MainWindow.LayoutManager.LayoutController).Activate(workspace.DocumentPanel, true);
                return;
            }
            else
            {
                workspace = Activator.CreateInstance(windowInfo.ViewType) as IWorkspace;
                if (workspace == null) return;


                var layoutManager = MainWindow.LayoutManager;
                layoutManager.ClosingBehavior = ClosingBehavior.ImmediatelyRemove;

                var documentPanel = layoutManager.DockController.AddDocumentPanel(MainWindow.Workspace);
                documentPanel.ShowCloseButton = true;
                documentPanel.AllowContextMenu = false;
                documentPanel.ClosingBehavior = ClosingBehavior.ImmediatelyRemove;
                documentPanel.Content = workspace as System.Windows.Controls.Control;
                documentPanel.Tag = eventMenu;

                documentPanel.Caption = workspace.Title;
                documentPanel.MDIMergeStyle = MDIMergeStyle.Never;
                // Closing the tab untracks it by the event stored in the panel's Tag, runs the
                // view's CleanUp and removes the panel, so the next request builds a new tab.
                documentPanel.CloseCommand = new ClosePanelCommand(closePanelAction =>
                {
                    _openedWorkspaces.Remove(closePanelAction);
                    workspace.CleanUp();
                    layoutManager.DockController.Close(documentPanel);
                });

                workspace.DocumentPanel = documentPanel;
                workspace.LayoutManager = layoutManager;
                //Set focus
                ((IActiveItemOwner)layoutManager.LayoutController).Activate(documentPanel);

            }
            // Reached only for newly created tabs; dialogs return earlier.
            _openedWorkspaces.Add(eventMenu, workspace);
        }
    }
}
