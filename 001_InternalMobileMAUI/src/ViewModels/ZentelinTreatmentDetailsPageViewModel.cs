/*
 * Shows the details of one document passed in navigation and lets the user close it when open or
 * reopen it when closed, with notes. CmdOpen forwards the same document to a named page. The open
 * flag is fixed in Initialize and passed to the service as the close/open value. The outcome is
 * shown as a toast, with back navigation only on success.
 */
using System.Collections.ObjectModel;
using InternalMobileMAUI.Helpers;
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Services;
using InternalMobileMAUI.Settings;

namespace InternalMobileMAUI.ViewModels;

public partial class ZentelinTreatmentDetailsPageViewModel : ViewModelBase, IInitialize
{
    #region Private members
    private IZentelinService zentelinService;
    public static ObservableCollection<string> Attach;
    private ServiceRequest task;
    private string closeOpenNotes;
    private Zentelin zentelinData;
    private DelegateCommand cmdCloseOpen;
    private bool opened;
    #endregion

    #region Properties
    public ServiceRequest Task { get => task; set { task = value; RaisePropertyChanged(); } }
    public string CloseOpenNotes { get => closeOpenNotes; set { closeOpenNotes = value; RaisePropertyChanged(); } }
    public bool CloseOpenValue { get => opened; }

    public Zentelin ZentelinData
    {
        get
        {
            return zentelinData;
        }
        set
        {
            zentelinData = value;
            RaisePropertyChanged();
        }
    }

    public DelegateCommand CmdCloseOpen => cmdCloseOpen;

    /// <summary>
    /// Opens the document's explanation or attachments page (the parameter names it).
    /// </summary>
    public DelegateCommand<string> CmdOpen { get; }
    #endregion

    public ZentelinTreatmentDetailsPageViewModel()
    {
        cmdCloseOpen = new DelegateCommand(doCloseOpen);
        // The current document is passed on under the "zentelin" key.
        CmdOpen = new DelegateCommand<string>(async page => await NavigationService.NavigateAsync(page, new NavigationParameters { { "zentelin", zentelinData } }));
    }

    static ZentelinTreatmentDetailsPageViewModel()
    {
        Attach = [];
    }

    public async void Initialize(INavigationParameters parameters)
    {
        Task = parameters.GetValue<ServiceRequest>("data");
        ZentelinData = parameters.GetValue<Zentelin>("zentelin");
        // True only when the document exists and IsClosed is false; a null document gives false.
        opened = zentelinData?.IsClosed == false;
    }

    /// <summary>
    /// Closes the open document, or re-opens the closed one, with the notes. Navigates back only
    /// when that is done ("OK"); the result text is toasted either way.
    /// </summary>
    async void doCloseOpen()
    {
        // ContinueWith turns the service task into text: "OK" on success, otherwise the message of
        // the inner exception, so the toast below shows either outcome.
        var r = zentelinService.CloseOpen(Setting.UserPV, zentelinData.ID, zentelinData.ActionID, Task?.typeId, CloseOpenValue, CloseOpenNotes)
            .ContinueWith(done => done.IsCompletedSuccessfully ? "OK" : done.Exception.InnerException.Message);
        await r;
        MtkAlert.Toast($"{r.Result}");
        if (r.Result == "OK")
        {
            GoBackCommand.Execute();
        }
    }
}
