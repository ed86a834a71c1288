using System.Windows.Forms;
using Xunit;

namespace PST_Office365_Convertor.Tests
{
    public class SignInTests
    {
        [Fact]
        public void ListedAccount_IsAuthenticated()
        {
            Ui.Run(ui =>
            {
                ui.SignIn();
                ui.Until(() => ui.Find<Label>("lblSuccess").Text == "Successfully Authenticated");
            });
        }

        [Fact]
        public void WrongPasswordAndBadInput_AreRefused()
        {
            Ui.Run(ui =>
            {
                // A malformed address and a blank password are refused by message box, and the
                // label stays as it was.
                ui.SignIn("pat.example.com", "secret");
                ui.SignIn("pat@example.com", " ");
                Assert.Equal(new[] { "Please enter correct email address", "Please enter password" }, ui.Messages);
                Assert.Equal("Authentication Required!", ui.Find<Label>("lblSuccess").Text);

                // Only a wrong password gets as far as the store.
                ui.SignIn("pat@example.com", "wrong");
                ui.Until(() => ui.Find<Label>("lblSuccess").Text == "Authentication Failed");
            });
        }
    }
}
