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
    #endregion

    /// <summary>
    /// Attach is static, so every instance of this page shares one list; it is created once, before
    /// first use of the type.
    /// </summary>
    static ZentelinTreatmentDetailsPageViewModel()
    {
        Attach = [];
    }

    public async void Initialize(INavigationParameters parameters)
    {
        Task = parameters.GetValue<ServiceRequest>("data");
    }

    /// <summary>
    /// Navigates back only when the service answers exactly "OK"; the result text is toasted either
    /// way.
    /// </summary>
    async void doCloseOpen()
    {
        var r = await zentelinService.ReceiveAsync(Task.Id);
        MtkAlert.Toast($"{r.Result}");
        if (r.Result == "OK")
        {
            GoBackCommand.Execute();
        }
    }
}
