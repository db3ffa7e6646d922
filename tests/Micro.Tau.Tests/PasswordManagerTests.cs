/*
 * Checks that a long press on a saved password asks for confirmation and deletes it only when the
 * answer is Yes.
 */
using Host;
using Micro.Tau.Helpers;
using Xunit;

namespace Micro.Tau.Tests
{
    public class PasswordManagerTests : AppTest
    {
        [Fact]
        public void ALongPressDeletesAPasswordOnlyOnYes()
        {
            Settings.Credentials = "[{\"Name\":\"Work\",\"UserPassword\":\"open1\",\"OwnerPassword\":\"edit1\"},{\"Name\":\"Home\",\"UserPassword\":\"open2\",\"OwnerPassword\":\"edit2\"}]";
            Start();
            Screen.Tap("Passwords");
            WaitUntilLoaded();
            Assert.Equal("Work | User: open1 - Owner: edit1", Screen.Rows()[0]);

            // Answers are taken in order: No for Work's prompt, Yes for Home's.
            Screen.Answers.Enqueue("No");
            Screen.Hold("Work");
            Screen.Answers.Enqueue("Yes");
            Screen.Hold("Home");

            // Only Home is gone, from the list and from the stored settings.
            WaitUntil(() => Screen.Rows().SequenceEqual(new[] { "Work | User: open1 - Owner: edit1" }));
            Assert.DoesNotContain("Home", Settings.Credentials);
        }
    }
}
