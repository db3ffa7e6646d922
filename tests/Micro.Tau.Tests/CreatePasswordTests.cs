/*
 * Drives the add-password popup from the password manager by filling its name and two password
 * fields and tapping OK or CANCEL, then checks which page is on top and what the Credentials and
 * FileList settings hold.
 */
using Host;
using Micro.Tau.Helpers;
using Micro.Tau.Pages;
using Xunit;

namespace Micro.Tau.Tests
{
    public class CreatePasswordTests : AppTest
    {
        [Fact]
        public void OkSavesTheNewPasswordAndTheManagerListsIt()
        {
            Start();
            Screen.Tap("Passwords");
            // Waits for the manager's view model to stop being busy before opening the popup.
            WaitUntilLoaded();
            Screen.Tap("Add");
            Assert.IsType<CreatePasswordPage>(Screen.Top);

            // The name and user password carry stray spaces, and the expected row shows them
            // without, so saving trims the fields.
            Fill("Work ", " open1", "edit1");
            Screen.Tap("OK");

            Assert.IsType<PasswordManagerPage>(Screen.Top);
            // The list refreshes after the popup closes, so the row is polled rather than asserted
            // at once.
            WaitUntil(() => Screen.Rows().SequenceEqual(new[] { "Work | User: open1 - Owner: edit1" }));
            Assert.Equal("[]", Settings.FileList);
        }

        [Fact]
        public void AnEmptyFieldOrASavedNameKeepsThePopupOpen()
        {
            Settings.Credentials = WorkPassword;
            Start();
            Screen.Tap("Passwords");
            Screen.Tap("Add");
            // Kept so each rejected OK can be checked to leave this same popup on top.
            var popup = Screen.Top;

            // A name of only a space counts as empty.
            Fill(" ", "open2", "edit2");
            Screen.Tap("OK");
            Assert.Same(popup, Screen.Top);

            // Differs from the stored "Work" only by case and spaces, yet is refused as a
            // duplicate.
            Fill(" work ", "open2", "edit2");
            Screen.Tap("OK");
            Assert.Same(popup, Screen.Top);
            Assert.Equal("Name is already exist", SnackBarService.LastMessage);

            Fill("Home", "", "edit2");
            Screen.Tap("OK");
            Assert.Same(popup, Screen.Top);

            Fill("Home", "open2", "");
            Screen.Tap("OK");
            Assert.Same(popup, Screen.Top);
            // None of the four refused attempts changed the stored passwords.
            Assert.Equal(WorkPassword, Settings.Credentials);
        }

        [Fact]
        public void WithSaveOffNothingIsStoredAndCancelCloses()
        {
            Start();
            Screen.Tap("Passwords");
            Screen.Tap("Add");
            Fill("Work", "open1", "edit1");
            // With the switch off, OK still closes the popup but stores nothing.
            Screen.Set("switchSaved", "false");
            Screen.Tap("OK");
            Assert.IsType<PasswordManagerPage>(Screen.Top);
            Assert.Equal("[]", Settings.Credentials);

            Screen.Tap("Add");
            Screen.Tap("CANCEL");
            Assert.IsType<PasswordManagerPage>(Screen.Top);
        }
    }
}
