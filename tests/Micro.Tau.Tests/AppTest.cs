using Host;
using Micro.Tau.Helpers;
using MvvmHelpers;
using Rg.Plugins.Popup.Services;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Micro.Tau.Tests
{
    /// <summary>
    /// Each test starts the app afresh over what it stores first, hosted as a phone would host it.
    /// </summary>
    public abstract class AppTest
    {
        protected const string WorkPassword = "[{\"Name\":\"Work\",\"UserPassword\":\"open1\",\"OwnerPassword\":\"edit1\"}]";

        static AppTest() => Screen.Init();

        protected AppTest()
        {
            while (PopupNavigation.PopupStack.Count > 0)
            {
                PopupNavigation.PopAsync();
            }
            Screen.Answers.Clear();
            Settings.FileList = "[]";
            Settings.Credentials = "[]";
        }

        protected static void Start() => Screen.Start(new App());

        protected static void Fill(string name, string userPassword, string ownerPassword)
        {
            Screen.Set("txtName", name);
            Screen.Set("txtUserPassword", userPassword);
            Screen.Set("txtOwnerPassword", ownerPassword);
        }

        /// <summary>
        /// Waits, as a user would, until the page on top has loaded what it shows.
        /// </summary>
        protected static void WaitUntilLoaded() => WaitUntil(() => ((BaseViewModel)Screen.Top.BindingContext).IsNotBusy);

        /// <summary>
        /// The app loads on other threads, and the main thread runs what they post to it meanwhile; a
        /// condition that throws meanwhile counts as not yet met.
        /// </summary>
        protected static void WaitUntil(Func<bool> condition)
        {
            var deadline = DateTime.UtcNow.AddSeconds(10);
            while (DateTime.UtcNow < deadline)
            {
                try
                {
                    if (condition()) return;
                }
                catch (Exception)
                {
                }
                Screen.MainThread.Run(TimeSpan.FromMilliseconds(10));
            }
            Assert.True(condition());
        }
    }
}
