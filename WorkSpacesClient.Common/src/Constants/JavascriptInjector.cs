/*
 * Builds JavaScript snippets that a login web view runs to read and fill the sign-in fields, click
 * the login button, swap the stylesheet, block the context menu and read the page HTML, plus the
 * classes that page messages are deserialized into. Values placed inside single-quoted JavaScript
 * strings pass through EscapeString first. Templates filled with string.Format double their
 * literal braces, while templates wrapped in braces are filled with Replace on "{0}" instead. The
 * forgot-password handler calls callNative, so the GetSetupJSBridgeScript output must already have
 * run in the page when that link is clicked.
 */
namespace WorkSpacesClient.Common.Constants
{
    using Newtonsoft.Json;

    public static class JavascriptInjector
    {
        /// <summary>
        /// Each retrieve script is a block whose last expression is the field value, or '' when the
        /// element is absent, so evaluating it yields a string either way.
        /// </summary>
        private const string _retrieveUserName = "{var username_element = document.getElementById('wdc_username'); if (username_element) { username_element.value } else { '' }}";
        private const string _retrievePassword = "{var password_element = document.getElementById('wdc_password'); if (password_element) { password_element.value } else { '' }}";
        private const string _workspacesCss = "https://assets.example/workspaces_v3.css";
        /// <summary>
        /// The body is wrapped in literal braces that string.Format would reject, so
        /// ChangeCSSJavascript fills both "{0}" spots with Replace; the href check skips the swap
        /// when that stylesheet is already set.
        /// </summary>
        private const string _changeCss = "{if((document) && (document.getElementById('css_theme')) && (document.getElementById('css_theme').href !== '{0}')){document.getElementById('css_theme').href = '{0}';}}";
        private const string _changeUsername = "{var username_element =  document.getElementById('wdc_username'); if (username_element) {username_element.value='{0}'}}";
        private const string _changeMFACode = "{var mfa_element =  document.getElementById('wdc_mfa'); if (mfa_element) {mfa_element.value='{0}'}}";
        private const string _changePassword = "{var password_element =  document.getElementById('wdc_password'); if (password_element) {password_element.value='{0}'}}";
        private const string _signIn = "{var login_button = document.getElementById('wdc_login_button'); if (login_button){login_button.click();}}";
        private const string _disableContextMenu = "document.oncontextmenu = function(e){if(e.srcElement['tagName'] !== 'INPUT'){return false;}};";
        private const string _disableUsernameInput = "{var username_element =  document.getElementById('wdc_username'); if (username_element) {username_element.disabled=true}}";
        private const string _retrievePageContent = "if(document.documentElement) { document.documentElement.outerHTML.toString(); } else { '';}";

        // For EH/CANVAS
        private const string _setupForgotPasswordLink = "document.getElementById('wdc_forgot_password_link').onclick=function() {{ callNative('{0}'); return false; }}";

        // For all libraries
        private const string _jsBridgeMsgTemplate = "{{action:\"{0}\", data:\"{1}\"}}";
        /// <summary>
        /// Forwards to the host's native function: passing "bridge.post" gives "function
        /// callNative(msg) { bridge.post(msg); }".
        /// </summary>
        private const string _setupJSBridgeTemplate = "function callNative(msg) {{ {0}(msg); }}";

        public enum JSCallbackAction { LAUNCH_URL = 0, COLLECT_USERNAME_PASSWORD, UNKNOWN }

        public static string GetSetupJSBridgeScript(string nativeCallFunction)
        {
            return string.Format(_setupJSBridgeTemplate, nativeCallFunction);
        }

        public static string BuildJsonMsg(string action, string data)
        {
            // Produces a JavaScript object literal with unquoted keys, e.g. action "LAUNCH_URL"
            // and data "u" give {action:"LAUNCH_URL", data:"u"}.
            return string.Format(_jsBridgeMsgTemplate, action, data);
        }

        public static string GetForgotPasswordScript(JSCallbackAction action, string url)
        {
            // action.ToString() yields the member name, and the message is placed inside
            // callNative('...'), so a click hands it to native code as a string and returning
            // false keeps the browser from following the link.
            return string.Format(_setupForgotPasswordLink, BuildJsonMsg(action.ToString(), url));
        }

        public static string DisableContextMenu => _disableContextMenu;

        public static string DisableUsernameInput => _disableUsernameInput;

        public static string ChangeCSSJavascript(string cssEndpoint)
        {
            return _changeCss.Replace("{0}", cssEndpoint);
        }

        public static string RetrieveUserName => _retrieveUserName;

        public static string RetrievePassword => _retrievePassword;

        public static string RetrievePageContent => _retrievePageContent;

        /// <summary>
        /// Backslashes are doubled first so that the backslashes added by the later replacements
        /// are not doubled again; e.g. it's becomes it\'s. Null and empty input come back
        /// unchanged.
        /// </summary>
        public static string EscapeString(string s)
        {
            if (!string.IsNullOrEmpty(s))
            {
                s = s.Replace("\\", "\\\\");
                s = s.Replace("\"", "\\\"");
                s = s.Replace("'", "\\'");
                s = s.Replace("\n", "\\n");
                s = s.Replace("\r", "\\r");
                s = s.Replace("\f", "\\f");
            }
            return s;
        }

        public static string GetJSForUsernameInjection(string username)
        {
            // Only null yields no script; an empty username still gives a script that sets the
            // field to '', whereas the MFA and password methods return null for empty input too.
            if (username == null)
            {
                return null;
            }
            return _changeUsername.Replace("{0}", EscapeString(username));
        }

        public static string GetJSForMFACodeInjection(string mfaCode)
        {
            if (string.IsNullOrEmpty(mfaCode))
            {
                return null;
            }
            return _changeMFACode.Replace("{0}", EscapeString(mfaCode));
        }

        public static string GetJSForPasswordInjection(string password)
        {
            if (string.IsNullOrEmpty(password))
            {
                return null;
            }
            return _changePassword.Replace("{0}", EscapeString(password));
        }

        public static string GetJSForSignIn()
        {
            return _signIn;
        }
    }

    /// <summary>
    /// Json bean for parsing the events captured in Javascript
    /// </summary>
    public class JSNativeCallbackParam
    {
        [JsonProperty("action")]
        public string Action { get; set; }

        [JsonProperty("data")]
        public string Data { get; set; }

        [JsonProperty("request")]
        public string RequestId { get; set; }
    }

    public class JSUserNamePassword
    {
        [JsonProperty("username")]
        public string UserName { get; set; }

        /// <summary>
        /// The "password" JSON key is read into EncryptedPassword.
        /// </summary>
        [JsonProperty("password")]
        public string EncryptedPassword { get; set; }
    }
}
