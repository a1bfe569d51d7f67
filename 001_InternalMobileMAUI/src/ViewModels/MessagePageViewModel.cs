/*
 * Shows one notification message. Initialize reads the "msg" navigation parameter and stores it as
 * a numeric ID or as text. The skip command opens another MessagePage modally with a fixed
 * no-notifications text. LoginPageViewModel opens this page with a notification's "my_message"
 * value.
 */
using System;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using InternalMobileMAUI.Extensions;

namespace InternalMobileMAUI.ViewModels
{
    public class MessagePageViewModel: ViewModelBase, IInitialize
    {
        #region Fields
        private int id;
        private string msg;
        private string icon;
        #endregion

        #region Public Properties
        public int ID { get => id; set { id = value; RaisePropertyChanged(); } }
        public string Msg { get => msg; set { msg = value; RaisePropertyChanged(); } }
        public string Icon { get => icon; set { icon = value; RaisePropertyChanged(); } }

        #endregion

        #region Command property
        private DelegateCommand skipCmd;
        /// <summary>
        /// The command is created on first read and the same instance is returned afterwards.
        /// </summary>
        public DelegateCommand SkipCmd => skipCmd ?? (skipCmd = new DelegateCommand(OnSkipClicked));
        #endregion

        #region Public Functions
        public async void Initialize(INavigationParameters parameters)
        {
            // Text that parses as an integer sets ID, for example "42" gives ID 42. Any other text
            // sets Msg. Without "msg" both stay empty.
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
        }
        /// <summary>
        /// Pushes a new modal MessagePage on top instead of closing this one. Its text is not
        /// numeric, so the new page's Initialize puts it in Msg.
        /// </summary>
        private async void OnSkipClicked()
        {
            var result = await NavigationService.NavigateAsync("MessagePage",
                new NavigationParameters()
                        .AddIfAbsent("msg", "Dear colleagues, there are no notifications today."),
                    useModalNavigation: true);
        }
        #endregion
    }
}
