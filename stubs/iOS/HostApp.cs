// Part of the iOS host stand-in: opens the app's window and plays the phone's screen and touch as text.
// After each action it prints the page on top, then reads one command; while it waits it runs the
// app's work and prints the page again when the app changes it:
// type NAME TEXT | tap NAME|TEXT | pick NAME N | back | sleep | resume | quit
using System.Collections;
using System.Reflection;
using System.Text;
using Microsoft.Maui.Controls.Internals;

namespace Microsoft.Maui.Host
{
    public sealed class HostApp
    {
        private readonly List<(Element Element, string Name, string Text)> _shown = new();
        private readonly List<string> _toasts = new();
        private AlertArguments _alert;
        private ActionSheetArguments _sheet;

        // Looked up once: Settle uses them on every turn of the wait for a command.
        private static readonly PropertyInfo PlatformEnabled = typeof(VisualElement).GetProperty("IsPlatformEnabled", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        private static readonly MethodInfo FlushPendingActions = typeof(Page).GetMethod("FlushPendingActions", BindingFlags.Instance | BindingFlags.NonPublic);

        private HostApp()
        {
        }

        public static HostApp Current { get; private set; }

        public HostDispatcher Dispatcher { get; } = new();

        public MauiApp MauiApp { get; private set; }

        public Window Window { get; private set; }

        /// <summary>
        /// The page on top: the last modal page, else the visible page of the window's page.
        /// </summary>
        public Page CurrentPage
        {
            get
            {
                var root = Window.Page;
                return Top(root.Navigation.ModalStack.LastOrDefault() ?? root);
            }
        }

        private static Page Top(Page page) => page switch
        {
            NavigationPage nav => Top(nav.CurrentPage),
            FlyoutPage flyout => flyout.IsPresented ? flyout.Flyout : Top(flyout.Detail),
            TabbedPage tabs => Top(tabs.CurrentPage),
            _ => page,
        };

        /// <summary>
        /// Installs the device services, builds the app and opens its window, as the phone does on launch.
        /// </summary>
        public static HostApp Start(Func<MauiApp> createMauiApp)
        {
            var host = new HostApp();
            Current = host;
            host.Dispatcher.Attach();
            DeviceServices.Install(host.Dispatcher);
            host.MauiApp = createMauiApp();
            var services = host.MauiApp.Services;
            var application = services.GetRequiredService<IApplication>();
            host.Window = (Window)application.CreateWindow(null);
            host.SubscribeAlerts();
            var scope = services.CreateScope();
            foreach (var initializer in scope.ServiceProvider.GetServices<IMauiInitializeScopedService>())
                initializer.Initialize(scope.ServiceProvider);
            ((IWindow)host.Window).Created();
            ((IWindow)host.Window).Activated();
            host.Settle();
            return host;
        }

        /// <summary>
        /// Shows a short message on the screen until the next action.
        /// </summary>
        public void Toast(string message) => _toasts.Add(message);

        /// <summary>
        /// Plays the phone on the console until `quit` or the input's end: runs each command read, and
        /// while it waits for one runs the app's work, printing the screen and the prompt again when
        /// the app changes it.
        /// </summary>
        public void Run(TextReader input, TextWriter output)
        {
            var next = Task.Run(input.ReadLine);
            string shown = null;
            while (true)
            {
                string line = null;
                if (next.IsCompleted && shown != null)
                {
                    line = next.GetAwaiter().GetResult();
                    if (line == null || line.Trim() == "quit")
                        break;
                    next = Task.Run(input.ReadLine);
                    shown = null;
                }
                try
                {
                    if (line != null)
                        Execute(line);
                    else if (!Settle(100) && shown != null)
                        continue;
                }
                catch (Exception ex)
                {
                    output.WriteLine($"! {ex.Message}");
                    shown = null;
                }
                var screen = Screen();
                if (screen == shown)
                    continue;
                shown = screen;
                output.Write(screen);
                output.Write("> ");
                output.Flush();
            }
        }

        /// <summary>
        /// Runs one command, then lets the app's work settle.
        /// </summary>
        public void Execute(string line)
        {
            var parts = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0)
                return;
            _toasts.Clear();
            switch (parts[0])
            {
                case "type":
                    if (Find(parts[1]) is TimePicker timePicker)
                    {
                        timePicker.Time = TimeSpan.Parse(parts[2]);
                        break;
                    }
                    var input = Find(parts[1]) as InputView ?? throw new ArgumentException($"No text field '{parts[1]}'.");
                    input.Text = parts.Length > 2 ? parts[2] : string.Empty;
                    break;
                case "tap":
                    Tap(line.Trim()[4..].Trim());
                    break;
                case "pick":
                    Pick(parts[1], int.Parse(parts[2]));
                    break;
                case "back":
                    Back();
                    break;
                case "sleep":
                    ((IWindow)Window).Stopped();
                    break;
                case "resume":
                    ((IWindow)Window).Resumed();
                    break;
                default:
                    throw new ArgumentException($"Unknown command '{parts[0]}'.");
            }
            Settle();
        }

