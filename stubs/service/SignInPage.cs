// Part of the plain stand-in for the service back-end (see Program.cs): the sign-in web page that
// GetAuthInfo names. It carries the element ids the client's injected scripts use (css_theme,
// wdc_username, wdc_password, wdc_login_button); its form asks the stand-in to check the user and
// password, and on success sends the browser to the completion address with an auth code.
using System.Net;

namespace ServiceStandIn
{
    public static class SignInPage
    {
        public static string Html(string session) => """
            <!DOCTYPE html>
            <html><head><meta charset="utf-8"><title>Sign in</title>
            <link id="css_theme" rel="stylesheet">
            <style>body{font-family:sans-serif;margin:12px}input,button{display:block;width:90%;margin:6px 0;padding:4px}#wdc_error{color:#b00020}</style>
            </head><body>
            <form id="wdc_form">
            <input type="hidden" name="session" value="SESSION">
            <input id="wdc_username" name="username" placeholder="Username">
            <input id="wdc_password" name="password" type="password" placeholder="Password">
            <button id="wdc_login_button" type="submit">Sign In</button>
            <p id="wdc_error"></p>
            </form>
            <script>
            document.getElementById('wdc_form').onsubmit = function (e) {
              e.preventDefault();
              fetch('signin', { method: 'POST', body: new URLSearchParams(new FormData(this)) })
                .then(function (r) { return r.json(); })
                .then(function (r) {
                  if (r.location) { window.location.href = r.location; }
                  else { document.getElementById('wdc_error').textContent = r.message; }
                });
            };
            </script>
            </body></html>
            """.Replace("SESSION", WebUtility.HtmlEncode(session ?? ""));
    }
}
