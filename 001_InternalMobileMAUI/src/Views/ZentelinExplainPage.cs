#pragma warning restore IDE0005

using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace InternalMobileMAUI.Views;
[XamlFilePath("Views/ServiceRequests/Zentelin/ZentelinExplainPage.xaml")]
public partial class ZentelinExplainPage : ContentPage
{
	private StackLayout stAttachments;
#pragma warning disable CS9274 // Runtime provider is unused
	public ZentelinExplainPage()
	{
		InitializeComponent();
	}
	[MemberNotNull(nameof(stAttachments))]
	[GeneratedCode("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
#pragma warning disable CS0436 // Conflicts with imported type
	private void InitializeComponent()
	{
		global::Microsoft.Maui.Controls.Xaml.Extensions.LoadFromXaml(this, typeof(global::InternalMobileMAUI.Views.ZentelinExplainPage));
		stAttachments = global::Microsoft.Maui.Controls.NameScopeExtensions.FindByName<global::Microsoft.Maui.Controls.StackLayout>(this, "stAttachments");
	}
#pragma warning restore CS0436 // Conflicts with imported type
}
