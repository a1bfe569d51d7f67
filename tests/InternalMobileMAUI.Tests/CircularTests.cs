/*
 * Walks the circulars list from the side menu. The first load fills one page of
 * ViewModelBase.PageSize items, and each loadMore adds more until 23 are shown. One circular then
 * opens with its text, Hijri date and an image popup.
 */
using InternalMobileMAUI.ViewModels;
using InternalMobileMAUI.Views;

namespace InternalMobileMAUI.Tests;

public class CircularTests
{
    [Fact]
    public void CircularsArePagedAndOneShowsItsTextHijriDateAndImage()
    {
        var (host, _) = HomeTests.OpenHome("1001");
        host.Execute("tap menu");
        host.Execute("tap t3amim");
        var list = (T3amimPageViewModel)host.CurrentPage.BindingContext;
        Session.Until(host, () => list.T3amim?.Count > 0);
        Assert.Equal(ViewModelBase.PageSize, list.T3amim.Count);
        host.Execute("tap loadMore");
        Session.Until(host, () => list.T3amim.Count > ViewModelBase.PageSize);
        host.Execute("tap loadMore");
        // Asserted at once without a wait, so the count must already be 23 when the command
        // returns.
        Assert.Equal(23, list.T3amim.Count);

        host.Execute("pick t3amim 1");
        Session.Until(host, () => host.Screen().Contains("The offices are closed for the National Day holiday."));
        Assert.Contains("Label #hijriDate: 09/04/1448", host.Screen());
        host.Execute("tap image");
        Assert.Contains("TamimImages/6-1.png", host.Screen());
        Assert.IsType<InternalMobileMAUI.Views.Popups.ImageViewPopup>(host.CurrentPage);
    }
}
