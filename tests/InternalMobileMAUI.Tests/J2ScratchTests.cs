namespace InternalMobileMAUI.Tests;

public class J2ScratchTests
{
    public class Vm : Prism.Mvvm.BindableBase { object sel; public object Sel { get => sel; set { sel = value; RaisePropertyChanged(); } } public string Log = ""; }
    [Fact]
    public void Scratch()
    {
        var host = AppHost.Start();
        var vm = new Vm();
        var cv = new CollectionView { ItemsSource = new[] { "a", "b" }, SelectionMode = SelectionMode.Single, BindingContext = vm };
        cv.SelectionChangedCommand = new Command<object>(p => vm.Log += $"param={p} sel={vm.Sel};");
        cv.SetBinding(SelectableItemsView.SelectionChangedCommandParameterProperty, new Binding("SelectedItem", source: cv));
        cv.SetBinding(SelectableItemsView.SelectedItemProperty, new Binding("Sel", BindingMode.TwoWay));
        cv.SelectedItem = "b";
        File.WriteAllText("/tmp/j2/scratch.txt", vm.Log);
    }
}
