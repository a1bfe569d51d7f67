/*
 * Drives the check-in and check-out screen. Each command checks connectivity, reads the device
 * location and sends it to the fingerprint service, with IsIn set to false for check-out. It then
 * shows the returned message and, if the reply permits it, fetches today's attendance with the
 * stored user token to fill that side's value, colour and frame height. On navigation, Set loads
 * the same attendance data once, preferring the token of a Firebase record that matches this
 * device over the stored one. The map, the user location and the radius are shared state read by
 * currentLocationAsync and SetMessageTextMap.
 */
using Firebase.Database;
using Firebase.Database.Query;
using Plugin.Firebase.CloudMessaging;
using InternalMobileMAUI.Models;
using InternalMobileMAUI.NativeApi;
using InternalMobileMAUI.Services;
using Microsoft.Maui.Controls.Maps;
using Microsoft.Maui.Maps;
using Prism.Commands;
using Prism.Ioc;
using Prism.Navigation;
using Map = Microsoft.Maui.Controls.Maps.Map;

namespace InternalMobileMAUI.ViewModels
{
    public partial class AttendanceDeparturePageViewModel : ViewModelBase
    {
        /// <summary>
        /// Radius in meters for both map spans built in this class, the one in currentLocationAsync
        /// and the one in SetMessageTextMap; the constructor sets it to 150.
        /// </summary>
        double minimumRangeInMeter;
        PermissionStatus locationInUse;
        PermissionStatus locationAlawys;
        IAttendanceAndLeaveFPSrvc service = null;
        bool permissionGranted;
        /// <summary>
        /// Created once in the constructor and disposed in Destroy; Set reads the device records
        /// through it.
        /// </summary>
        readonly FirebaseClient firebaseClient;
        /// <summary>
        /// Child path under the database root: nameof yields the type name, so records are read
        /// from the node called UserAttendance.
        /// </summary>
        readonly string firebaseUrl;

        /// <summary>
        /// Both commands are built in the constructor without a can-execute delegate, so they run
        /// on every invocation, even while an earlier run is still waiting.
        /// </summary>
        DelegateCommand leaveCmd;
        public DelegateCommand LeaveCmd { get => leaveCmd; set { leaveCmd = value; } }
        DelegateCommand attendCmd;
        public DelegateCommand AttendCmd { get => attendCmd; set { attendCmd = value; } }

        /// <summary>
        /// The map shows the user within the office's attendance radius; the device records are read
        /// from the Firebase database at FIREBASE_URL.
        /// </summary>
        public AttendanceDeparturePageViewModel()
        {
            minimumRangeInMeter = 150;
            // When FIREBASE_URL is unset, GetEnvironmentVariable returns null and the address in
            // Helpers.API.Firebase is used instead.
            firebaseClient = new FirebaseClient(Environment.GetEnvironmentVariable("FIREBASE_URL") ?? Helpers.API.Firebase);
            firebaseUrl = nameof(UserAttendance);
            AttendCmd = new DelegateCommand(AttendCmdExcute);
            LeaveCmd = new DelegateCommand(LeaveCmdExcute);
        }
        double attendRotation;
        public double AttendRotation
        {
            set
            {
                attendRotation = value;
            }
        }

