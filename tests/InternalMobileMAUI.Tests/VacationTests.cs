/*
 * Checks vacation requests through the app and the vacation service. It covers filing on the
 * request page, approval by 1002 and then 1003, refusal over the balance, rejection and resend,
 * withdrawal, and postponement. All employees share one host, and As signs the app in as another
 * employee. Do taps, then waits with Session.Until, which stops after ten seconds without failing,
 * so the next assertion catches a timeout. Wait pumps the UI thread until a service task
 * completes.
 */
using InternalMobileMAUI.Controls;
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Models.PelreNorEservicesModels;
using InternalMobileMAUI.Services;
using InternalMobileMAUI.ViewModels;
using InternalMobileMAUI.Views;
using Microsoft.Maui.Host;
using Prism.Ioc;

namespace InternalMobileMAUI.Tests;

public class VacationTests
{
    [Fact]
    public void AVacationApprovedByBothManagersReducesTheBalance()
    {
        var host = SignIn("1001");
        // ToInt is applied to the balance string. Later checks expect it reduced by exactly the 5
        // days filed, so a balance of 21 must read 16.
        var balance = Wait(host, ContainerLocator.Container.Resolve<IVacationService>().GetDefaultDetails(1)).empVacationBalance[0].Balance.ToInt();
        var number = Request(host, 5, "Huda Nasser");
        host.Execute("back");
        Assert.DoesNotContain("#submit", host.Screen());

        As(host, "1002");
        Session.FromMenu(host, "inbox", number);
        Session.Until(host, () => host.Screen().Contains("#approve:"));
        // 1002 approves first with approve, then 1003 with approveMain. Each wait ends once the
        // manager vacation page is left.
        Do(host, "tap approve", () => host.CurrentPage is not ManagerVacationPage);
        As(host, "1003");
        Session.FromMenu(host, "inbox", number);
        Session.Until(host, () => host.Screen().Contains("#approveMain:"));
        Do(host, "tap approveMain", () => host.CurrentPage is not ManagerVacationPage);

        As(host, "1001");
        Session.FromMenu(host, "requests", number);
        Session.Until(host, () => host.Screen().Contains("Label #status: Approved"));
        Assert.Contains("Label #status: Approved", host.Screen());
        Session.FromServices(host, "Vacation");
        Session.Until(host, () => host.Screen().Contains($"Balance: {balance - 5}"));
        Assert.Contains($"Label #balance: Balance: {balance - 5}", host.Screen());
        Session.FromHome(host, "notifications");
        var told = (NotificationPageViewModel)host.CurrentPage.BindingContext;
        Session.Until(host, () => told.Notifications != null);
        // Opens the notification whose title ends with the request number, using its LogId in the
        // button name. Single throws if there are none or several.
        Do(host, $"tap Open {told.Notifications.Single(n => n.Title.EndsWith($"#{number}")).LogId}", () => host.CurrentPage is RequestInfoPage);
        Do(host, "tap Stages", () => host.Screen().Contains("Khalid Fahad"));
        // Stages must list the approval by Huda Nasser before the one by Khalid Fahad. The (.|\n)+
        // part lets the match span lines.
        Assert.Matches("Direct manager\\s+Label: Approved\\s+Label: Huda Nasser(.|\\n)+Main manager\\s+Label: Approved\\s+Label: Khalid Fahad", host.Screen());
    }

    [Fact]
    public void AVacationOverTheBalanceIsRefused()
    {
        var host = SignIn("1004");

        // 13 days is more than 1004's balance, so Request sees an error alert and returns null,
        // and the request page stays open.
        Request(host, 13, "Omar Saleh");

        Assert.IsType<RequestVacationPage>(host.CurrentPage);
        Assert.Contains("The vacation of 13 days exceeds your balance", host.Screen());
    }

    [Fact]
    public void ARejectedVacationIsResentFromMyRequests()
    {
        var host = SignIn("1001");
        var number = Request(host, 2, "Huda Nasser");
        As(host, "1002");
        Session.FromMenu(host, "inbox", number);
        Session.Until(host, () => host.Screen().Contains("#reject"));
        host.Execute("type notes not this week");
        Do(host, "tap reject", () => host.CurrentPage is not ManagerVacationPage);

        As(host, "1001");
        Session.FromMenu(host, "requests", number);
        Session.Until(host, () => host.Screen().Contains("#resend"));
        Assert.Contains("Label #status: Rejected", host.Screen());
        // Resending returns to My requests, after which the service reports the request's
        // CurrentStatus as "1".
        Do(host, "tap resend", () => host.CurrentPage is RequestsPage);

        Assert.Equal("1", ((ServiceRequest)Wait(host, ContainerLocator.Container.Resolve<IUserRequestService>().GetRequest(number))).CurrentStatus);
    }

    [Fact]
    public void AWithdrawnVacationSaysSoAndTheManagerWhoRejectsItSeesWhy()
    {
        var host = SignIn("1004");
        Request(host, 1, "Omar Saleh");
        Session.Until(host, () => host.Screen().Contains("#cancel"));
        Do(host, "tap cancel", () => host.CurrentPage is MessagePage);
        Assert.Contains("Your vacation request was cancelled.", host.Screen());

        var number = Request(host, 1, "Omar Saleh");
        As(host, "1002");
        Session.FromMenu(host, "inbox", number);
        Session.Until(host, () => host.Screen().Contains("#reject"));
        // 1002 opens the second request first, and 1004 withdraws it while that page is still
        // shown. The later reject therefore acts on a request that no longer waits for 1002.
        As(host, "1004");
        Wait(host, ContainerLocator.Container.Resolve<IVacationService>().CancelRequest(new ServicesRequestMessage { TransNo = number, Action = "Cancel" }));
        As(host, "1002");
        Do(host, "tap reject", () => host.Screen().Contains("#errors"));
        Assert.Contains("This vacation request does not wait for your decision.", host.Screen());
    }

    [Fact]
    public void TwoPendingVacationsCannotBothBeApprovedPastTheBalance()
    {
        var host = SignIn("1002");
        var vacations = ContainerLocator.Container.Resolve<IVacationService>();
        // The cast applies before the division. A balance of 21.5 becomes 21, then 21 / 2 + 1 = 11
        // days, so one request fits and two (22 days) do not.
        var days = (int)decimal.Parse(Wait(host, vacations.GetDefaultDetails(1)).empVacationBalance[0].Balance) / 2 + 1;
        var vacation = new VacationModel { VactionType = 1, StartDate = DateTime.Today.AddDays(21).ToString("yyyy-MM-dd"), NoOfDays = days };
        // Both requests reuse the same VacationModel, and ToList runs the two Add calls in order.
        var numbers = new[] { 1, 2 }.Select(_ => Wait(host, vacations.Add(new ServicesRequestMessage { Vacation = vacation, RequestInfo = new IdValueModel("1004", "Sara Ali") })).Data.VacationNO).ToList();

        As(host, "1003");
        // Only 1003 approves here. The first approval succeeds and the second is refused for
        // exceeding the balance.
        Assert.True(Wait(host, vacations.Approve(new ServicesRequestMessage { RequestId = numbers[0] })).IsSucceed);
        Assert.Contains("exceeds the balance", Wait(host, vacations.Approve(new ServicesRequestMessage { RequestId = numbers[1] })).Message);
    }

    [Fact]
    public void AnApprovedVacationIsPostponedFromMyRequestsAndTheManagerSeesThePostponement()
    {
        var host = SignIn("1001");
        var vacations = ContainerLocator.Container.Resolve<IVacationService>();
        var number = Wait(host, vacations.Add(new ServicesRequestMessage
        {
            Vacation = new VacationModel { VactionType = 1, StartDate = DateTime.Today.AddDays(30).ToString("yyyy-MM-dd"), NoOfDays = 1 },
            RequestInfo = new IdValueModel("1002", "Huda Nasser")
        })).Data.VacationNO;
        foreach (var manager in new[] { "1002", "1003" })
        {
            As(host, manager);
            Wait(host, vacations.Approve(new ServicesRequestMessage { RequestId = number }));
        }

        As(host, "1001");
        Session.FromMenu(host, "requests", number);
        Session.Until(host, () => host.Screen().Contains("#postpone"));
        Do(host, "tap postpone", () => host.CurrentPage is PostPoneDateViewPage);
        host.Execute($"type postponedDate {DateTime.Today.AddDays(40):yyyy-MM-dd}");
        Do(host, "tap submit", () => host.CurrentPage is ManagerVacationPage);

        As(host, "1002");
        Session.FromMenu(host, "inbox", number);
        Session.Until(host, () => host.Screen().Contains("#approvePostpone"));
        Assert.Contains("Button #approvePostpone: Approve postponement", host.Screen());
    }

    /// <summary>
    /// Files a vacation of that many days from three weeks on, with that substitute, on the
    /// request page, opened from Services; the number of the request filed, shown on the vacation page.
    /// </summary>
    private static string Request(HostApp host, int days, string substitute)
    {
        Session.FromServices(host, "Vacation");
        Session.Until(host, () => ((RequestVacationPageViewModel)host.CurrentPage.BindingContext).IsFormEnabled);
        host.Execute("tap btnVacationType");
        host.Execute("pick picker 0");
        // The period picker is picked at index days - 1, so 5 days picks index 4.
        host.Execute($"pick period {days - 1}");
        ((HijriDatePicker)host.CurrentPage.FindByName("startDate")).SelectedDate = DateTime.Today.AddDays(21).ToString("yyyy-MM-dd");
        host.Execute("tap btnSubstitute");
        host.Execute($"tap {substitute}");
        Do(host, "tap submit", () => host.Screen().Contains("[alert]"));
        // An error alert means nothing was filed, so null is returned and the alert is left open.
        if (host.Screen().Contains("[alert] Error"))
            return null;
        // OK leads to the vacation view page. The wait ends once its view model holds the request
        // number.
        Do(host, "tap OK", () => host.CurrentPage.BindingContext is VacationViewPageViewModel { VacationNO: not null });
        return ((VacationViewPageViewModel)host.CurrentPage.BindingContext).VacationNO;
    }

    /// <summary>
    /// Starts the app signed in as the employee, with the employee's info stored.
    /// </summary>
    internal static HostApp SignIn(string user)
    {
        var host = Session.SignIn(user);
        As(host, user);
        return host;
    }

    /// <summary>
    /// Signs the app in as another employee, as the sign-in page does.
    /// </summary>
    internal static void As(HostApp host, string user)
    {
        var auth = ContainerLocator.Container.Resolve<IAuthenticationService>();
        // Passwords take the form Pass@ plus the employee number, as in Session.SignIn.
        Wait(host, auth.Token(user, "Pass@" + user));
        // ContinueWith turns a failed UpdateUserInfo into a result that holds its exception. Wait
        // then returns instead of throwing, and the failure is ignored.
        Wait(host, auth.UpdateUserInfo().ContinueWith(task => task.Exception));
    }

    /// <summary>
    /// Runs the command, then lets the app work until the condition holds.
    /// </summary>
    internal static void Do(HostApp host, string command, Func<bool> done)
    {
        host.Execute(command);
        Session.Until(host, done);
    }

    /// <summary>
    /// Session.Wait pumps with no time limit, so a task that never completes stalls the test.
    /// </summary>
    internal static T Wait<T>(HostApp host, Task<T> task) => Session.Wait(host, task);
}
