// Part of the web-view stand-ins (stubs/android's WebView, stubs/macos' WKWebView): the hosts' web
// engines are not rebuilt, so a web view keeps the page it loaded here. The page is fetched over HTTP
// and parsed into a DOM (AngleSharp); a host types into its fields as a user does; the scripts the
// sign-in presenters inject (JavascriptInjector's forms, the bridge and XHR set-up) are answered from
// that DOM and those fields. There is no script engine: the page's own scripts do not run (a host
// plays their part, e.g. posts FormFields as the page's submit handler does), and a script of
// another form is refused.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using AngleSharp.Dom;
using AngleSharp.Html.Dom;
using AngleSharp.Html.Parser;

namespace WebStandIn
{
    public sealed class WebPage
    {
        static readonly HttpClient Http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() }) { Timeout = TimeSpan.FromSeconds(30) };

        // {var e = document.getElementById('id'); if (e) { e.value } else { '' }}, e.value='...', e.disabled=true, e.click();
        static readonly Regex ElementScript = new Regex(@"^\{\s*var\s+(?<v>\w+)\s*=\s*document\.getElementById\('(?<id>[^']*)'\);\s*if\s*\(\s*\k<v>\s*\)\s*\{\s*\k<v>\.(?<member>\w+)(?<call>\(\))?\s*(=\s*(?<value>'(?:[^'\\]|\\.)*'|true|false))?\s*;?\s*\}(\s*else\s*\{\s*(?<else>'')\s*\})?\s*\}$");
        // if((document) && (document.getElementById('id')) && (document.getElementById('id').href !== 'x')){document.getElementById('id').href = 'x';}
        static readonly Regex HrefScript = new Regex(@"^\{\s*if\s*\(\s*\(document\)\s*&&\s*\(document\.getElementById\('(?<id>[^']*)'\)\)\s*&&\s*\(document\.getElementById\('\k<id>'\)\.href\s*!==\s*'(?<old>(?:[^'\\]|\\.)*)'\)\s*\)\s*\{\s*document\.getElementById\('\k<id>'\)\.href\s*=\s*'(?<new>(?:[^'\\]|\\.)*)';?\s*\}\s*\}$");
        static readonly Regex OuterHtmlScript = new Regex(@"^if\s*\(\s*document\.documentElement\s*\)\s*\{\s*document\.documentElement\.outerHTML(\.toString\(\))?;?\s*\}\s*else\s*\{\s*'';?\s*\}$");
        // function callNative(msg) { bridge.postMessage(msg); }
        static readonly Regex FunctionScript = new Regex(@"^function\s+(?<name>\w+)\s*\(\s*(?<arg>\w+)\s*\)\s*\{\s*(?<target>[\w.]+)\(\s*\k<arg>\s*\);?\s*\}$");
        // document.getElementById('id').onclick=function() { ... }
        static readonly Regex HandlerScript = new Regex(@"^document\.getElementById\('(?<id>[^']*)'\)\.on\w+\s*=\s*function\s*\(\w*\)\s*\{[\s\S]*\}$");
        static readonly Regex DocumentHandlerScript = new Regex(@"^document\.on\w+\s*=\s*function\s*\(\w*\)\s*\{[\s\S]*\};?$");
        // (function(open) { XMLHttpRequest.prototype.open = ... })(XMLHttpRequest.prototype.open)
        static readonly Regex XhrScript = new Regex(@"^\(function\s*\(\s*open\s*\)\s*\{[\s\S]*\}\)\(XMLHttpRequest\.prototype\.open\);?$");

        readonly IHtmlDocument document;

        WebPage(string url, string html)
        {
            Url = url;
            document = new HtmlParser().ParseDocument(html ?? "");
        }

        /// <summary>The address of the page shown (after redirects).</summary>
        public string Url { get; }

        /// <summary>Why the page could not be loaded, or null.</summary>
        public string Error { get; private set; }

        /// <summary>A page's script clicked an element (the page's own handlers are the host's part).</summary>
        public event Action<string> Clicked;

        public static WebPage Blank { get; } = new WebPage("about:blank", "");

        /// <summary>Fetches the page at <paramref name="url"/> (cookies are kept between loads); a page
        /// that cannot be fetched is an empty one with <see cref="Error"/> set.</summary>
        public static WebPage Load(string url)
        {
            if (string.IsNullOrEmpty(url) || url == "about:blank") return new WebPage("about:blank", "");
            try
            {
                using var response = Http.GetAsync(url).GetAwaiter().GetResult();
                var html = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                return new WebPage(response.RequestMessage?.RequestUri?.ToString() ?? url, html);
            }
            catch (Exception e) when (e is HttpRequestException || e is System.Threading.Tasks.TaskCanceledException || e is UriFormatException || e is InvalidOperationException)
            {
                return new WebPage(url, "") { Error = e.Message };
            }
        }

        /// <summary>What a user types into the field with this id; a missing or disabled field takes nothing.</summary>
        public bool Type(string elementId, string text)
        {
            lock (document)
            {
                var element = document.GetElementById(elementId);
                if (element == null || element.HasAttribute("disabled")) return false;
                SetValue(element, text);
                return true;
            }
        }

        /// <summary>The name/value pairs the form with this id sends (its enabled, named fields).</summary>
        public IList<KeyValuePair<string, string>> FormFields(string formId)
        {
            lock (document)
            {
                if (!(document.GetElementById(formId) is IHtmlFormElement form)) return new List<KeyValuePair<string, string>>();
                return form.Elements
                    .Where(e => !string.IsNullOrEmpty(e.GetAttribute("name")) && !e.HasAttribute("disabled"))
                    .Where(e => e is IHtmlTextAreaElement || e is IHtmlInputElement input && (input.Type != "checkbox" && input.Type != "radio" || input.IsChecked))
                    .Select(e => new KeyValuePair<string, string>(e.GetAttribute("name"), GetValue(e)))
                    .ToList();
            }
        }

        /// <summary>
        /// Answers a script of the forms the callers send: a string, a bool or null (undefined).
        /// A script whose element is missing where it needs one fails as in a browser
        /// (InvalidOperationException); a script of another form is not run (NotSupportedException).
        /// </summary>
        public object Evaluate(string script)
        {
            var text = (script ?? "").Trim();
            lock (document)
            {
                Match m;
                if ((m = ElementScript.Match(text)).Success)
                {
                    var element = document.GetElementById(m.Groups["id"].Value);
                    if (element == null) return m.Groups["else"].Success ? "" : null;
                    var member = m.Groups["member"].Value;
                    if (m.Groups["call"].Success && member == "click")
                    {
                        Clicked?.Invoke(m.Groups["id"].Value);
                        return null;
                    }
                    if (m.Groups["value"].Success)
                    {
                        var value = m.Groups["value"].Value;
                        if (member == "value") SetValue(element, Unquote(value));
                        else if (member == "disabled")
                        {
                            if (value == "true") element.SetAttribute("disabled", "");
                            else element.RemoveAttribute("disabled");
                            return value == "true";
                        }
                        else throw new NotSupportedException("The web page stand-in does not set ." + member);
                        return Unquote(value);
                    }
                    if (member == "value") return GetValue(element);
                    if (member == "disabled") return element.HasAttribute("disabled");
                    throw new NotSupportedException("The web page stand-in does not read ." + member);
                }
                if ((m = HrefScript.Match(text)).Success)
                {
                    var element = document.GetElementById(m.Groups["id"].Value);
                    if (element == null || (element.GetAttribute("href") ?? "") == Unquote("'" + m.Groups["old"].Value + "'")) return null;
                    var href = Unquote("'" + m.Groups["new"].Value + "'");
                    element.SetAttribute("href", href);
                    return href;
                }
                if (OuterHtmlScript.IsMatch(text)) return document.DocumentElement?.OuterHtml ?? "";
                if ((m = HandlerScript.Match(text)).Success)
                {
                    if (document.GetElementById(m.Groups["id"].Value) == null)
                        throw new InvalidOperationException("TypeError: document.getElementById('" + m.Groups["id"].Value + "') is null");
                    return null;
                }
                // The bridge function, handlers for a page that is not shown or scripted here, and the
                // XHR wrapper (the page sends no requests of its own here): taken, nothing to change.
                if (FunctionScript.IsMatch(text) || DocumentHandlerScript.IsMatch(text) || XhrScript.IsMatch(text)) return null;
            }
            throw new NotSupportedException("The web page stand-in has no script engine; it does not run: " + (text.Length > 80 ? text.Substring(0, 80) + "..." : text));
        }

        static string GetValue(IElement element) => element switch
        {
            IHtmlInputElement input => input.Value ?? "",
            IHtmlTextAreaElement area => area.Value ?? "",
            _ => null,
        };

        static void SetValue(IElement element, string value)
        {
            if (element is IHtmlInputElement input) input.Value = value;
            else if (element is IHtmlTextAreaElement area) area.Value = value;
        }

        /// <summary>A single-quoted script string literal's text ('a\'b' gives a'b).</summary>
        static string Unquote(string literal)
        {
            var s = new StringBuilder();
            for (int i = 1; i < literal.Length - 1; i++)
            {
                var c = literal[i];
                if (c == '\\' && i + 1 < literal.Length - 1)
                {
                    c = literal[++i];
                    c = c == 'n' ? '\n' : c == 'r' ? '\r' : c == 'f' ? '\f' : c == 't' ? '\t' : c;
                }
                s.Append(c);
            }
            return s.ToString();
        }
    }
}