        double leaveRotation;
        public double LeaveRotation
        {
            set
            {
                leaveRotation = value;
            }
        }
        int frameHeightRequest;
        public int FrameHeightRequest
        {
            set
            {
                frameHeightRequest = value;
            }
        }
        /// <summary>
        /// Raises a change notification on each set, so the view sees the wait indicator switch on
        /// and off around the five-second pause in the attend command.
        /// </summary>
        bool isAttendWaitVisible;
        public bool IsAttendWaitVisible
        {
            get => isAttendWaitVisible;
            set
            {
                isAttendWaitVisible = value;
                RaisePropertyChanged();
            }
        }
        bool isLeaveWaitVisible;
        public bool IsLeaveWaitVisible
        {
            get => isLeaveWaitVisible;
            set
            {
                isLeaveWaitVisible = value;
                RaisePropertyChanged();
            }
        }
        bool isAttendBtnVisible;
        public bool IsAttendBtnVisible
        {
            set
            {
                isAttendBtnVisible = value;
            }
        }
        bool isLeaveBtnVisible;
        public bool IsLeaveBtnVisible
        {
            set
            {
                isLeaveBtnVisible = value;
            }
        }
        bool isAttendRotate;
        public bool IsAttendRotate
        {
            set
            {
                isAttendRotate = value;
            }
        }
        bool isLeaveRotate;
        public bool IsLeaveRotate
        {
            set
            {
                isLeaveRotate = value;
            }
        }
        bool mapVisibility;
        public bool MapVisibility
        {
            set
            {
                mapVisibility = value;
            }
        }
        /// <summary>
        /// Written by currentLocationAsync and read by SetMessageTextMap as the centre of the map
        /// span.
        /// </summary>
        Location currentUserLocation;
        public Location CurrentUserLocation
        {
            set
            {
                currentUserLocation = value;
            }
        }
        Location workLocation;
        public Location WorkLocation
        {
            set
            {
                workLocation = value;
            }
        }
        /// <summary>
        /// Assigned through MapOnPage; currentLocationAsync skips the map move while it is still
        /// null.
        /// </summary>
        Map mapOnPage;
        public Map MapOnPage
        {
            set
            {
                mapOnPage = value;
            }
        }
        bool isAllow;
        public bool AllowFingerprint
        {
            set
            {
                isAllow = value;
            }
        }
        bool onSiteFingerprinting;
        public bool OnSiteFingerprinting
        {
            set
            {
                onSiteFingerprinting = value;
            }
        }
        bool isAttendAllowed;
        public bool IsAttendAllowed
        {
            set
            {
                isAttendAllowed = value;
            }
        }
        bool isLeaveAllowed;
        public bool IsLeaveAllowed
        {
            set
            {
                isLeaveAllowed = value;
            }
        }
        bool isMessageVisible;
        public bool IsMessageVisible
        {
            set
            {
                isMessageVisible = value;
            }
        }
        bool showFingerPrintData;
        public bool ShowFingerPrintData
        {
            set
            {
                showFingerPrintData = value;
            }
        }
        string attendValue;
        public string AttendValue
        {
            get => attendValue;
            set
            {
                attendValue = value;
                RaisePropertyChanged();
            }
        }
        string leaveValue;
        public string LeaveValue
        {
            get => leaveValue;
            set
            {
                leaveValue = value;
                RaisePropertyChanged();
            }
        }
        string attendTextColor;
        public string AttendTextColor
        {
            set
            {
                attendTextColor = value;
            }
        }
        string leaveTextColor;
        public string LeaveTextColor
        {
            set
            {
                leaveTextColor = value;
            }
        }
        string attendWaitText;
        public string AttendWaitText
        {
            set
            {
                attendWaitText = value;
            }
        }
        string leaveWaitText;
        public string LeaveWaitText
        {
            set
            {
                leaveWaitText = value;
            }
        }
        string attendBgColor;
        public string AttendBgColor
        {
            get => attendBgColor;
            set
            {
                attendBgColor = value;
                RaisePropertyChanged();
            }
        }
        string leaveBgColor;
        public string LeaveBgColor
        {
            get => leaveBgColor;
            set
            {
                leaveBgColor = value;
                RaisePropertyChanged();
            }
        }
        string messageText;
        public string MessageText
        {
            get => messageText;
            set
            {
                messageText = value;
                RaisePropertyChanged();
            }
        }
        double workLatitude;
        public double WorkLatitude
        {
            set
            {
                workLatitude = value;
            }
        }
        double workLongitude;
        public double WorkLongitude
        {
            set
            {
                workLongitude = value;
            }
        }
        /// <summary>
        /// SetMessageTextMap moves the map only when this and leaveTextDecorations are both
        /// Strikethrough.
        /// </summary>
        TextDecorations attendTextDecorations;
        public TextDecorations AttendTextDecorations
        {
            set
            {
                attendTextDecorations = value;
            }
        }
        TextDecorations leaveTextDecorations;
        public TextDecorations LeaveTextDecorations
        {
            set
            {
                leaveTextDecorations = value;
            }
        }