        /// <summary>
        /// Runs the app's work until it rests for the idle time, showing each new page as the phone's
        /// screen would, so that its alerts come through; true when some work ran.
        /// </summary>
        private bool Settle(int idleMilliseconds = 300)
        {
            var worked = false;
            bool changed;
            do
            {
                worked |= Dispatcher.Pump(idleMilliseconds);
                // The window drops its alert subscription when its page is replaced: take it again.
                SubscribeAlerts();
                changed = false;
                var pages = new List<Page> { Window.Page };
                pages.AddRange(Window.Page.Navigation.ModalStack);
                for (var i = 0; i < pages.Count; i++)
                {
                    if (pages[i] is IPageContainer<Page> { CurrentPage: not null } container)
                        pages.Add(container.CurrentPage);
                    if (pages[i] is FlyoutPage flyout)
                        pages.AddRange(new[] { flyout.Flyout, flyout.Detail });
                    // No platform handlers mark pages as shown on this host, so each page found
                    // here is marked by hand.
                    if (!(bool)PlatformEnabled.GetValue(pages[i]))
                    {
                        PlatformEnabled.SetValue(pages[i], true);
                        // Alerts asked for before the page was shown come through now, as on the phone.
                        FlushPendingActions.Invoke(pages[i], [null, EventArgs.Empty]);
                        changed = true;
                    }
                }
            }
            while (changed);
            return worked;
        }

