/*
 * Edits a single diet. Name, Shortcut and IsDefault are bindable properties that write straight
 * through to Model and raise change notifications. A BookingService created from Session in the
 * constructor serves GetService, the field validator and both save paths. Deletion uses the
 * generic DeleteDefaultValidator, which needs no service. The base class drives the view mode, the
 * Model and the calls to SetUpModel, CreateModel and UpdateModel.
 */
using System;
using FluentValidation;
using GardaLia.Core;
using GardaLia.Core.PermissonAttributes;
using GardaLia.Core.Validators;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Services;
using GardaLia.Hotel.Dal.Validators;
using GardaLia.Hotel.ViewModel.EventArguments;
using ViewModelRes = GardaLia.Hotel.ViewModel.Properties.ViewModelRes;

namespace GardaLia.Hotel.ViewModel.Dictionaries
{
    [CreatePermission(P2PermissionResource.PermissionAddDiet,
        PermissionModule.Reception, typeof(ViewModelRes), "PermissionAddDiet")]
    [UpdatePermission(P2PermissionResource.PermissionEditDiet,
        PermissionModule.Reception, typeof(ViewModelRes), "PermissionEditDiet")]
    [DeletePermission(P2PermissionResource.PermissionDeleteDiet,
        PermissionModule.Reception, typeof(ViewModelRes), "PermissionDeleteDiet")]
    [PreviewPermission(P2PermissionResource.PermissionPreviewDiet,
        PermissionModule.Reception, typeof(ViewModelRes), "PermissionPreviewDiet")]
    public class DietEditViewModel : BaseDefaultPropertyViewModel<Diet>
    {
        /// <summary>
        /// Built once per view model, so validation and saving share one Session.
        /// </summary>
        private readonly BookingService _bookingService;

        public DietEditViewModel()
        {
            _bookingService = new BookingService(Session);
        }

        protected override string ViewNamespace { get { return "DorvoTia.Views.Dictionaries.DietEditView"; } }

        protected override string DeleteQuestionContnet
        {
            get
            {
                // The diet's Name is placed into the resource format. With no Model the question
                // is an empty string.
                return Model != null
                    ? string.Format(ViewModelRes.DietDeleteQuestionContent,
                        Model.Name)
                    : string.Empty;
            }
        }

        protected override string DeleteQuestionTitle
        {
            get { return ViewModelRes.DietDeleteQuestionTitle; }
        }

        public string Name
        {
            get { return Model.Name; }
            set
            {
                Model.Name = value;
                RaisePropertyChanged(() => Name);
            }
        }

        public string Shortcut
        {
            get { return Model.Shortcut; }
            set
            {
                Model.Shortcut = value;
                RaisePropertyChanged(() => Shortcut);
            }
        }

        public bool IsDefault
        {
            get { return Model.IsDefault; }
            set
            {
                Model.IsDefault = value;
                RaisePropertyChanged(() => IsDefault);
            }
        }

        protected override DeleteValidator<Diet, int> GetDeleteValidator()
        {
            // The generic DeleteDefaultValidator is used rather than a diet-specific one, so no
            // service is passed in.
            return new DeleteDefaultValidator<Diet, int>();
        }

        protected override BaseService GetService()
        {
            return _bookingService;
        }

        protected override AbstractValidator<Diet> Validator
        {
            // A new DietValidator over the booking service is built on every read.
            get { return new DietValidator(_bookingService); }
        }

        protected override string GetTitle(ViewMode viewMode)
        {
            // Create picks the new-item title. If that resource is empty, Create falls through to
            // the update title. Preview gives the preview title, and any other mode gives the
            // update title.
            var title = viewMode == ViewMode.Create ?
                ViewModelRes.DietEditViewNewTitle : String.Empty;
            if (String.IsNullOrEmpty(title))
                title = viewMode == ViewMode.Preview
                            ? ViewModelRes.DietEditViewPreviewTitle
                            : ViewModelRes.DietEditViewUpdateTitle;
            return title;
        }

        protected override void SetUpModel(Diet model)
        {
            // Each value goes through its property setter, so every bound field is notified.
            Shortcut = model.Shortcut;
            Name = model.Name;
            IsDefault = model.IsDefault;
        }

        protected override void CreateModel(UpdateItemEventArgs<int> cancelEventArgs)
        {
            // Create and update both call SaveOrUpdateDiet, leaving the insert-or-update choice to
            // the service.
            _bookingService.SaveOrUpdateDiet(Model);
        }

        protected override void UpdateModel(UpdateItemEventArgs<int> cancelEventArgs)
        {
            _bookingService.SaveOrUpdateDiet(Model);
        }
    }
}
