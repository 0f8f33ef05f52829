/*
 * Drives a list screen for one entity type T. The rows are loaded lazily from the service on the
 * first read of ItemsSource, the selected row is tracked, and the edit view is opened through an
 * EditViewMessage. The constructor subscribes to the batches of UpdateModelMessage that edit views
 * send after a save or delete, and applies each one to the rows. It also subscribes to
 * CurrentItemChangedMessage under the entity's full type name to move the selection. Subclasses
 * supply ViewNamespace and may change how rows are fetched, deleted and refreshed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using NHibernate;
using GardaLia.Core;
using GardaLia.Core.PermissonAttributes;
using GardaLia.Hotel.ViewModel.Enums;
using GardaLia.Hotel.ViewModel.EventArguments;
using GardaLia.Hotel.ViewModel.Messages;

namespace GardaLia.Hotel.ViewModel
{
    public abstract class BaseListViewModel<T, TK> : BaseViewModel<T, TK> where T : BaseEntity<TK>, new()
    {
        private readonly string _typeName = typeof(T).FullName;
        private RelayCommand<T> _previewCommand;
        private RelayCommand _createCommand;
        private RelayCommand _refreshDataCommand;
        private ObservableCollection<T> _itemsSource;
        private T _currentItem;
        private bool _isSelected;

        protected BaseListViewModel() : this(null)
        { }

        protected BaseListViewModel(ISession session) : base(session)
        {
            // Registered without a token, so this list receives every batch that any edit view of
            // T sends without one.
            Messenger.Default.Register<List<UpdateModelMessage<T>>>(this, RefreshModel);
            Messenger.Default.Register<CurrentItemChangedMessage<TK>>(this, _typeName, (msg) =>
                {
                    // An id that prints as "0" clears the selection; any other id selects the row
                    // with that id. No match gives null, and duplicate ids make SingleOrDefault
                    // throw. For example, saving record 12 selects row 12.
                    CurrentItem = !msg.ItemId.ToString().Equals("0") ? _itemsSource.SingleOrDefault(c => c.Id.Equals(msg.ItemId)) : default(T);
                });
        }

        public RelayCommand CreateCommand
        {
            get
            {
                return _createCommand ?? (_createCommand = new RelayCommand(()=>
                {
                    if (HasPermission<CreatePermissionAttribute>())
                    {
                        // With isEditing true, OpenEditView sends no id.
                        OpenEditView(true);
                    }
                }));
            }
        }

        public RelayCommand<T> PreviewCommand
        {
            get
            {
                return _previewCommand ?? (_previewCommand = new RelayCommand<T>((m) =>
                {
                    // Previewing needs a selected row and the preview permission; the selected
                    // row, not the parameter, decides what opens.
                    if (CurrentItem!=null && HasPermission<PreviewPermissionAttribute>())
                    {
                        OpenEditView(false);
                    }
                }));
            }
        }

        public RelayCommand RefreshDataCommand
        {
            get
            {
                return _refreshDataCommand ??
                       (_refreshDataCommand = new RelayCommand(RefreshItemsSource));
            }
        }

        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                _isSelected = value;
                RaisePropertyChanged("IsSelected");
            }
        }

        public T CurrentItem
        {
            get { return _currentItem; }
            set
            {
                _currentItem = value;
                IsSelected = (value != null);
                RaisePropertyChanged("CurrentItem");
            }
        }

        /// <summary>
        /// Read only by RefreshItemsSource; the first load always goes through GetItems.
        /// </summary>
        protected bool UseCustomItemsSource { get; set; }

        public ObservableCollection<T> ItemsSource
        {
            get
            {
                try
                {
                    // The field is assigned before fetching, so a later read returns the same
                    // collection without querying again, even one left partly filled by a failed
                    // fetch.
                    if (_itemsSource != null) return _itemsSource;
                    _itemsSource = new ObservableCollection<T>();

                    IEnumerable<T> items;
                    items = GetItems();

                    foreach (T t in items)
                    {
                        _itemsSource.Add(t);
                    }
                    return _itemsSource;
                }
                catch(Exception ex)
                {
                    GuiMessageHelper.ErrorMessage(ex.Message, false);
                    return null;
                }
            }
        }

        protected virtual IEnumerable<T> GetItems()
        {
            return Service.GetItems<T>();
        }

        /// <summary>
        /// Sealed so that subclasses change the removal through Delete, while the row always leaves
        /// the list afterwards.
        /// </summary>
        protected sealed override void DeleteModel(T model)
        {
            Delete(model);
            _itemsSource.Remove(model);
        }

        protected override T GetDeleteModel()
        {
            return CurrentItem;
        }

        protected virtual void Delete(T model)
        {
            base.DeleteModel(model);
        }

        protected virtual IEnumerable<T> GetItemsSource()
        {
            return null;
        }

        /// <summary>
        /// Create reloads the record by id and appends it at the end. Update refreshes the matching
        /// row in place and then its nested models. Delete removes the row. For example, a batch of
        /// the unflagged old default followed by a new default refreshes the old row and appends
        /// the new one.
        /// </summary>
        private void RefreshModel(List<UpdateModelMessage<T>> items)
        {
            foreach(UpdateModelMessage<T> item in items)
            {
                if (item.UpdateMode == UpdateMode.Create)
                {
                    var newItem = Service.GetById<T>(item.Model.Id);
                    _itemsSource.Insert(_itemsSource.Count, newItem);
                    continue;
                }

                // SingleOrDefault returns null if the id is not in the list, and such a record
                // is skipped.
                var sourceItem = _itemsSource.SingleOrDefault((c) => c.Id.Equals(item.Model.Id));
                if (sourceItem == null)
                {
                    continue;
                }

                if (item.UpdateMode == UpdateMode.Update)
                {
                    Service.Refresh(sourceItem);
                    RefreshNestedModels(sourceItem);
                }
                else
                {
                    _itemsSource.Remove(sourceItem);
                }
            }
            // One empty message under ViewNamespace after the whole batch, rather than one per
            // record.
            Messenger.Default.Send(new MessageBase(), ViewNamespace);
        }

        protected virtual void RefreshNestedModels(T sourceItem)
        {
        }

        protected abstract string ViewNamespace { get; }

        private void RefreshItemsSource()
        {
            _itemsSource.Clear();
            // The same collection instance is cleared and refilled rather than replaced, and
            // UseCustomItemsSource picks the subclass source.
            IEnumerable<T> items = UseCustomItemsSource ? GetItemsSource() : Service.GetItems<T>();

            foreach (T t in items)
            {
                _itemsSource.Add(t);
            }
        }

        /// <summary>
        /// The id the edit view opens for a row: the row's own id unless a list shows rows of
        /// another record.
        /// </summary>
        protected virtual object GetPreviewId(T item)
        {
            return item.Id;
        }

        private void OpenEditView(bool isEditing)
        {
            // Only preview sends an id; creating sends null.
            object id = null;
            if (CurrentItem != null && !isEditing)
            {
                id = GetPreviewId(CurrentItem);
            }

            var msg = new EditViewMessage
                {
                    FullTypeName = ViewNamespace,
                    IsEditing = isEditing,
                    Id = id,
                    OpenViewType = OpenViewType.Dialog
                };
            Messenger.Default.Send<EditViewMessage>(msg);
        }        
    }
}
