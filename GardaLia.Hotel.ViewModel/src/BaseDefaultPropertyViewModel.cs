/*
 * Guards the default flag when a record is saved. If the edited record is flagged default and the
 * service returns a record from HasDefault, the user is asked whether to replace that default. On
 * Yes, the returned record is unflagged and handed back as an extra update message, which Save in
 * the base edit view sends along with the saved record. Any other answer fails validation, so
 * nothing is saved.
 */
using GardaLia.Core;
using GalaSoft.MvvmLight.Messaging;
using GardaLia.Hotel.ViewModel.Messages;
using NHibernate;
using GardaLia.Hotel.ViewModel.Properties;
using System.Windows;

namespace GardaLia.Hotel.ViewModel
{
    public abstract class BaseDefaultPropertyViewModel<T> : BaseEditViewModel<T, int> where T : BaseEntity<int>, new()
    {
        protected BaseDefaultPropertyViewModel() : this(null)
        { 
        }

        protected BaseDefaultPropertyViewModel(ISession session) : base(session)
        { }

        protected override bool OnValidating(out UpdateModelMessage<T> updateModelMessage)
        {
            base.OnValidating(out updateModelMessage);
            // A record that is not flagged default passes with the message the base call left
            // null, so Save sends only the saved record.
            if (!Model.IsDefault) return true;

            T lastDefaultModel;
            bool result = CheckDefaultProperty(Model, out lastDefaultModel);
            // lastDefaultModel is set only after the user chose to replace the old default, and it
            // becomes the first message in Save's batch.
            if (lastDefaultModel != null)
                updateModelMessage = new UpdateModelMessage<T>(lastDefaultModel, UpdateMode.Update);

            return result;
        }

        private bool CheckDefaultProperty(T model, out T lastDefaultModel)
        {
            lastDefaultModel = default(T);
            T defaultModel = model.IsDefault ? Service.HasDefault(model) : default(T);
            if (defaultModel == null)
                return true;

            var replaceDefault = false;
            GuiMessageHelper.QuestionMessage(ViewModelRes.DuplicateDefaultContent, string.Empty, (m) =>
            {
                if (m == MessageBoxResult.Yes) replaceDefault = true;
            }, MessageBoxImage.Question);
            // replaceDefault is read right after QuestionMessage returns, so only a Yes given
            // through the callback by then lets the save go on.
            if (!replaceDefault) return false;

            defaultModel.IsDefault = false;
            lastDefaultModel = defaultModel;
            return true;
        }
    }
}
