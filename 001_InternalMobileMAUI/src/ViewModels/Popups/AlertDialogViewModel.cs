using InternalMobileMAUI.Settings;
using Prism.Commands;
using Prism.Dialogs;
using Prism.Mvvm;
using System;

namespace InternalMobileMAUI.ViewModels.Popups;
/// <summary>
/// Yes/no dialog whose result is returned as a bool under "Result".
/// </summary>
public class AlertDialogViewModel : BindableBase, IDialogAware
{
    public AlertDialogViewModel()
    {
        CloseCommand = new DelegateCommand<string>(arg =>
        {
            // Only the exact string "Y" gives true. "y" or any other value gives false, and a null
            // argument throws.
            RequestClose?.Invoke(new DialogParameters { { "Result", arg.Equals("Y") } });
        });
    }

    #region Members
    private string title;
    public string Title
    {
        set
        {
        }
    }

    private string ok;
    public string Ok
    {
        set
        {
        }
    }

    private string cancel;
    public string Cancel
    {
        set
        {
        }
    }

    private string message;
    public string Message
    {
        set
        {
        }
    }
    #endregion

    private readonly DelegateCommand<string> closeCommand;
    public event Action<IDialogParameters>? RequestClose;
    public DelegateCommand<string> CloseCommand
    {
        get;
    }
    /// <summary>
    /// Prism's dialog listener is this explicit member, separate from the public RequestClose event
    /// above.
    /// </summary>
    DialogCloseListener IDialogAware.RequestClose { get; }
    public void OnDialogOpened(IDialogParameters parameters)
    {
    }
    public void OnDialogClosed()
    {
    }
    private void OnClose(string args)
    {
        // Besides closing, this path stores the answer in the global IsNetwork flag.
        GlobalSettings.Instance.AppSettings.IsNetwork = args.Equals("Y");
        RequestClose?.Invoke(new DialogParameters { { "Result", args.Equals("Y") } });
    }
}
