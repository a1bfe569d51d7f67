namespace InternalMobileMAUI
{
    public partial class App : Application
    {
        public App(NavigationPage navigationPage)
        {
            // Runs first so resources declared in App.xaml are loaded before the page is assigned.
            InitializeComponent();
            // Gives the navigation bar a white background.
            navigationPage.BarBackgroundColor = Color.FromArgb("#FFFFFF");
            MainPage = navigationPage;
        }

   
    }
}
