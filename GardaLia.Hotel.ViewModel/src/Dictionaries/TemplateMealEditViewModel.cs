/*
 * Edits a meal template header: its name, its diet, a flag for counting meals from the second day,
 * and a grid of meal rows. SetUpModel rebuilds the grid from the header's meals, adding a blank
 * row while editing, and then pushes the header's values through the bound properties so change
 * notifications fire. The grid commands act on the selected row held in MealDetail. OnValidating
 * merges rows that have a saved meal back into the header's meal list, and CreateModel and
 * UpdateModel both save the header with the same service call. One BookingService, built in the
 * constructor, serves saving, validation and the cached diet and meal lists.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using DevExpress.Xpf.Grid;
using FluentValidation;
using GalaSoft.MvvmLight.Command;
using GardaLia.Core;
using GardaLia.Core.PermissonAttributes;
using GardaLia.Core.Validators;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Dto.BookingTemplates;
using GardaLia.Hotel.Dal.Services;
using GardaLia.Hotel.Dal.Validators;
using GardaLia.Hotel.ViewModel.EventArguments;
using GardaLia.Hotel.ViewModel.Messages;
using GardaLia.Hotel.ViewModel.Properties;

namespace GardaLia.Hotel.ViewModel.Dictionaries
{
	[PreviewPermission(72, PermissionModule.Dictionaries, typeof(ViewModelRes), "PermissionPreviewTemplateMeal"),
	 UpdatePermission(70, PermissionModule.Dictionaries, typeof(ViewModelRes), "PermissionEditTemplateMeal"),
	 DeletePermission(71, PermissionModule.Dictionaries, typeof(ViewModelRes), "PermissionDeleteTemplateMeal"),
	 CreatePermission(69, PermissionModule.Dictionaries, typeof(ViewModelRes), "PermissionAddTemplateMeal")]
	public class TemplateMealEditViewModel : BaseEditViewModel<TemplateMealHeader, int>
	{
		private RelayCommand _deleteMealCommand;
		private RelayCommand _addMealCommand;
		private RelayCommand<CellValueChangedEventArgs> _mealValueChangedCommand;
		private readonly BookingService _bookingService;
		/// <summary>
		/// Backing caches for Diets and Meals; each is filled on its first read and is not reloaded
		/// afterwards by this class.
		/// </summary>
		private IList<Diet> _diets;
		private IList<Meal> _meals;
		/// <summary>
		/// Row currently selected in the meal grid; the delete, add and cell-change commands all
		/// act on it.
		/// </summary>
		private TemplateMealDetail _mealDetail;


		/// <summary>
		/// Keeps the IsFirst and IsLast flags exclusive across the grid when one of them is ticked.
		/// </summary>
		public RelayCommand<CellValueChangedEventArgs> MealValueChangedCommand
		{
			get { return _mealValueChangedCommand ?? (_mealValueChangedCommand = new RelayCommand<CellValueChangedEventArgs>(c =>
			{
				// Edits to any other column leave the flags untouched.
				if (c.Column.FieldName != "IsFirst" && c.Column.FieldName != "IsLast") { return; }

				bool oldValue, newValue;
			    GetCellChangedValues(c, out oldValue, out newValue);

				if (c.Column.FieldName == "IsFirst")
				{
					if (newValue)
					{
						// Clearing every row before setting MealDetail leaves at most one row in
						// TemplateMeals with the flag. For example, if row 1 had IsFirst and
						// MealDetail is row 3, ticking row 3 unticks row 1. Unticking a flag
						// triggers nothing here.
						foreach (var templateMealDetail in TemplateMeals)
						{
							templateMealDetail.IsFirst = false;
						}
						MealDetail.IsFirst = true;
					}
				}

				if (c.Column.FieldName == "IsLast")
				{
					if (newValue)
					{
						foreach (var templateMealDetail in TemplateMeals)
						{
							templateMealDetail.IsLast = false;
						}
						MealDetail.IsLast = true;
					}
				}
			})); }
		}

		/// <summary>
		/// Removes the selected row from the grid and makes sure the grid is never left empty.
		/// </summary>
		public RelayCommand DeleteMealCommand
		{
			get { return _deleteMealCommand ?? (_deleteMealCommand = new RelayCommand(() =>
			{
				// Only a row with a saved meal (Meal.Id not 0) is removed; a blank or unsaved row
				// stays, but the empty-grid check below still runs.
				if (MealDetail != null &&
					 MealDetail.Meal != null &&
					 MealDetail.Meal.Id != 0)
				{
					// The header's copy is matched by the row's own Id and flagged IsDelete
					// instead of being taken out of Model.Meals; a row that is not found in the
					// header is only dropped from the grid.
					var headerMeal = Model.Meals.SingleOrDefault(c => c.Id == MealDetail.Id);
					if (headerMeal != null) headerMeal.IsDelete = true;
					_templateMeals.Remove(MealDetail);
				}

				// When the last row has been removed, a new blank row is added and selected so the
				// user still has a row to edit.
				if (_templateMeals.Count != 0) return;

				var templateMealDetail = new TemplateMealDetail();
				_templateMeals.Add(templateMealDetail);
				MealDetail = templateMealDetail;
			})); }
		}

		public RelayCommand AddMealCommand
		{
			get { return _addMealCommand ?? (_addMealCommand = new RelayCommand(() =>
			{
				// The first row with no saved meal is reused; if several exist, the first is taken.
				var templateMealDetail = _templateMeals.FirstOrDefault(c => c.Meal == null || c.Meal.Id == 0);

				// In preview mode no row is created, so with no blank row available MealDetail
				// becomes null.
				if (templateMealDetail == null && IsEditing)
				{
					_templateMeals.Add(templateMealDetail = new TemplateMealDetail());
				}

				MealDetail = templateMealDetail;
			})); }
		}

		/// <summary>
		/// The service is created once here and shared by GetService, Validator, Diets, Meals and
		/// the save calls.
		/// </summary>
		public TemplateMealEditViewModel()
		{
			_bookingService = new BookingService(Session);
		}

		protected override string DeleteQuestionContnet
		{
			get { return Model == null ? string.Empty : string.Format(ViewModelRes.MealTemplateDeleteQuestionContent, Model.Name); }
		}

		protected override string DeleteQuestionTitle
		{
			get { return ViewModelRes.MealTemplateDeleteQuestionTitle; }
		}

		protected override string ViewNamespace
		{
			get { return "DorvoTia.Views.Dictionaries.TemplateMealEditView"; }
		}
		
		private readonly ObservableCollection<TemplateMealDetail> _templateMeals = new ObservableCollection<TemplateMealDetail>();

		
		public TemplateMealDetail MealDetail
		{
			get { return _mealDetail; }
			set
			{
				_mealDetail = value;
				RaisePropertyChanged("MealDetail");
			}
		}

		protected override DeleteValidator<TemplateMealHeader, int> GetDeleteValidator()
		{
			return null;
		}

		/// <summary>
		/// After the base restore, only meals with Id 0 are detached; meals that are already saved
		/// keep their references.
		/// </summary>
		protected override void RestoreOldModel(TemplateMealHeader oldModel)
		{
			base.RestoreOldModel(oldModel);

			foreach (var templateMealDetail in oldModel.Meals.Where(c => c.Meal != null && c.Meal.Id == 0))
			{
				templateMealDetail.Meal = null;// we add new meal on the fly - Object references an unsaved transient instance
			}
		}

		protected override BaseService GetService()
		{
			return _bookingService;
		}

		/// <summary>
		/// Each read builds a new validator over the shared booking service.
		/// </summary>
		protected override FluentValidation.AbstractValidator<TemplateMealHeader> Validator
		{
			get { return new TemplateMealValidator(_bookingService); }
		}

		/// <summary>
		/// Loads the diets from the service on the first read and returns the same list on later
		/// reads.
		/// </summary>
		public IEnumerable<Diet> Diets
		{
			get
			{
				if (_diets != null) { return _diets; }

				_diets = new List<Diet>();
				var collection = _bookingService.GetDiets();
				foreach (var diet in collection)
				{
					_diets.Add(diet);
				}

				return _diets;
			}
		}

		/// <summary>
		/// Same load-once pattern as Diets, kept in an ObservableCollection.
		/// </summary>
		public IEnumerable<Meal> Meals
		{
			get
			{
				if (_meals != null) { return _meals; }

				_meals = new ObservableCollection<Meal>();
				foreach (var meal in _bookingService.GetMeals())
				{
					_meals.Add(meal);
				}

				return _meals;
			}
		}

		public ObservableCollection<TemplateMealDetail> TemplateMeals { get { return _templateMeals; } }

		public string Name
		{
			get { return Model.Name; }
			set
			{
				Model.Name = value;
				RaisePropertyChanged("Name");
			}
		}

		/// <summary>
		/// A diet with Id 0 is reported as no selection, just like a missing diet.
		/// </summary>
		public int? SelectedDietId
		{
			get
			{
				if (Model.Diet == null || Model.Diet.Id == 0)
				{
					return null;
				}

				return Model.Diet.Id;
			}
			set
			{
				// This reads Diets, which loads the cache when needed. An unknown or null id falls
				// back to the service's default diet.
				var diet = Diets.SingleOrDefault(c => c.Id == value) ?? _bookingService.GetDefault<Diet>();
				// SingleOrDefault throws if two loaded diets share the requested id.
				Model.Diet = diet;
				RaisePropertyChanged("SelectedDietId");
			}
		}

		public bool CountMealsFromSecondDay
		{
			get { return Model.CountMealsFromSecondDay; }
			set
			{
				Model.CountMealsFromSecondDay = value;
				RaisePropertyChanged("CountMealsFromSecondDay");
			}
		}

		protected override string GetTitle(ViewMode viewMode)
		{
			var result = viewMode == ViewMode.Create ? ViewModelRes.MealTemplateEditViewNewTitle : string.Empty;

			if (string.IsNullOrEmpty(result))
			{
				result = viewMode == ViewMode.Preview ? ViewModelRes.MealTemplateEditViewPreviewTitle : ViewModelRes.MealTemplateEditViewUpdateTitle;
			}

			return result;
		}

		/// <summary>
		/// The grid is rebuilt from Model.Meals, not from the model argument, before the scalar
		/// fields are copied.
		/// </summary>
		protected override void SetUpModel(TemplateMealHeader model)
		{
			SetUpModelInsertTemplateMeals();
			Name = model.Name;
			int? dietId = null;
			if (model.Diet != null)
			{
				dietId = model.Diet.Id;
			}
			// A header without a diet passes null, which matches no loaded diet, so the setter
			// stores the service's default diet. A new template therefore starts with that
			// default.
			SelectedDietId = dietId;
			CountMealsFromSecondDay = model.CountMealsFromSecondDay;
		}

		/// <summary>
		/// Create and update go through the same SaveOrUpdateTemplateMeal call.
		/// </summary>
		protected override void CreateModel(UpdateItemEventArgs<int> cancelEventArgs)
		{
			_bookingService.SaveOrUpdateTemplateMeal(Model);
		}

		protected override void UpdateModel(UpdateItemEventArgs<int> cancelEventArgs)
		{
			_bookingService.SaveOrUpdateTemplateMeal(Model);
		}

		/// <summary>
		/// modelMessage comes from the base call. The grid rows are merged into the header first,
		/// and the result is always true.
		/// </summary>
		protected override bool OnValidating(out UpdateModelMessage<TemplateMealHeader> modelMessage)
		{
			base.OnValidating(out modelMessage);
			InsertTemplateMeals();
			return true;
		}

		/// <summary>
		/// Copies grid rows that have a saved meal into Model.Meals, skipping rows the header
		/// already holds.
		/// </summary>
		private void InsertTemplateMeals()
		{
			//We should fill meals only if meal is not null
			foreach (var tempMeal in TemplateMeals.Where(c => c.Meal != null && c.Meal.Id != 0))
			{
				// A row with a nonzero Id is added only if no header meal has that Id, so rows
				// loaded from the header are not duplicated. A new row (Id 0) always passes the
				// check. For example, a new row with meal 5 is added, while a loaded row with Id
				// 12 that is already in the header is skipped.
				int mealId = tempMeal.Id;
				if (!Model.Meals.Any(c => c.Id == mealId && mealId != 0))
				{
					Model.Meals.Add(tempMeal);
				}
			}
		}

		/// <summary>
		/// Refills the grid with the header's meals in their stored order.
		/// </summary>
		private void SetUpModelInsertTemplateMeals()
		{
			_templateMeals.Clear();
			foreach (var templateMeal in Model.Meals)
			{
				_templateMeals.Add(templateMeal);
			}
			// Editing mode gets one extra blank row to type a new meal into; preview mode shows
			// only the saved rows.
			if (IsEditing)
			{
				_templateMeals.Add(new TemplateMealDetail());
			}
		}
	}
}
