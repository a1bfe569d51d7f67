#pragma warning restore IDE0005

using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace InternalMobileMAUI.Views;
[XamlFilePath("Views/HomePage.xaml")]
[global::Microsoft.Maui.Controls.Xaml.XamlCompilation(global::Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
public partial class HomePage : ContentPage
{
	private StackLayout stBasma;
	private StackLayout stZentelin;
	private StackLayout stTasks;
	private Syncfusion.Maui.Toolkit.RotatorView.SfRotator lst;
	private Syncfusion.Maui.Toolkit.RotatorView.SfRotator indicatorView;
	private Syncfusion.Maui.Toolkit.SegmentedControl.SfSegmentedControl _;
	private AbsoluteLayout grdTabs;

#pragma warning disable CS9274 // Runtime provider is unused
	public HomePage()
	{
		InitializeComponent();
	}


	private void Button_Agree_Clicked(object sender, EventArgs e)
	{

	}

	private void Button_DisAgree_Clicked(object sender, EventArgs e)
	{
	}

	protected override void OnSizeAllocated(double dblWidth, double dblHeight)
	{
		base.OnSizeAllocated(dblWidth, dblHeight);
	}

	[MemberNotNull(nameof(stBasma), nameof(stZentelin), nameof(stTasks), nameof(lst), nameof(indicatorView), nameof(_))]
	[GeneratedCode("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
#pragma warning disable CS0436 // Conflicts with imported type
	[global::System.Diagnostics.CodeAnalysis.MemberNotNull(nameof(grdTabs))]
	private void InitializeComponent()
	{
		global::Microsoft.Maui.Controls.Xaml.Extensions.LoadFromXaml(this, typeof(global::InternalMobileMAUI.Views.HomePage));
		stBasma = global::Microsoft.Maui.Controls.NameScopeExtensions.FindByName<global::Microsoft.Maui.Controls.StackLayout>(this, "stBasma");
		stZentelin = global::Microsoft.Maui.Controls.NameScopeExtensions.FindByName<global::Microsoft.Maui.Controls.StackLayout>(this, "stZentelin");
		stTasks = global::Microsoft.Maui.Controls.NameScopeExtensions.FindByName<global::Microsoft.Maui.Controls.StackLayout>(this, "stTasks");
		lst = global::Microsoft.Maui.Controls.NameScopeExtensions.FindByName<global::Syncfusion.Maui.Toolkit.RotatorView.SfRotator>(this, "lst");
		indicatorView = global::Microsoft.Maui.Controls.NameScopeExtensions.FindByName<global::Syncfusion.Maui.Toolkit.RotatorView.SfRotator>(this, "indicatorView");
		_ = global::Microsoft.Maui.Controls.NameScopeExtensions.FindByName<global::Syncfusion.Maui.Toolkit.SegmentedControl.SfSegmentedControl>(this, "_");
		grdTabs = global::Microsoft.Maui.Controls.NameScopeExtensions.FindByName<global::Microsoft.Maui.Controls.AbsoluteLayout>(this, "grdTabs");
	}
#pragma warning restore CS0436 // Conflicts with imported type
}
