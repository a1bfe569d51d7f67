#pragma warning restore IDE0005

using System.CodeDom.Compiler;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace InternalMobileMAUI.Views;
[XamlFilePath("Views/NotificationPage.xaml")]
public partial class NotificationPage : ContentPage
{
	private Syncfusion.Maui.ListView.SfListView notificationList;

#pragma warning disable CS9274 // Runtime provider is unused
	public NotificationPage()
	{
		InitializeComponent();
	}

	[GeneratedCode("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
#pragma warning disable CS0436 // Conflicts with imported type
	[global::System.Diagnostics.CodeAnalysis.MemberNotNull(nameof(notificationList))]
	private void InitializeComponent()
	{
		global::Microsoft.Maui.Controls.Xaml.Extensions.LoadFromXaml(this, typeof(global::InternalMobileMAUI.Views.NotificationPage));
		notificationList = global::Microsoft.Maui.Controls.NameScopeExtensions.FindByName<global::Syncfusion.Maui.ListView.SfListView>(this, "notificationList");
	}
#pragma warning restore CS0436 // Conflicts with imported type
}
