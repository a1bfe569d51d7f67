/*
 * Code-behind for the vacation request page. It opens picker popups that are bound to its
 * RequestVacationPageViewModel. Each popup takes its title from the text of the tapped button and
 * gets an Id equal to its ResourceId.
 */
using CommunityToolkit.Maui.Extensions;
using Font = Microsoft.Maui.Font;
using InternalMobileMAUI.Controls;
using InternalMobileMAUI.Helpers;
using InternalMobileMAUI.ViewModels.ServiceRequests.Vacation;
using System;
using InternalMobileMAUI.ViewModels;

namespace InternalMobileMAUI.Views;

public partial class RequestVacationPage :ContentPage
{
    public RequestVacationPage()
    {
        InitializeComponent();
        
        
    }


    private void btnVacationType_Clicked(object? sender, EventArgs e)
    {
        // This handler uses the same Test2 Id and ResourceId as Button_Clicked, so for the same
        // button text both handlers open identical popups.
        this.ShowPopup(new pickerPopupPage((sender as Button).Text, (RequestVacationPageViewModel)BindingContext)
        {
            Id = "Test2",
            ResourceId = "Test2",
        });
    }

    private void ButtonnPeriod_Clicked(object? sender, EventArgs e)
    {
    }

    private void Button_Clicked(object? sender, EventArgs e)
    {
        this.ShowPopup(new pickerPopupPage((sender as Button).Text, (RequestVacationPageViewModel)BindingContext)
        {
            Id = "Test2",
            ResourceId = "Test2",
        });
    }

    private void btnAllowdLateList_Clicked(object? sender, EventArgs e)
    {
        // Same pattern as the other pickers, but with the Test4 pair. The sender must be a Button
        // and BindingContext the vacation view model.
        this.ShowPopup(new pickerPopupPage((sender as Button).Text, (RequestVacationPageViewModel)BindingContext)
        {
            Id = "Test4",
            ResourceId = "Test4",
        });
    }
}
