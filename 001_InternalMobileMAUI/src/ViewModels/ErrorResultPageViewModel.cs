using InternalMobileMAUI.Models;

namespace InternalMobileMAUI.ViewModels;

/// <summary>
/// The result of a request ("result": a ResultMessage, null when the gateway was not reached) and
/// the way back home.
/// </summary>
public class ErrorResultPageViewModel : ViewModelBase, IInitialize
{
    private string message;

    public ErrorResultPageViewModel()
    {
        HomeCommand = new DelegateCommand(async () => await GotoMainPage());
    }

    /// <summary>
    /// What the gateway answered.
    /// </summary>
    public string Message { get => message; set { message = value; RaisePropertyChanged(); } }

    public DelegateCommand HomeCommand { get; }

    public void Initialize(INavigationParameters parameters)
    {
        var (succeeded, text) = parameters["result"] switch
        {
            ResultMessage<PostResult> posted => (posted.IsSucceed, posted.Data?.Message ?? posted.Message ?? posted.ErrorMessage),
            ResultMessage<string> answered => (answered.IsSucceed, answered.Message ?? answered.ErrorMessage),
            _ => (false, null),
        };
        Title = succeeded ? AppResources.SuccessMessageTitle : AppResources.ErrorMessageTitle;
        Message = text ?? (succeeded ? AppResources.SuccessMessageTitle : AppResources.OpreationFail);
    }
}
