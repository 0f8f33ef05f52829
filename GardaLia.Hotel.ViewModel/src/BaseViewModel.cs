/*
 * Adds a permission-checked, validated and confirmed delete command to view models over entities
 * of type T with key TK. Subclasses supply the model to delete, an optional DeleteValidator, and
 * the question text and title. The delete goes through the Service from SessionViewModel unless
 * DeleteModel is overridden. A helper also reads typed old and new values from a grid cell change.
 */
using System;
using System.Windows;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Scheduler;
using FluentValidation;
using FluentValidation.Results;
using GalaSoft.MvvmLight.Command;
using NHibernate;
using GardaLia.Core;
using GardaLia.Core.Entities;
using GardaLia.Core.PermissonAttributes;
using GardaLia.Core.Validators;
using GardaLia.Hotel.Dal.Services;
using GardaLia.Hotel.ViewModel.Properties;

namespace GardaLia.Hotel.ViewModel
{
    public abstract class BaseViewModel<T, TK> : PermissionModel where T : BaseEntity<TK>
    {
        protected BaseViewModel()
        {
        }

        protected BaseViewModel(ISession session) : base(session)
        {
        }

        /// <summary>
        /// When true, the success message after a delete is not shown.
        /// </summary>
        protected bool HideConfirmMessageAfterDelete { get; set; }
        
        private bool _hasDeleteValidator;

        protected abstract string DeleteQuestionContnet { get; }
        protected abstract string DeleteQuestionTitle { get; }

        protected abstract DeleteValidator<T, TK> GetDeleteValidator();

        private DeleteValidator<T, TK> _deleteValidator;

        private DeleteValidator<T, TK> DeleteValidator
        {
            get
            {
                // GetDeleteValidator is called until it returns a non-null validator, which is
                // then cached; _hasDeleteValidator is set on each call that reaches it, so it is
                // only meaningful after this getter has been read.
                if (_deleteValidator != null) return _deleteValidator;

                _deleteValidator = GetDeleteValidator();
                _hasDeleteValidator = _deleteValidator != null;
                return _deleteValidator;
            }
        }

        private RelayCommand _deleteCommand;

        protected abstract T GetDeleteModel();

        public RelayCommand DeleteCommand
        {
            get
            {
                return _deleteCommand ?? (_deleteCommand = new RelayCommand(Delete));
            }
        }

        private void Delete()
        {
            try
            {
                T model = GetDeleteModel();

                // A null model or a missing DeletePermissionAttribute permission ends the command;
                // HasPermission itself shows the denial message.
                if (model == null || !this.HasPermission<DeletePermissionAttribute>()) return;

                var validator = DeleteValidator;

                // Without a validator the result is a new, empty ValidationResult, which
                // FluentValidation reports as valid, so the question is asked and the failure
                // message below is skipped.
                var result = _hasDeleteValidator ?  validator.Validate(model) : new ValidationResult();

                if (!_hasDeleteValidator  || result.IsValid)
                {

                    GuiMessageHelper.QuestionMessage(DeleteQuestionContnet, DeleteQuestionTitle, msg =>
                    {
                        // Only an explicit Yes deletes; any other answer leaves the model
                        // untouched.
                        if (msg != MessageBoxResult.Yes) return;

                        DeleteModel(model);
                        
                        if(!HideConfirmMessageAfterDelete) GuiMessageHelper.InfoMessage(ViewModelRes.DeleteSuccess, DeleteQuestionTitle);
                    });

                }

                // Validation failures are shown to the user in place of the delete question.
                if (!result.IsValid) GuiMessageHelper.ValidationDeleteMessage(result);
            }
            catch (Exception e)
            {
                GuiMessageHelper.ErrorMessage(e.Message, isCritical: false);
            }
        }

        protected virtual void DeleteModel(T model)
        {
            Service.Delete(model);
        }

         /// <summary>
         /// Null and DBNull.Value both map to default(TV), and any other value is cast directly.
         /// For example, an empty int cell yields 0, while a boxed value of another type throws
         /// InvalidCastException.
         /// </summary>
         protected void GetCellChangedValues<TV>(CellValueChangedEventArgs eventArgs, out TV oldValue, out TV value)
        {
            oldValue = default(TV);
            value = default(TV);

            if (eventArgs.OldValue != null && eventArgs.OldValue != DBNull.Value)
            {
                oldValue = (TV)eventArgs.OldValue;
            }

            if (eventArgs.Value != null && eventArgs.Value != DBNull.Value)
            {
                value = (TV)eventArgs.Value;
            }
        }

    }
}
