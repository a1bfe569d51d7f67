/*
 * Shows a fixed not-found notice. Initialize ignores its navigation parameters and sets the
 * bindable Message to AppResources.FailDataNotFound.
 */
using System;
using Prism.Navigation;
using System.Threading.Tasks;
using InternalMobileMAUI.Enums;

namespace InternalMobileMAUI.ViewModels
{
    public class WarningPageViewModel : ViewModelBase, IInitialize
    {
        private string message;
        public string Message { get => message; set => SetProperty(ref message, value); }

        public async void Initialize(INavigationParameters parameters)
        =>await OnInitialize(parameters);

        async Task OnInitialize(INavigationParameters parameters)
        {
            Message = AppResources.FailDataNotFound;
        }

    }
}
