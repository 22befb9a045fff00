// Part of the plain stand-in for the service back-end (see Program.cs): single sign-on through the
// system browser. For a registration code marked "Sso" in the data file, GetAuthInfo offers the SSO
// method: the address of the page below with a new state. The page (the browser's part) checks user
// and password and sends the browser on to the client's workspaces:// link with a code and the state,
// in the form the client's UriSchemeGateway reads; Authenticate takes that code once, with its state.
using System;
using System.Collections.Concurrent;
using System.Net;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace ServiceStandIn
{
    public class SsoSignIn
    {
        private readonly ServiceData _data;
        private readonly ConcurrentDictionary<string, RegistrationCode> _states = new();
        private readonly ConcurrentDictionary<string, (User User, string State)> _codes = new();

        public SsoSignIn(ServiceData data)
        {
            _data = data;
        }

        public void Map(WebApplication app)
        {
            app.MapGet("/sso", () => Page(""));
            app.MapPost("/sso", async (string state, HttpRequest request) => SignIn(state, await request.ReadFormAsync()));
        }

        /// <summary>GetAuthInfo's SSO method: the page's address and a new state.</summary>
        public object Method(RegistrationCode registration, string baseUrl)
        {
            var state = Guid.NewGuid().ToString("N");
            _states[state] = registration;
            return new { AuthType = "OAUTH", MethodType = "USER", AuthProvider = "SSO", Url = baseUrl + "sso?state=" + state, State = state };
        }

        /// <summary>A known user with the right password goes on to the client's link; else the page again, saying why.</summary>
        private IResult SignIn(string state, IFormCollection form)
        {
            if (!_states.TryGetValue(state ?? "", out var registration))
            {
                return Page("This sign-in page has expired. Start again from the client.");
            }

            var user = _data.SignInUser(registration, form);
            if (user == null)
            {
                return Page("Incorrect username or password.");
            }

            var code = Guid.NewGuid().ToString("N");
            _codes[code] = (user, state);
            return Results.Redirect($"workspaces://?AuthFlow=oauth&AuthProvider=sso&SsoAuthCode={code}&SsoState={state}");
        }

        /// <summary>The user of a code from the page, once, when the state is the one it was given with; else null.</summary>
        public User Redeem(string code, string state) =>
            _codes.TryRemove(code ?? "", out var grant) && grant.State == state ? grant.User : null;

        private static IResult Page(string error) => Results.Content($"""
            <!DOCTYPE html>
            <html><head><meta charset="utf-8"><title>Single sign-on</title></head><body>
            <form id="sso_form" method="post">
            <input id="sso_username" name="username" placeholder="Username">
            <input id="sso_password" name="password" type="password" placeholder="Password">
            <button id="sso_sign_in" type="submit">Sign In</button>
            <p id="sso_error">{WebUtility.HtmlEncode(error)}</p>
            </form>
            </body></html>
            """, "text/html");
    }
}
