#pragma warning restore IDE0005

using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using InternalMobileMAUI.Behaviors;
using InternalMobileMAUI.ViewModels;

namespace InternalMobileMAUI.Views;
[XamlFilePath("Views/ResetPassword/ResetPwdPage.xaml")]
public partial class ResetPwdPage : ContentPage
{
	private PhoneValidateBehavior isPhone;
	private IsNumValidateBehavior pvIsNum;
	private RequiredValidatorBehavior phoneReq;
	private RequiredValidatorBehavior pvReq;

#pragma warning disable CS9274 // Runtime provider is unused
	public ResetPwdPage()
	{
		InitializeComponent();
	}
	/// <summary>
	/// Asks for the code only once the page's validation behaviors accept both fields.
	/// </summary>
	private void Send_Clicked(object sender, EventArgs e)
	{
		if (pvIsNum.IsValid && pvReq.IsValid && isPhone.IsValid && phoneReq.IsValid)
			((ResetPwdPageViewModel)BindingContext).CheckEmpInfoCmd.Execute();
	}

	[MemberNotNull(nameof(isPhone), nameof(pvIsNum), nameof(phoneReq), nameof(pvReq))]
	[GeneratedCode("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
#pragma warning disable CS0436 // Conflicts with imported type
	private void InitializeComponent()
	{
		global::Microsoft.Maui.Controls.Xaml.Extensions.LoadFromXaml(this, typeof(global::InternalMobileMAUI.Views.ResetPwdPage));
		isPhone = global::Microsoft.Maui.Controls.NameScopeExtensions.FindByName<global::InternalMobileMAUI.Behaviors.PhoneValidateBehavior>(this, "isPhone");
		pvIsNum = global::Microsoft.Maui.Controls.NameScopeExtensions.FindByName<global::InternalMobileMAUI.Behaviors.IsNumValidateBehavior>(this, "pvIsNum");
		phoneReq = global::Microsoft.Maui.Controls.NameScopeExtensions.FindByName<global::InternalMobileMAUI.Behaviors.RequiredValidatorBehavior>(this, "phoneReq");
		pvReq = global::Microsoft.Maui.Controls.NameScopeExtensions.FindByName<global::InternalMobileMAUI.Behaviors.RequiredValidatorBehavior>(this, "pvReq");
	}
#pragma warning restore CS0436 // Conflicts with imported type
}
