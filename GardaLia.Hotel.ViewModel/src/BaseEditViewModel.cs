/*
 * Drives an edit screen for a single record of entity type T. Setting ItemId opens either a blank
 * record for creation or a stored one for preview, and SetUp then fetches the neighbouring records
 * for previous/next navigation before passing the record to the subclass through SetUpModel. The
 * commands switch between preview and editing, and every ViewMode change recomputes Title. Save
 * runs the OnValidating hook and then the validator, then CreateModel or UpdateModel, and
 * broadcasts a list of UpdateModelMessage plus a CurrentItemChangedMessage that list views of the
 * same T listen for. Closing and focus messages go out under the subclass's ViewNamespace token.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using FluentValidation;
using FluentValidation.Results;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using NHibernate;
using GardaLia.Core;
using GardaLia.Core.PermissonAttributes;
using GardaLia.Hotel.Dal.Services;
using GardaLia.Hotel.ViewModel.EventArguments;
using GardaLia.Hotel.ViewModel.Interfaces;
using GardaLia.Hotel.ViewModel.Messages;
using GardaLia.Hotel.ViewModel.Properties;
using System.Windows;

namespace GardaLia.Hotel.ViewModel
{
    public abstract class BaseEditViewModel<T, TK> : BaseViewModel<T, TK>, IBaseViewModel where T : BaseEntity<TK>, new()
    {
        /// <summary>
        /// Messenger token for CurrentItemChangedMessage; list views register with the same
        /// typeof(T).FullName, so only lists of this entity type react.
        /// </summary>
        private readonly string _typeName = typeof(T).FullName;
        private string _title = string.Empty;
        /// <summary>
        /// Set when cancelling a new record closes the view, so CloseEditView does not ask a second
        /// time.
        /// </summary>
        private bool _isCanceling;
        /// <summary>
        /// Filled from the abstract Validator on the first save and reused afterwards.
        /// </summary>
        private AbstractValidator<T> _validator;
        /// <summary>
        /// Neighbours fetched by SetUp in preview; used by the navigation commands and by
        /// DeleteModel to pick what to show next.
        /// </summary>
        private T _nextModel;
        private T _previousModel;

        private bool _hasPreviousItem;
        private bool _hasNextItem;

        private bool _isEditing;
        private bool _isPreview;
        /// <summary>
        /// Set by CloseView; when true the close handler lets the view close with no prompt or
        /// hook.
        /// </summary>
        private bool _closeImmediately;
        private RelayCommand _nextItemCommand;
        private RelayCommand _previousItemCommand;
        private RelayCommand _saveCommand;
        private RelayCommand _editCommand;
        private RelayCommand _newCommand;
        private RelayCommand _cancelCommand;
        private RelayCommand<CancelEventArgs> _closeCommand;
        private ViewMode _viewMode;
        private object _itemId;

        protected BaseEditViewModel() : this(null)
        {
        }

        /// <summary>
        /// Setting ViewMode calls the abstract GetTitle, so the subclass override runs here, before
        /// the subclass constructor body has run.
        /// </summary>
        protected BaseEditViewModel(ISession session) : base(session)
        {
            Model = new T();
            ViewMode = ViewMode.Unknow;
        }

        public RelayCommand PreviousItemCommand
        {
            get
            {
                return _previousItemCommand ??
                       (_previousItemCommand = new RelayCommand(() => NavigateToModel(_previousModel)));
            }
        }

        public RelayCommand NextItemCommand
        {
            get
            {
                return _nextItemCommand ??
                       (_nextItemCommand = new RelayCommand(() => NavigateToModel(_nextModel)));
            }
        }

        public RelayCommand NewCommand
        {
            get
            {
                return _newCommand ??
                       (_newCommand = new RelayCommand(() =>
                           {
                               if (!HasPermission<CreatePermissionAttribute>())
                               {
                                   return;
                               }
                               // Lets a subclass act on the record being left before Model is
                               // replaced by a blank one.
                               RestoreOldModel(Model);
                               Model = new T();
                               IsEditing = true;
                               ViewMode = ViewMode.Create;
                               // IsEditing is already true, so IsPreview is false and SetUp skips
                               // the neighbour queries and clears both navigation flags.
                               SetUp(Model);
                               // Sent under ViewNamespace so that only this kind of view moves its
                               // focus.
                               Messenger.Default.Send(new UpdateFocusedControlMessage(), ViewNamespace);
                           }));
            }
        }

        public RelayCommand EditCommand
        {
            get
            {
                return _editCommand ??
                       (_editCommand = new RelayCommand(() =>
                           {
                               if (!HasPermission<UpdatePermissionAttribute>())
                               {
                                   return;
                               }
                               // Model is not reloaded: edits go straight into the loaded
                               // instance, which is why cancelling must evict and reload it.
                               IsEditing = true;
                               ViewMode = ViewMode.Update;
                               Messenger.Default.Send(new UpdateFocusedControlMessage(), ViewNamespace);
                           }));
            }
        }

        public RelayCommand CancelCommand
        {
            get { return _cancelCommand ?? (_cancelCommand = new RelayCommand(CancelEditing)); }
        }

        public RelayCommand SaveCommand
        {
            get { return _saveCommand ?? (_saveCommand = new RelayCommand(Save)); }
        }

        public RelayCommand<CancelEventArgs> CloseCommand
        {
            get { return _closeCommand ?? (_closeCommand = new RelayCommand<CancelEventArgs>(CloseEditView)); }
        }

        protected T Model { get; private set; }

        protected ViewMode ViewMode
        {
            get { return _viewMode; }
            // Every assignment recomputes Title, even when the mode does not change.
            set
            {
                _viewMode = value;
                Title = GetTitle(value);
            }
        }

        public object ItemId
        {
            get { return _itemId; }
            set
            {
                _itemId = value;
                // The view hands over the id it was opened with: none, or the id 0 of an unsaved
                // record, opens a new record for editing; any other id loads that record for
                // preview.
                if (_itemId == null || _itemId.ToString() == "0")
                {
                    Model = new T();
                    IsEditing = true;
                    ViewMode = ViewMode.Create;
                }
                else
                {
                    Model = GetById(_itemId);
                    IsEditing = false;
                    ViewMode = ViewMode.Preview;
                }
                // Runs after IsEditing is set, so neighbours are queried only in the preview
                // branch; for example, ItemId 7 loads record 7 and fetches its previous and next
                // records.
                SetUp(Model);
            }
        }

        /// <summary>
        /// Overridable so that a subclass can load the record for the given id differently.
        /// </summary>
        protected virtual T GetById(object itemId) 
        {
            return Service.GetById<T>(itemId);
        }

        public string Title
        {
            get { return _title; }
            set
            {
                _title = value;
                RaisePropertyChanged("Title");
            }
        }

        public bool CloseAfterSave { get; set; }
        public bool HasPreviousItem
        {
            get
            {
                return _hasPreviousItem;
            }
            set
            {
                _hasPreviousItem = value;
                RaisePropertyChanged("HasPreviousItem");
            }
        }

        public bool HasNextItem
        {
            get
            {
                return _hasNextItem;
            }
            set 
            {
                _hasNextItem = value;
                RaisePropertyChanged("HasNextItem");
            }
        }

        public bool IsEditing
        {
            get { return _isEditing; }
            set
            {
                _isEditing = value;
                // IsPreview is always the opposite of IsEditing, and setting it re-derives
                // HasNextItem and HasPreviousItem from the stored neighbours before the hook and
                // the change notification run.
                IsPreview = !_isEditing;
                IsEditingChanged();
                RaisePropertyChanged("IsEditing");
            }
        }

        public bool IsPreview
        {
            get { return _isPreview; }
            private set
            {
                _isPreview = value;
                HasNextItem = value && _nextModel != null;
                HasPreviousItem = value && _previousModel != null;
                RaisePropertyChanged("IsPreview");
            }
        }

        protected virtual void IsEditingChanged()
        {
        }

        protected virtual void RestoreOldModel(T oldModel)
        {
        }

        /// <summary>
        /// The record to delete is the one being edited, not a selection.
        /// </summary>
        protected override T GetDeleteModel()
        {
            return Model;
        }

        protected virtual void Delete(T model)
        {
            base.DeleteModel(model);
        }

        /// <summary>
        /// After the subclass Delete hook, a Delete message goes out so that list views drop the
        /// row. The view then moves to the next record, else to the previous one, else closes; for
        /// example, with no next record but a previous one, the previous record is shown.
        /// </summary>
        protected override void DeleteModel(T model)
        {
            Delete(model);
            var messages = new List<UpdateModelMessage<T>>();
            messages.Add(new UpdateModelMessage<T>(Model, UpdateMode.Delete));
            Messenger.Default.Send(messages);

            // select next or previous.
            T newModel = (HasNextItem ? _nextModel : default(T)) ?? (HasPreviousItem ? _previousModel : default(T));
            if (newModel == null)
            {
                // Closes immediately, so the close handler asks nothing.
                CloseView(true);
                return;
            }
            Model = newModel;
            SetUp(Model);
        }

        /// <summary>
        /// Returning false stops Save with no message. A message set here is sent ahead of the
        /// saved record's message in the same batch.
        /// </summary>
        protected virtual bool OnValidating(out UpdateModelMessage<T> modelMessage)
        {
            modelMessage = null;
            return true;
        }

        protected void CloseView(bool immediately)
        {
            _closeImmediately = immediately;
            Messenger.Default.Send(new CloseViewMessage(), ViewNamespace);
        }

        /// <summary>
        /// Handles the view's closing event; setting e.Cancel keeps it open. An immediate close
        /// passes straight through, preview runs only RestoreOldModel, and a close started by
        /// cancelling is not asked again.
        /// </summary>
        private void CloseEditView(CancelEventArgs e)
        {
            if (_closeImmediately) return;
            if (!IsEditing)
            {
                RestoreOldModel(Model);
                return;
            }
            if (_isCanceling) return;

            GuiMessageHelper.QuestionMessage(ViewModelRes.CloseViewInEditMode, ViewModelRes.CloseViewTitle, (m) =>
            {
                e.Cancel = m != MessageBoxResult.Yes;
                // On Yes, a stored record is evicted through the service so its unsaved edits are
                // dropped, while a new record goes to RestoreOldModel instead.
                if (!e.Cancel && !Model.IsNew) Service.Evict(Model);
                if (!e.Cancel && Model.IsNew) RestoreOldModel(Model);
            }, MessageBoxImage.Question);
        }

        private void CancelEditing()
        {
            GuiMessageHelper.QuestionMessage(ViewModelRes.CancelEditViewContent, ViewModelRes.CancelEditViewTitle, (m) =>
            {
                // No leaves the view in editing with the edits intact.
                if (m == MessageBoxResult.No) return;
                if (Model.IsNew)
                {
                    // The flag stops CloseEditView from asking again when the close message takes
                    // effect.
                    _isCanceling = true;
                    Messenger.Default.Send(new CloseViewMessage(), ViewNamespace);
                }
                else
                {
                    // The id is read before the evict so that the record can be reloaded with its
                    // stored values.
                    TK id = Model.Id;
                    Service.Evict(Model);
                    Model = Service.GetById<T>(id);
                    // Setting IsEditing to false makes IsPreview true, so the SetUp below fetches
                    // neighbours again.
                    IsEditing = false;
                    ViewMode = ViewMode.Unknow;
                    SetUp(Model);
                }
            }, MessageBoxImage.Question);
        }

        private void SetUp(T model)
        {
            // Each neighbour is assigned inside the condition, so it is queried only in preview;
            // otherwise the old neighbour stays and the flag becomes false.
            HasNextItem = IsPreview && (_nextModel = GetNextModel(Model)) != null;
            HasPreviousItem = IsPreview && (_previousModel = GetPreviousModel(model)) != null;
            SetUpModel(model);
        }

        private T GetNextModel(T current)
        {
            return Service.GetNext<T, TK>(current);
        }

        private T GetPreviousModel(T current)
        {
            return Service.GetPrevious<T, TK>(current);
        }

        private void Save()
        {
            try
            {
                UpdateItemEventArgs<TK> cancelEventArgs = new UpdateItemEventArgs<TK>();
                // The mode is fixed from IsNew before any hook runs, so it still says Create after
                // CreateModel has stored the record.
                UpdateMode un = Model.IsNew ? UpdateMode.Create : UpdateMode.Update;
                List<UpdateModelMessage<T>> messages = new List<UpdateModelMessage<T>>();

                UpdateModelMessage<T> customMessage;
                if (!OnValidating(out customMessage))
                {
                    return;
                }

                if (customMessage != null) messages.Add(customMessage);

                if (_validator == null) _validator = Validator;

                // An empty ValidationResult counts as valid, so a subclass whose Validator is null
                // saves without rules.
                ValidationResult result = new ValidationResult();
                if (_validator != null)
                {
                    result = _validator.Validate(Model);
                }
                if (!result.IsValid)
                {
                    GuiMessageHelper.ValidationMessage(result);
                    return;
                }

                // Update.
                if (un == UpdateMode.Create)
                {
                    CreateModel(cancelEventArgs);
                }
                else
                {
                    UpdateModel(cancelEventArgs);
                }

                // CreateModel or UpdateModel can set Cancel to stop the save silently while the
                // view stays in editing.
                if (cancelEventArgs.Cancel)
                    return;

                IsEditing = false;
                ViewMode = ViewMode.Unknow;

                // One list carries both the extra message and the saved record, so a list view
                // applies them in that order as a single batch.
                messages.Add(new UpdateModelMessage<T>(Model, un));
                Messenger.Default.Send(messages);

                // Lets list views of this entity select the saved row, using the id that was
                // assigned on create.
                SendCurrentItemChanged();
                if (CloseAfterSave)
                {
                    CloseView(true);
                }                
            }
            catch (Exception ex)
            {
                // Any exception, thrown by a hook, the validator or the service, returns the view
                // to editing and shows the exception text.
                IsEditing = true;
                GuiMessageHelper.ErrorMessage(ex.Message, false);
            }
        }

        private void SendCurrentItemChanged()
        {
            var message = new CurrentItemChangedMessage<TK>(Model.Id);
            Messenger.Default.Send(message, _typeName);
        }

        protected abstract AbstractValidator<T> Validator { get; }

        protected abstract string GetTitle(ViewMode viewMode);

        protected abstract void SetUpModel(T model);

        protected abstract void CreateModel(UpdateItemEventArgs<TK> cancelEventArgs);

        protected abstract void UpdateModel(UpdateItemEventArgs<TK> cancelEventArgs);

        protected abstract string ViewNamespace { get; }

        /// <summary>
        /// Keeps the current ViewMode but recomputes Title for the new record, tells list views
        /// which item is now current, and fetches new neighbours around it.
        /// </summary>
        private void NavigateToModel(T model)
        {
            RestoreOldModel(Model);
            Model = model;
            SendCurrentItemChanged();
            Title = GetTitle(ViewMode);
            SetUp(model);
        }
    }
}
