/*
 * Lists meal templates and opens the template edit view, with the same permissions as the editor
 * plus a management permission. The delete prompt uses the current item's name. When an item is
 * refreshed, its diet is refreshed too, and a new BookingService is created on each service
 * request.
 */
using GardaLia.Core.PermissonAttributes;
using GardaLia.Core.Validators;
using GardaLia.Hotel.Dal.Dto.BookingTemplates;
using GardaLia.Hotel.Dal.Services;
using GardaLia.Hotel.ViewModel.Properties;

namespace GardaLia.Hotel.ViewModel.Dictionaries
{
    [PreviewPermission(72, PermissionModule.Dictionaries, typeof(ViewModelRes), "PermissionPreviewTemplateMeal"),
     UpdatePermission(70, PermissionModule.Dictionaries, typeof(ViewModelRes), "PermissionEditTemplateMeal"),
     DeletePermission(71, PermissionModule.Dictionaries, typeof(ViewModelRes), "PermissionDeleteTemplateMeal"),
     CreatePermission(69, PermissionModule.Dictionaries, typeof(ViewModelRes), "PermissionAddTemplateMeal"),
     ManagementPermission(73, PermissionModule.Dictionaries, typeof(ViewModelRes), "PermissionManagementTemplateMeal")]
    public class TemplateMealListViewModel : BaseListViewModel<TemplateMealHeader, int>
    {
		protected override string DeleteQuestionContnet
		{
			get { return CurrentItem == null ? string.Empty : string.Format(ViewModelRes.MealTemplateDeleteQuestionContent, CurrentItem.Name); }
		}

		protected override string DeleteQuestionTitle
		{
			get { return ViewModelRes.MealTemplateDeleteQuestionTitle; }
		}

	    protected override DeleteValidator<TemplateMealHeader, int> GetDeleteValidator()
	    {
		    return null;
	    }

	    /// <summary>
	    /// After the base refresh, the item's Diet is passed to the service's Refresh so the list
	    /// shows the current diet data.
	    /// </summary>
	    protected override void RefreshNestedModels(TemplateMealHeader sourceItem)
	    {
			base.RefreshNestedModels(sourceItem);

			Service.Refresh(sourceItem.Diet);
	    }

	    /// <summary>
	    /// Unlike the edit view model, this returns a new BookingService on every call.
	    /// </summary>
	    protected override BaseService GetService()
		{
			return new BookingService(Session);
		}

		protected override string ViewNamespace
		{
			get { return "DorvoTia.Views.Dictionaries.TemplateMealEditView"; }
		}
    }
}
