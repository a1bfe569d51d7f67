#pragma warning restore IDE0005

using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace InternalMobileMAUI.Views;
[XamlFilePath("Views/ResetPassword/ResetPwdPage.xaml")]
public partial class ResetPwdPage : ContentPage
{
#pragma warning disable CS9274 // Runtime provider is unused
	public ResetPwdPage()
	{
		InitializeComponent();
	}
	[MemberNotNull(nameof(isPhone), nameof(pvIsNum), nameof(phoneReq), nameof(pvReq))]
	[GeneratedCode("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
#pragma warning disable CS0436 // Conflicts with imported type
	private void InitializeComponent()
	{
		global::Microsoft.Maui.Controls.Xaml.Extensions.LoadFromXaml(this, typeof(global::InternalMobileMAUI.Views.ResetPwdPage));
		isPhone = global::Microsoft.Maui.Controls.NameScopeExtensions.FindByName<global::Syncfusion.Maui.Toolkit.Buttons.SfButton>(this, "isPhone");
		pvIsNum = global::Microsoft.Maui.Controls.NameScopeExtensions.FindByName<global::Syncfusion.Maui.Toolkit.Buttons.SfButton>(this, "pvIsNum");
		phoneReq = global::Microsoft.Maui.Controls.NameScopeExtensions.FindByName<global::Microsoft.Maui.Controls.Button>(this, "phoneReq");
		pvReq = global::Microsoft.Maui.Controls.NameScopeExtensions.FindByName<global::Microsoft.Maui.Controls.Button>(this, "pvReq");
	}
#pragma warning restore CS0436 // Conflicts with imported type
}
