/*
 * Lets the user choose a task main category and sub category from list popups pushed through
 * Mopups. Both pickers read lists from the NewTaskRequestPageViewModel in BindingContext and write
 * the chosen item back to it from the popup's SelectedCommand. Choosing a different main category
 * loads its sub categories through ITaskRequestService, and the sub category picker then lists
 * them. Choosing an entry whose ID is 0 clears the selection.
 */
using Prism.Services;
using InternalMobileMAUI.Enums;
using InternalMobileMAUI.Helpers;
using InternalMobileMAUI.Models;
using InternalMobileMAUI.ViewModels.ServiceRequests.Taskrequest;
using InternalMobileMAUI.Services;
using Prism.Ioc;

namespace InternalMobileMAUI.Views.ServiceRequests.Taskrequest;

public partial class NewTaskRequestPage : ContentPage
{
	public NewTaskRequestPage()
	{
		InitializeComponent();
	}

	private void ShowMainCategoriesPopup()
	{
		IPageDialogService PageDialogService = ContainerLocator.Container.Resolve<IPageDialogService>();
		// Assumes BindingContext is already this view model, or member access below throws.
		NewTaskRequestPageViewModel view_model = (BindingContext as NewTaskRequestPageViewModel)!;
		// The command below captures this flag, so only the first pick in this popup clears the
		// sub category, whatever is picked.
		bool subCategoryReset = false;
		ListViewPage popup = new(view_model.MainCategories.Select(x => x.ToIdValueObject()));
		popup.SelectedCommand = new Command(execute: async (e) =>
		{
			if (e != null)
			{
				// True only for a different main category, so picking the current one again (Id 5
				// when Id 5 is set) skips the reload.
				bool condition = (e as IdValueModel)!.Id != view_model.MainCategory?.Id;
				view_model.MainCategory = (e as IdValueModel)!.ID != 0 ? view_model.MainCategories.FirstOrDefault(x => x.Id == (e as IdValueModel)!.Id) : null;
				if (!subCategoryReset)
				{
					view_model.SubCategory = null;
					view_model.SubCategories = [];
					subCategoryReset = true;
				}
				if (condition && (e as IdValueModel)!.ID != 0)
				{
					await PageDialogService.GlobalLoader(true);
					// A null cache short-circuits the ||, so condition stays true and the fetched
					// list is copied below.
					if (view_model.MainCategory!.SubCategories == null || !(condition = view_model.MainCategory!.SubCategories.Count > 0))
					{
						// Cached on the main category model, so later picks of it skip the request.
						view_model.MainCategory!.SubCategories = (await ContainerLocator.Container.Resolve<ITaskRequestService>().GetSubCategories(view_model.MainCategory.ID)).ToList();
					}
					view_model.SubCategories = condition && view_model.MainCategory!.SubCategories != null ? [.. view_model.MainCategory!.SubCategories] : [];
				}
				else if ((e as IdValueModel)!.ID == 0)
				{
					view_model.SubCategory = null;
				}
				await PageDialogService.GlobalLoader(false);
			}
		});
		popup.Title = "Task Main Category";
		Mopups.Services.MopupService.Instance.PushAsync(popup);
	}

	private void ShowSubCategoriesPopup()
	{
		IPageDialogService PageDialogService = ContainerLocator.Container.Resolve<IPageDialogService>();
		NewTaskRequestPageViewModel view_model = (BindingContext as NewTaskRequestPageViewModel)!;
		// With no sub categories, an alert is shown instead of an empty list.
		if (view_model.SubCategories.Count > 0)
		{
			ListViewPage popup = new(view_model.SubCategories.Select(x => x.ToIdValueObject()));
			// An ID of 0 clears the sub category. Any other value is looked up by Id in the
			// current list.
			popup.SelectedCommand = new Command(execute: (e) => view_model.SubCategory = (e as IdValueModel)!.ID != 0 ? view_model.SubCategories.FirstOrDefault(x => x.Id == (e as IdValueModel)!.Id) : null);
			popup.Title = "Task Sub Category";
			Mopups.Services.MopupService.Instance.PushAsync(popup);
		}
		else
			_ = PageDialogService.DisplayAlertPopup(true, "No Subs Exist", "No sub category is available for the selected main category.");
	}
}
