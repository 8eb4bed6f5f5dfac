/*
 * Checks timed notifications, pushes and a start from a notification's extras through a device
 * session. EnterMilanoAt starts a session, sets the phone's location, enters the carousel's
 * station and waits long enough for the timed check. The caller then owns the session and disposes
 * it. Both timed tests differ only in that location: near the station a push dialog comes up,
 * while far away only the log shows the receiver ran.
 */
using Xunit;

namespace AroundStation.Tests
{
    /// <summary>
    /// Timed station notifications (the alarm's first check comes 30 s after the start), pushes,
    /// and a start with a notification's extras.
    /// </summary>
    public class NotificationTests
    {
        static DeviceSession EnterMilanoAt(string latitude, string longitude)
        {
            var d = DeviceSession.Start();
            d.Run("location " + latitude + " " + longitude);
            d.Run("tap selectStationButton");
            Assert.StartsWith("Wizard01Activity", d.Run("screen"));
            // 31 is one second past the first check at 30 s, so the check has run before the
            // caller reads the screen.
            d.Run("wait 31");
            return d;
        }

        [Fact]
        public void TimedNotificationInRangeShowsADialogWhoseGoOpensItsSection()
        {
            using var d = EnterMilanoAt("45.4862", "9.2045");

            string dialog = d.Run("screen");
            Assert.StartsWith("PushDialogActivity", dialog);
            Assert.Contains("messageLabel TextView \"Guarda le partenze\"", dialog);
            d.Run("tap gotoButton");
            Assert.StartsWith("SYMEDORActivity", d.Run("screen"));
        }

        [Fact]
        public void TimedNotificationFarFromTheStationIsNotShown()
        {
            using var d = EnterMilanoAt("45.0703", "7.6869");

            Assert.Contains("OnReceive", d.Log);
            Assert.StartsWith("Wizard01Activity", d.Run("screen"));
        }

        [Fact]
        public void PushOpensItsSectionFromTheDialogAndFromTheNotification()
        {
            using var d = DeviceSession.Start();
            StartTests.GoHome(d);

            // A push for a station the phone does not know leads nowhere.
            d.Run("push msg=Nuova stazione id_stazione=99 id_sezione=4 id_entry=101");
            // Station 99 is unknown to the phone. Tapping go must not crash the app and must leave
            // the home page in front.
            Assert.DoesNotContain("crash:", d.Run("tap gotoButton"));
            Assert.StartsWith("HomePageActivity", d.Run("screen"));

            d.Run("push msg=Libri id_stazione=7 id_sezione=4 id_entry=101");
            Assert.Contains("messageLabel TextView \"Libri\"", d.Run("screen"));
            d.Run("tap gotoButton");
            string store = d.Run("screen");
            Assert.StartsWith("StoreDetailActivity", store);
            Assert.Contains("Libreria Binario 21", store);

            // In the background the push becomes a notification; opening it goes to the section.
            d.Run("back");
            // The two backs leave the store detail and then the home page, and dialog yes keeps
            // the app in the background. A push there comes back as a notification in the push
            // command's own answer.
            d.Run("back");
            d.Run("dialog yes");
            Assert.Contains("notification: Around Station | Orari", d.Run("push msg=Orari id_stazione=7 id_sezione=7 id_entry=601"));
            d.Run("open");
            string news = d.Run("screen");
            Assert.StartsWith("NewsDetailActivity", news);
            Assert.Contains("Nuovi orari della biglietteria", news);
        }

        [Fact]
        public void StartWithANotificationsExtrasOpensItsSection()
        {
            using var d = DeviceSession.Start("stationId=12", "sectionId=7", "entryId=612");

            string news = d.Run("screen");
            Assert.StartsWith("NewsDetailActivity", news);
            Assert.Contains("Mostra fotografica", news);
        }
    }
}
