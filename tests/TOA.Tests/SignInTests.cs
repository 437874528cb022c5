/*
 * Drives sign-in the way a user reaches it: the ribbon's Account Settings opens the settings form,
 * and a Windows Forms timer works the forms that appear while that call waits. On each tick the
 * timer fills in and submits the sign-in form and records its message, clicks Change Account once
 * on the settings form, or closes the settings form once a message was read or about 20 seconds
 * have passed. The test then checks the exact refusal text and that the add-in stays unauthorized
 * with Find disabled. A StandInServer is started on port 1482 for the sign-in to reach.
 */
using System;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;
using CalvoVo.Forms;
using WebService;
using Xunit;

namespace TOA.Tests
{
    /// <summary>
    /// Sign-in as the user reaches it: Account Settings, Change Account, against the web API
    /// stand-in on the port the add-in's "dev" environment names.
    /// </summary>
    [Collection("Database")]
    public class SignInTests
    {
        /// <summary>
        /// Taking the fixture makes xUnit build the started add-in and its databases before this
        /// test.
        /// </summary>
        public SignInTests(ReferenceDatabase database) { }

        /// <summary>
        /// Searches all nested controls by name; Single fails if the name is missing or occurs
        /// twice.
        /// </summary>
        private static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        [Fact]
        public void SigningInFromAccountSettingsShowsTheStandInsRefusalAndTheLicenceStaysRefused()
        {
            var server = new StandInServer(1482);
            // A stand-in already listening there (the README's start command) answers the same.
            try { server.Start(); } catch (SocketException) { }
            // The using disposes the server even when Start threw because the port was already
            // taken.
            using (server)
            using (var addIn = new AddIn(authorized: false))
            using (var timer = new Timer { Interval = 200 })
            {
                string refusal = null;
                bool asked = false;
                int ticks = 0;
                timer.Tick += (s, e) =>
                {
                    var signIn = Application.OpenForms.OfType<SignInForm>().FirstOrDefault(f => f.Visible);
                    var settings = Application.OpenForms.OfType<AccountSettingsForm>().FirstOrDefault(f => f.Visible);
                    if (signIn != null)
                    {
                        Find<TextBox>(signIn, "TextUserName").Text = "someone@example.com";
                        Find<TextBox>(signIn, "TextPassword").Text = "password";
                        Find<Button>(signIn, "ButtonSignIn").PerformClick();
                        // Read right after the click, so the test relies on the click finishing
                        // the sign-in attempt before it returns.
                        refusal = Find<Label>(signIn, "LabelMessage").Text;
                        signIn.Close();
                    }
                    else if (settings != null && !asked)
                    {
                        asked = true;
                        // Posted with BeginInvoke, so the click and the sign-in form it opens run
                        // after this tick has returned.
                        settings.BeginInvoke(new Action(Find<Button>(settings, "ButtonChangeAccount").PerformClick));
                    }
                    else if (settings != null && (refusal != null || ++ticks > 100))
                    {
                        settings.Close();
                    }
                };
                timer.Start();
                // Returns only once the settings form has closed, after which the recorded message
                // can be checked.
                addIn.Click("SettingsAccount");

                // The exact message text, including both codes in parentheses.
                Assert.Equal("The sign-in was refused. Please check your user name and password. (FAILED_TO_AUTHENTICATE, INTERNET_AVAILABLE)", refusal);
                Assert.False(addIn.Processing.Common.IsAuthorized);
                Assert.False(addIn.Enabled("Find"));
            }
        }
    }
}
