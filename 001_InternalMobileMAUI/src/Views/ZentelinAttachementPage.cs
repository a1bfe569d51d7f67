#pragma warning restore IDE0005

using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace InternalMobileMAUI.Views;
[XamlFilePath("Views/ServiceRequests/Zentelin/ZentelinAttachementPage.xaml")]
public partial class ZentelinAttachementPage : ContentPage
{
	private StackLayout stAttachments;
	private Syncfusion.Maui.BottomSheet.SfBottomSheet _;
#pragma warning disable CS9274 // Runtime provider is unused
	public ZentelinAttachementPage()
	{
		InitializeComponent();
	}
	[MemberNotNull(nameof(_), nameof(stAttachments))]
	[GeneratedCode("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
#pragma warning disable CS0436 // Conflicts with imported type
	private void InitializeComponent()
	{
		global::Microsoft.Maui.Controls.Xaml.Extensions.LoadFromXaml(this, typeof(global::InternalMobileMAUI.Views.ZentelinAttachementPage));
		stAttachments = global::Microsoft.Maui.Controls.NameScopeExtensions.FindByName<global::Microsoft.Maui.Controls.StackLayout>(this, "stAttachments");
		_ = global::Microsoft.Maui.Controls.NameScopeExtensions.FindByName<global::Syncfusion.Maui.BottomSheet.SfBottomSheet>(this, "_");
	}
#pragma warning restore CS0436 // Conflicts with imported type
}
