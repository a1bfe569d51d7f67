#pragma warning restore IDE0005

using System.CodeDom.Compiler;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace InternalMobileMAUI.Views;
[XamlFilePath("Views/ServiceRequests/FingerPrint/ManagerFingerPrintPage.xaml")]
[global::Microsoft.Maui.Controls.Xaml.XamlCompilation(global::Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
public partial class ManagerFingerPrintPage : ContentPage
{
#pragma warning disable CS9274 // Runtime provider is unused
	public ManagerFingerPrintPage()
	{
		InitializeComponent();
	}

	[GeneratedCode("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
#pragma warning disable CS0436 // Conflicts with imported type
	private void InitializeComponent()
	{
		global::Microsoft.Maui.Controls.Xaml.Extensions.LoadFromXaml(this, typeof(global::InternalMobileMAUI.Views.ManagerFingerPrintPage));
	}
#pragma warning restore CS0436 // Conflicts with imported type
}
