#pragma warning restore IDE0005

using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Prism.Ioc;
using InternalMobileMAUI.Behaviors;
using InternalMobileMAUI.ViewModels;

namespace InternalMobileMAUI.Views;
[global::Microsoft.Maui.Controls.Xaml.XamlCompilation(global::Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
[XamlFilePath("Views/LoginPage.xaml")]
public partial class LoginPage : ContentPage
{
	private Image img;
	private Entry userName;
	private ScrollView sc;
	private RequiredValidatorBehavior passRec;
	private IsNumValidateBehavior isNum;
	private RequiredValidatorBehavior userRec;

#pragma warning disable CS9274 // Runtime provider is unused
	public LoginPage()
	{
		InitializeComponent();
	}
	protected override void OnAppearing()
	{
		base.OnAppearing();

		if (AppSecureStorage.GetAndParse(UserManager.PrivacyPolicyAcceptedDateTimeKey).Item1 == null)
		{
			// if non-existent, show privacy policy page
			_ = ContainerLocator.Container.Resolve<INavigationService>().NavigateAsync(nameof(PrivacyPolicyPage), new NavigationParameters { { KnownNavigationParameters.UseModalNavigation, true } });
		}
	}

	private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
	{

#pragma warning disable // Disable all warnings
		_ = Launcher.Default.OpenAsync(new Uri("https://203.0.113.10/Portal/PrivacyPolicy.aspx"));
#pragma warning restore // Restore all warnings
	}

	/// <summary>
	/// Signs in only once the page's validation behaviors accept the employee number and password.
	/// </summary>
	private void Login_Clicked(object sender, EventArgs e)
	{
		if (isNum.IsValid && userRec.IsValid && passRec.IsValid)
			((LoginPageViewModel)BindingContext).LoginCommand.Execute();
	}

	[MemberNotNull(nameof(passRec), nameof(isNum), nameof(userRec))]
	[GeneratedCode("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
#pragma warning disable CS0436 // Conflicts with imported type
	[global::System.Diagnostics.CodeAnalysis.MemberNotNull(nameof(img))]
	[global::System.Diagnostics.CodeAnalysis.MemberNotNull(nameof(userName))]
	[global::System.Diagnostics.CodeAnalysis.MemberNotNull(nameof(sc))]
	private void InitializeComponent()
	{
		global::Microsoft.Maui.Controls.Xaml.Extensions.LoadFromXaml(this, typeof(global::InternalMobileMAUI.Views.LoginPage));
		img = global::Microsoft.Maui.Controls.NameScopeExtensions.FindByName<global::Microsoft.Maui.Controls.Image>(this, "img");
		userName = global::Microsoft.Maui.Controls.NameScopeExtensions.FindByName<global::Microsoft.Maui.Controls.Entry>(this, "userName");
		sc = global::Microsoft.Maui.Controls.NameScopeExtensions.FindByName<global::Microsoft.Maui.Controls.ScrollView>(this, "sc");
		passRec = global::Microsoft.Maui.Controls.NameScopeExtensions.FindByName<global::InternalMobileMAUI.Behaviors.RequiredValidatorBehavior>(this, "passRec");
		isNum = global::Microsoft.Maui.Controls.NameScopeExtensions.FindByName<global::InternalMobileMAUI.Behaviors.IsNumValidateBehavior>(this, "isNum");
		userRec = global::Microsoft.Maui.Controls.NameScopeExtensions.FindByName<global::InternalMobileMAUI.Behaviors.RequiredValidatorBehavior>(this, "userRec");
	}
#pragma warning restore CS0436 // Conflicts with imported type
}
