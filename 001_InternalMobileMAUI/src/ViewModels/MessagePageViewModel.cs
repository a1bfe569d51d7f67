using System;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;

namespace InternalMobileMAUI.ViewModels
{
    /// <summary>
    /// Shows one notification message or message ID and lets the user skip to a fixed message.
    /// </summary>
    public class MessagePageViewModel: ViewModelBase, IInitialize
    {
        #region Fields
        private int id;
        private string msg;
        private string icon;
        #endregion

        #region Public Properties
        public int ID { set { id = value; RaisePropertyChanged(); } }
        public string Msg { set { msg = value; RaisePropertyChanged(); } }
        public string Icon { set { icon = value; RaisePropertyChanged(); } }

        #endregion

        #region Command property
        private DelegateCommand skipCmd;
        public DelegateCommand SkipCmd => skipCmd ?? (skipCmd = new DelegateCommand(OnSkipClicked));
        #endregion

        #region Public Functions
        public async void Initialize(INavigationParameters parameters)
        {
            // Text that parses as an integer sets ID, for example "42" gives ID 42. Any other text
            // sets Msg.
            if (parameters.ContainsKey("msg"))
            {
                String value = parameters.GetValue<String>("msg");
                if (Int32.TryParse(value, out int parsedId))
                {
                    ID = parsedId;
                }
                else
                {
                    Msg = value;
                }
            }
            else
            {
                ID = Int32.Parse(parameters.GetValue<int>("msg").ToString());
            }
        }
        /// <summary>
        /// Opens a new modal MessagePage with fixed non-numeric text, which Initialize stores as
        /// Msg.
        /// </summary>
        private async void OnSkipClicked()
        {
            var result = await NavigationService.NavigateAsync("MessagePage",
                new NavigationParameters()
                        .AddIfAbsent("msg", "各位同仁，您好，今日無任何訊息通知"),
                    useModalNavigation: true);
        }
        #endregion
    }
}