        private void Tap(string target)
        {
            if (_alert != null)
            {
                var alert = _alert;
                _alert = null;
                // Any text other than the accept label, the cancel label included, answers false.
                alert.SetResult(target == alert.Accept);
                return;
            }
            if (_sheet != null)
            {
                var sheet = _sheet;
                _sheet = null;
                // The tapped text is returned as the choice even when it names no button of the
                // sheet.
                sheet.SetResult(target);
                return;
            }
            if (CurrentPage.Parent is TabbedPage tabs && tabs.Children.FirstOrDefault(c => c.Title == target) is { } tab)
            {
                tabs.CurrentPage = tab;
                return;
            }
            var element = Find(target);
            switch (element)
            {
                case Button button:
                    ((IButton)button).Clicked();
                    return;
                case ImageButton imageButton:
                    ((IImageButton)imageButton).Clicked();
                    return;
                case CheckBox checkBox:
                    checkBox.IsChecked = !checkBox.IsChecked;
                    return;
                case Switch toggle:
                    toggle.IsToggled = !toggle.IsToggled;
                    return;
                case RadioButton radio:
                    radio.IsChecked = true;
                    return;
            }
            for (var current = element; current != null; current = current.Parent)
            {
                if (current is View view && view.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault() is { } tap)
                {
                    // TapGestureRecognizer has no public way to raise a tap, so its internal
                    // SendTapped is called, as MAUI's gesture handling does on a real touch.
                    typeof(TapGestureRecognizer).GetMethod("SendTapped", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(tap, new object[] { view, null });
                    return;
                }
                if (current.Parent is ItemsView or ListView)
                {
                    SelectItem(current.Parent, current.BindingContext);
                    return;
                }
                if (current is Button or ImageButton)
                {
                    Tap(_shown.First(s => s.Element == current).Name ?? ((Button)current).Text);
                    return;
                }
            }
            throw new ArgumentException($"'{target}' cannot be tapped.");
        }

        private static void SelectItem(Element list, object item)
        {
            switch (list)
            {
                case SelectableItemsView selectable:
                    selectable.SelectedItem = item;
                    break;
                case ListView listView:
                    listView.SelectedItem = item;
                    var index = listView.ItemsSource.Cast<object>().ToList().IndexOf(item);
                    // NotifyRowTapped raises ItemTapped as a touch on the row would; the cell
                    // passed is null.
                    typeof(ListView).GetMethod("NotifyRowTapped", BindingFlags.Instance | BindingFlags.NonPublic, new[] { typeof(int), typeof(Cell) })
                        ?.Invoke(listView, new object[] { index, null });
                    break;
            }
        }

        private void Pick(string name, int index)
        {
            switch (Find(name))
            {
                case Picker picker:
                    picker.SelectedIndex = index;
                    break;
                case SelectableItemsView list:
                    SelectItem(list, list.ItemsSource.Cast<object>().ElementAt(index));
                    break;
                case ListView listView:
                    SelectItem(listView, listView.ItemsSource.Cast<object>().ElementAt(index));
                    break;
                case DatePicker datePicker:
                    // A date is picked as an offset in days from today: pick NAME 2 sets the day
                    // after tomorrow; no calendar is shown.
                    datePicker.Date = DateTime.Today.AddDays(index);
                    break;
                default:
                    throw new ArgumentException($"'{name}' has nothing to pick.");
            }
        }

        private void Back()
        {
            if (_alert != null || _sheet != null)
            {
                _alert?.SetResult(false);
                _sheet?.SetResult(_sheet.Cancel);
                _alert = null;
                _sheet = null;
                return;
            }
            var root = Window.Page;
            if (root.Navigation.ModalStack.Count > 0)
            {
                // A modal page that does not handle the back button itself is popped without
                // animation.
                if (!root.Navigation.ModalStack.Last().SendBackButtonPressed())
                    _ = root.Navigation.PopModalAsync(false);
                return;
            }
            root.SendBackButtonPressed();
        }

        private Element Find(string target)
        {
            Screen();
            var found = _shown.FirstOrDefault(s => s.Name == target)
                .Element ?? _shown.FirstOrDefault(s => s.Text == target).Element;
            return found ?? throw new ArgumentException($"Nothing named or reading '{target}' is on the screen.");
        }

        /// <summary>
        /// The page on top as text: its title, then every visible element with its name and its text or value.
        /// </summary>
        public string Screen()
        {
            _shown.Clear();
            var text = new StringBuilder();
            var page = CurrentPage;
            text.AppendLine($"==== {page.Title ?? page.GetType().Name} [{page.GetType().Name}] ====");
            if (page.Parent is TabbedPage tabbed)
                text.AppendLine($"[tabs] {string.Join(" ", tabbed.Children.Select(c => $"[{c.Title}]"))}");
            Describe(page, 0, text);
            foreach (var toast in _toasts)
                text.AppendLine($"[toast] {toast}");
            if (_alert != null)
                text.AppendLine($"[alert] {_alert.Title}: {_alert.Message} [{_alert.Accept}] [{_alert.Cancel}]");
            if (_sheet != null)
                text.AppendLine($"[choose] {_sheet.Title}: {string.Join(" ", _sheet.Buttons.Select(b => $"[{b}]"))} [{_sheet.Cancel}]");
            return text.ToString();
        }

        private void Describe(Element element, int depth, StringBuilder text)
        {
            if (element is VisualElement { IsVisible: false })
                return;
            var name = string.IsNullOrEmpty(element.StyleId) ? (element as VisualElement)?.AutomationId : element.StyleId;
            var value = Value(element);
            if (name != null || value != null)
            {
                _shown.Add((element, name, value));
                var disabled = element is VisualElement { IsEnabled: false } ? " (disabled)" : string.Empty;
                text.AppendLine($"{new string(' ', depth * 2)}{element.GetType().Name}{(name != null ? $" #{name}" : string.Empty)}{(value != null ? $": {value}" : string.Empty)}{disabled}");
                depth++;
            }
            if (element is ItemsView or ListView)
            {
                DescribeItems(element, depth, text);
                return;
            }
            foreach (var child in ((IVisualTreeElement)element).GetVisualChildren().OfType<Element>())
                Describe(child, depth, text);
        }

        private void DescribeItems(Element list, int depth, StringBuilder text)
        {
            var (items, template) = list switch
            {
                ItemsView view => (view.ItemsSource, view.ItemTemplate),
                ListView view => (view.ItemsSource, view.ItemTemplate),
                _ => (null, null),
            };
            if (items == null)
                return;
            foreach (var item in items.Cast<object>())
            {
                var chosen = template is DataTemplateSelector selector ? selector.SelectTemplate(item, list) : template;
                // Each item's template is built anew only to describe it, so these views are not
                // the ones the list shows; a tap on one still reaches its item through its
                // BindingContext and the list set as its parent.
                var content = chosen?.CreateContent();
                var element = content is ViewCell cell ? cell.View : content as Element;
                if (element == null)
                {
                    _shown.Add((list, null, item?.ToString()));
                    text.AppendLine($"{new string(' ', depth * 2)}- {item}");
                    continue;
                }
                element.BindingContext = item;
                element.Parent = list;
                text.AppendLine($"{new string(' ', depth * 2)}-");
                Describe(element, depth + 1, text);
            }
        }

        private static string Value(Element element) => element switch
        {
            Label label => label.FormattedText?.ToString() ?? label.Text,
            Button button => button.Text,
            Entry entry => $"'{entry.Text}'{(string.IsNullOrEmpty(entry.Placeholder) ? string.Empty : $" ({entry.Placeholder})")}",
            Editor editor => $"'{editor.Text}'{(string.IsNullOrEmpty(editor.Placeholder) ? string.Empty : $" ({editor.Placeholder})")}",
            Picker picker => $"{picker.SelectedItem?.ToString() ?? picker.Title} of {string.Join(" | ", picker.Items.Count > 0 ? picker.Items.Cast<object>() : (picker.ItemsSource?.Cast<object>() ?? Enumerable.Empty<object>()).Select(i => picker.ItemDisplayBinding == null ? i : i))}",
            DatePicker date => date.Date?.ToString("yyyy-MM-dd"),
            TimePicker time => time.Time?.ToString(),
            CheckBox check => check.IsChecked ? "[x]" : "[ ]",
            Switch toggle => toggle.IsToggled ? "on" : "off",
            RadioButton radio => $"{(radio.IsChecked ? "(o)" : "( )")} {radio.Content}",
            Image image => image.Source?.ToString(),
            ActivityIndicator indicator => indicator.IsRunning ? "busy" : null,
            _ => null,
        };

        private void SubscribeAlerts()
        {
            var manager = typeof(Window).GetProperty("AlertManager", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Window);
            var type = typeof(Window).Assembly.GetType("Microsoft.Maui.Controls.Platform.IAlertManagerSubscription");
            var proxy = DispatchProxy.Create(type, typeof(AlertProxy));
            ((AlertProxy)proxy).Host = this;
            // The manager's private subscription is replaced, so alerts, action sheets and prompts
            // come to this host instead of a platform view.
            manager.GetType().GetField("_subscription", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(manager, proxy);
        }

        public class AlertProxy : DispatchProxy
        {
            internal HostApp Host { get; set; }

            protected override object Invoke(MethodInfo targetMethod, object[] args)
            {
                switch (args[1])
                {
                    case AlertArguments alert:
                        Host._alert = alert;
                        break;
                    case ActionSheetArguments sheet:
                        Host._sheet = sheet;
                        break;
                    // Prompts are answered at once with null, as if the user cancelled; no text
                    // field is offered for them.
                    case PromptArguments prompt:
                        prompt.SetResult(null);
                        break;
                }
                return null;
            }
        }
    }
}
