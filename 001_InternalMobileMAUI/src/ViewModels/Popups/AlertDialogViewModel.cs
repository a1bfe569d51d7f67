using Prism.Commands;
using Prism.Dialogs;
using Prism.Mvvm;
using System;

namespace InternalMobileMAUI.ViewModels.Popups;
/// <summary>
/// Yes/no dialog whose answer is returned as OK/Cancel and as a bool under "Result".
/// </summary>
public class AlertDialogViewModel : BindableBase, IDialogAware
{
    public AlertDialogViewModel()
    {
        CloseCommand = new DelegateCommand<string>(arg =>
        {
            // Only the exact string "Y" gives true (OK); "y", null or any other value gives false (Cancel).
            ((IDialogAware)this).RequestClose.Invoke(new DialogParameters { { "Result", arg == "Y" } }, arg == "Y" ? ButtonResult.OK : ButtonResult.Cancel);
        });
    }

    #region Members
    private string title;
    public string Title
    {
        get => title;
        set
        {
            SetProperty(ref title, value);
        }
    }

    private string ok;
    public string Ok
    {
        get => ok;
        set
        {
            SetProperty(ref ok, value);
        }
    }

    private string cancel;
    public string Cancel
    {
        get => cancel;
        set
        {
            SetProperty(ref cancel, value);
        }
    }

    private string message;
    public string Message
    {
        get => message;
        set
        {
            SetProperty(ref message, value);
        }
    }
    #endregion

    private readonly DelegateCommand<string> closeCommand;
    public DelegateCommand<string> CloseCommand
    {
        get;
    }
    /// <summary>
    /// Prism's dialog listener, set by the dialog service when the dialog opens; CloseCommand closes through it.
    /// </summary>
    DialogCloseListener IDialogAware.RequestClose { get; }
    /// <summary>
    /// The image an "ImageBase64" parameter brings (ImageViewPopup).
    /// </summary>
    public ImageSource Image { get => image; private set => SetProperty(ref image, value); }
    private ImageSource image;
    public bool CanCloseDialog() => true;
    public void OnDialogOpened(IDialogParameters parameters)
    {
        Title = parameters.GetValue<string>("Title");
        Message = parameters.GetValue<string>("Message");
        Ok = parameters.GetValue<string>("Ok") ?? AppResources.Ok;
        Cancel = parameters.GetValue<string>("Cancel") ?? AppResources.CancelOption;
        var base64 = parameters.GetValue<string>("ImageBase64");
        if (base64 != null)
            Image = ImageSource.FromStream(() => new MemoryStream(Convert.FromBase64String(base64[(base64.IndexOf(',') + 1)..])));
        // The image a "SelectedImage" address brings (the "ImageSource" popup).
        if (parameters.GetValue<string>("SelectedImage") is { } address)
            Image = ImageSource.FromUri(new Uri(address));
    }
    public void OnDialogClosed()
    {
    }
}
