#pragma warning restore IDE0005

using System.CodeDom.Compiler;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace InternalMobileMAUI.Views;
[XamlFilePath("Views/ResetPassword/ResetPwdVerifyCode.xaml")]
public partial class ResetPwdVerifyCode : ContentPage
{
	private Entry xCode;

#pragma warning disable CS9274 // Runtime provider is unused
	public ResetPwdVerifyCode()
	{
		InitializeComponent();
	}
	protected override void OnAppearing()
	{
		base.OnAppearing();
		_ = xCode.Focus();
	}

	private void xCode_TextChanged(object sender, TextChangedEventArgs e)
	{
	}

	[GeneratedCode("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
#pragma warning disable CS0436 // Conflicts with imported type
	[global::System.Diagnostics.CodeAnalysis.MemberNotNull(nameof(xCode))]
	private void InitializeComponent()
	{
		global::Microsoft.Maui.Controls.Xaml.Extensions.LoadFromXaml(this, typeof(global::InternalMobileMAUI.Views.ResetPwdVerifyCode));
		xCode = global::Microsoft.Maui.Controls.NameScopeExtensions.FindByName<global::Microsoft.Maui.Controls.Entry>(this, "xCode");
	}
#pragma warning restore CS0436 // Conflicts with imported type
}