        /// <summary>
        /// Order: connectivity, location, permission check, message, then the attendance refresh.
        /// When offline, CheckAllNetwork tells the user and nothing else happens.
        /// </summary>
        async void AttendCmdExcute()
        {
            try
            {
                bool internetCheck = await CheckInternet.Instance.CheckAllNetwork();
                if (internetCheck)
                {
                    var currentLocation = await currentLocationAsync();

                    // IsIn is not set here, while LeaveCmdExcute sets it to false; that flag is
                    // the only difference between the two requests.
                    var fingerprintResult = await service.AttendanceAndLeaveFP(new AttendanceAndLeaveFPRequest { CurrentLatitude = currentLocation.Latitude, CurrentLongitude = currentLocation.Longitude });

                    // The service message is shown whatever the outcome. isMapVisible keeps its
                    // default of false, so the map branch of SetMessageTextMap is not taken.
                    SetMessageTextMap(fingerprintResult.Message);
                    // The three fingerprint flags are cleared before the result decides whether to
                    // continue.
                    DisableFingerPrintItems();

                    // Either flag is enough to go on. When both are false, only the message
                    // changes and the button state is left as it was.
                    if (fingerprintResult.Data.Allow || fingerprintResult.Data.FingerprintAllow)
                    {
                        // The button is swapped for the wait indicator while the attendance record
                        // is fetched.
                        IsAttendRotate = true;
                        IsAttendBtnVisible = false;
                        IsAttendWaitVisible = true;

                        // Unlike Set, no Firebase device record is consulted here; the token in
                        // secure storage is always the one sent.
                        string UserToken = await SecureStorage.GetAsync(SettingFilesNames.UserToken);

                        var getAttend = await service.Attendance(UserToken);
                        // DailtyStartDate arrives as a string and must parse as an integer. A
                        // non-numeric value throws FormatException, which lands in the catch
                        // below. Leading zeros are lost in the round trip: "0830" parses to 830
                        // and is shown as "830".
                        var attended = int.Parse(getAttend.Data.attendAndLeave.DailtyStartDate);

                        // The number is shown only when Allowed is false; otherwise the field is
                        // emptied.
                        AttendValue = getAttend.Data.attendAndLeave.Allowed == false ? attended.ToString() : string.Empty;
                        // Not allowed gives the first colour and allowed gives the second, whereas
                        // Set uses the first colour or an empty string.
                        AttendBgColor = getAttend.Data.attendAndLeave.Allowed == false ? "#C76A54" : "#A2BA8C";

                        // Keeps the wait indicator up for five seconds before the button comes
                        // back.
                        await Task.Delay(5000);

                        IsAttendWaitVisible = false;
                        IsAttendBtnVisible = true;
                        IsAttendRotate = false;
                        // Set only after the delay, so the frame height changes together with the
                        // button: 28 when not allowed, 0 otherwise.
                        FrameHeightRequest = getAttend.Data.attendAndLeave.Allowed == false ? 28 : 0;
                    }
                }
            }
            catch (Exception ex)
            {
                // Restores the button state whichever step failed, including the parse and the
                // delay, so the wait indicator does not stay on screen.
                IsAttendWaitVisible = false;
                IsAttendBtnVisible = true;
                IsAttendRotate = false;
                ErrorHandler.HandleError(ex, "AttendanceDeparturePageViewModel-AttendCmdExcute");
            }
        }
        /// <summary>
        /// Check-out counterpart of AttendCmdExcute, with the same order of steps and the same
        /// reset on failure. It differs by sending IsIn = false, reading DailtyEndDate into
        /// LeaveValue and toggling the leave-side controls.
        /// </summary>
        async void LeaveCmdExcute()
        {
            try
            {
                bool internetCheck = await CheckInternet.Instance.CheckAllNetwork();
                if (internetCheck)
                {
                    var currentLocation = await currentLocationAsync();

                    // IsIn = false is what marks this request as a check-out.
                    var fingerprintResult = await service.AttendanceAndLeaveFP(new AttendanceAndLeaveFPRequest { CurrentLatitude = currentLocation.Latitude, CurrentLongitude = currentLocation.Longitude, IsIn = false });

                    SetMessageTextMap(fingerprintResult.Message);
                    DisableFingerPrintItems();

                    if (fingerprintResult.Data.Allow || fingerprintResult.Data.FingerprintAllow)
                    {
                        IsLeaveRotate = true;
                        IsLeaveBtnVisible = false;
                        IsLeaveWaitVisible = true;

                        string UserToken = await SecureStorage.GetAsync(SettingFilesNames.UserToken);

                        var getAttend = await service.Attendance(UserToken);

                        // The end value is parsed the same way as the start value in
                        // AttendCmdExcute, and a non-numeric string goes to the catch.
                        var attended = int.Parse(getAttend.Data.attendAndLeave.DailtyEndDate);
                        LeaveValue = getAttend.Data.attendAndLeave.Allowed == false ? attended.ToString() : string.Empty;
                        LeaveBgColor = getAttend.Data.attendAndLeave.Allowed == false ? "#C76A54" : "#A2BA8C";

                        await Task.Delay(5000);

                        IsLeaveWaitVisible = false;
                        IsLeaveBtnVisible = true;
                        IsLeaveRotate = false;
                        // FrameHeightRequest is shared with the attend side, so whichever command
                        // finishes last decides its value.
                        FrameHeightRequest = getAttend.Data.attendAndLeave.Allowed == false ? 28 : 0;
                    }
                }
            }
            catch (Exception ex)
            {
                IsLeaveWaitVisible = false;
                IsLeaveBtnVisible = true;
                IsLeaveRotate = false;
                ErrorHandler.HandleError(ex, "AttendanceDeparturePageViewModel-LeaveCmdExcute");
            }
        }
        /// <summary>
        /// Both commands call this right after showing the service message, before checking whether
        /// fingerprinting is allowed.
        /// </summary>
        void DisableFingerPrintItems()
        {
            try
            {
                OnSiteFingerprinting = false;
                ShowFingerPrintData = false;
                AllowFingerprint = false;
            }
            catch (Exception ex)
            {
                ErrorHandler.HandleError(ex, "AttendanceDeparturePageViewModel-DisableFingerPrintItems");
            }
        }
        /// <summary>
        /// MessageText is always replaced. The map is shown and centred only when isMapVisible is
        /// true and both attend and leave decorations are Strikethrough.
        /// </summary>
        void SetMessageTextMap(string message, bool isMapVisible = false)
        {
            try
            {
                MessageText = message;
                if (isMapVisible)
                {
                    if (attendTextDecorations == TextDecorations.Strikethrough && leaveTextDecorations == TextDecorations.Strikethrough)
                    {
                        MapVisibility = isMapVisible;
                        // With minimumRangeInMeter at 150, the visible region reaches 150 meters
                        // from currentUserLocation in each direction.
                        var mapSpan = MapSpan.FromCenterAndRadius(currentUserLocation, Distance.FromMeters(minimumRangeInMeter));
                        mapOnPage.MoveToRegion(mapSpan);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.HandleError(ex, "AttendanceDeparturePageViewModel-SetMessageTextMap");
            }
        }
        /// <summary>
        /// Loads today's attendance when the page opens.
        /// </summary>
        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            // Set is async void, so navigation does not wait for the load, and its failures are
            // handled inside Set's own catch.
            Set();
        }
        /// <summary>
        /// Whether the device reaches the internet.
        /// </summary>
        bool HasInternet => Connectivity.Current.NetworkAccess == NetworkAccess.Internet;
        /// <summary>
        /// The device's location, with the map moved around it; null, with the reason shown, when
        /// the location services are off.
        /// </summary>
        async Task<Location> currentLocationAsync()
        {
            // The status check comes first, so no location request is made while the services are
            // off.
            if (!await LocationService.CheckLocationServiceStatus())
            {
                SetMessageTextMap("Turn on the location services to check in or out.");
                return null;
            }
            var location = await Geolocation.Default.GetLocationAsync(new GeolocationRequest(GeolocationAccuracy.Best));
            // Stored for SetMessageTextMap, which centres its span on this value.
            CurrentUserLocation = location;
            // The map move is skipped until a map has been assigned.
            mapOnPage?.MoveToRegion(MapSpan.FromCenterAndRadius(location, Distance.FromMeters(minimumRangeInMeter)));
            return location;
        }
        public override void Destroy()
        {
            // Disposes the client created in the constructor before the base teardown runs.
            firebaseClient?.Dispose();
            base.Destroy();
        }

        /// <summary>
        /// Loads today's attendance on page entry. A record counts as this device only when both
        /// its messaging token and its device details equal the local ones. Its UserToken is then
        /// used; otherwise the token in secure storage is used.
        /// </summary>
        async void Set()
        {
            try
            {
                if (HasInternet)
                {
                    // OnceAsync reads every record under the node a single time and leaves no
                    // listener subscribed.
                    var firebaseTokenStore = await firebaseClient.Child(firebaseUrl)
                                    .OnceAsync<UserAttendance>();

                    string firebaseToken = await CrossFirebaseCloudMessaging.Current.GetTokenAsync();
                    string hoodsetDetail = await SecureStorage.GetAsync(SettingFilesNames.DeviceDetails);

                    FirebaseObject<UserAttendance> macthDevice = null;
                    // An empty or null result skips the match search, so the stored token is used.
                    if (firebaseTokenStore != null && firebaseTokenStore.Any())
                    {
                        // Any guards the Where, and FirstOrDefault takes the first record in read
                        // order when several match.
                        if (firebaseTokenStore.Any(x => x.Object.FirebaseToken == firebaseToken && x.Object.HoodsetDetail == hoodsetDetail))
                        {
                            macthDevice = firebaseTokenStore.Where(x => x.Object.FirebaseToken == firebaseToken && x.Object.HoodsetDetail == hoodsetDetail).FirstOrDefault();
                        }
                    }

                    ResultMessage<AttendanceAndLeaveFP> getAttend;

                    if (macthDevice != null)
                    {
                        getAttend = await service.Attendance(macthDevice.Object.UserToken);
                    }
                    else
                    {
                        string UserToken = await SecureStorage.GetAsync(SettingFilesNames.UserToken);

                        getAttend = await service.Attendance(UserToken);
                    }

                    // Both values are parsed before any property is set, so one non-numeric start
                    // or end value sends control to the catch and nothing on the page changes.
                    var attended = int.Parse(getAttend.Data.attendAndLeave.DailtyStartDate);
                    var leaved = int.Parse(getAttend.Data.attendAndLeave.DailtyEndDate);

                    AttendValue = getAttend?.Data?.attendAndLeave?.Allowed == false ? attended.ToString() : string.Empty;
                    LeaveValue = getAttend?.Data?.attendAndLeave?.Allowed == false ? leaved.ToString() : string.Empty;
                    // When allowed, the colours are emptied rather than set to the second colour
                    // that the commands use.
                    AttendBgColor = getAttend?.Data?.attendAndLeave?.Allowed == false ? "#C76A54" : string.Empty;
                    LeaveBgColor = getAttend?.Data?.attendAndLeave?.Allowed == false ? "#C76A54" : string.Empty;
                    // 28 when not allowed, 0 otherwise, matching the commands.
                    FrameHeightRequest = getAttend?.Data?.attendAndLeave?.Allowed == false ? 28 : 0;
                }
                else
                {
                    // Offline: an alert shows the network message and nothing is loaded.
                    await DisplayAlert(AppResources.Warning, CheckInternet.NetworkMessage, AppResources.Ok);
                    return;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.HandleError(ex, "AttendanceDeparturePageViewModel-Set");
            }
        }
    }
}
