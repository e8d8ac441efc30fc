// Stand-in: a plain engine for Mono's System.Windows.Forms.WebBrowser, which has no working engine on this
// platform. Mono.WebBrowser loads it when MONO_BROWSER_ENGINE=webkit (assembly "mono-webkit", type
// Mono.WebKit.WebBrowser). It reads the local file a navigation names, parses it with AngleSharp and runs the
// page's own scripts with AngleSharp.Js (Jint), raises the load events, and shows the page's text in a
// read-only text box; where the page has a contenteditable element, the box shows that element's HTML and
// what the user types there becomes its innerHTML. Scripts that HtmlDocument.InvokeScript passes run against
// that page, and the box shows the result. It draws no HTML; members nothing calls return defaults.
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using AngleSharp;
using AngleSharp.Scripting;
using Jint;
using Jint.Native;
using Mono.WebBrowser;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit
{
#pragma warning disable 67
    public class WebBrowser : IWebBrowser, INavigation
    {
        private Control host;
        private TextBox view;
        private Document document;
        private string url;

        public bool Load(IntPtr handle, int width, int height)
        {
            host = Control.FromHandle(handle);
            view = new TextBox { Multiline = true, ReadOnly = true, AcceptsReturn = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Vertical };
            view.TextChanged += View_TextChanged;
            host.Controls.Add(view);
            return true;
        }

        public void Go(string url)
        {
            Go(url, LoadFlags.None);
        }

        /// <summary>Loads like a browser does: after the caller returns, through the host's message loop.</summary>
        public void Go(string url, LoadFlags flags)
        {
            this.url = url;
            host.BeginInvoke(new Action(() => Navigate(url)));
        }

        private void Navigate(string url)
        {
            LoadStarted?.Invoke(this, new LoadStartedEventArgs(url, string.Empty));
            document = new Document(this, url, File.ReadAllText(new Uri(url).LocalPath));
            LoadCommited?.Invoke(this, new LoadCommitedEventArgs(url));
            ShowText();
            LoadFinished?.Invoke(this, new LoadFinishedEventArgs(url));
        }

        internal void ShowText()
        {
            AngleSharp.Dom.IElement editable = document.Editable;
            view.ReadOnly = editable == null;
            string text = editable == null ? document.Text : editable.InnerHtml;
            if (view.Text != text)
                view.Text = text;
        }

        /// <summary>What the user types in the box becomes the editable element's HTML.</summary>
        private void View_TextChanged(object sender, EventArgs e)
        {
            AngleSharp.Dom.IElement editable = document?.Editable;
            if (editable != null && editable.InnerHtml != view.Text)
                editable.InnerHtml = view.Text;
        }

        public void ExecuteScript(string script) { document?.InvokeScript(script); }
        // Mono's WebBrowser.Refresh, which runs whenever the host is enabled again (after each modal dialog),
        // drops its Document and then reloads; the page loads at once so that a document is there on return.
        public void Reload() { Navigate(url); }
        public void Reload(ReloadOption option) { Navigate(url); }
        public IDocument Document { get { return document; } }
        public INavigation Navigation { get { return this; } }
        public bool Initialized { get { return host != null; } }

        public void Activate() { }
        public void Deactivate() { }
        public void FocusIn(FocusOption focus) { }
        public void FocusOut() { }
        public void Render(byte[] data) { }
        public void Render(string html) { }
        public void Render(string html, string uri, string contentType) { }
        public void Resize(int width, int height) { }
        public void Shutdown() { }
        public bool Offline { get; set; }
        public IWindow Window { get { return null; } }
        public bool Back() { return false; }
        public bool Forward() { return false; }
        public void Go(int index) { }
        public void Go(int index, bool relative) { }
        public void Home() { }
        public void Stop() { }
        public bool CanGoBack { get { return false; } }
        public bool CanGoForward { get { return false; } }
        public int HistoryCount { get { return 0; } }

        public event AlertEventHandler Alert;
        public event ContextMenuEventHandler ContextMenuShown;
        public event CreateNewWindowEventHandler CreateNewWindow;
        public event EventHandler Focus;
        public event NodeEventHandler KeyDown, KeyPress, KeyUp, MouseClick, MouseDoubleClick, MouseDown, MouseEnter, MouseLeave, MouseMove, MouseUp;
        public event LoadCommitedEventHandler LoadCommited;
        public event LoadFinishedEventHandler LoadFinished;
        public event LoadStartedEventHandler LoadStarted;
        public event NavigationRequestedEventHandler NavigationRequested;
        public event Mono.WebBrowser.ProgressChangedEventHandler ProgressChanged;
        public event SecurityChangedEventHandler SecurityChanged;
        public event StatusChangedEventHandler StatusChanged;
    }

    internal class Document : IDocument
    {
        private readonly WebBrowser browser;
        private readonly AngleSharp.Dom.IDocument page;
        private readonly Engine engine;

        public Document(WebBrowser browser, string url, string html)
        {
            this.browser = browser;
            this.Url = url;
            IBrowsingContext context = BrowsingContext.New(Configuration.Default.WithJs());
            page = Task.Run(() => context.OpenAsync(r => r.Content(html).Address(url))).Result;
            engine = context.GetService<JsScriptingService>().GetOrCreateJint(page);
        }

        internal string Text
        {
            get { return (page.Body ?? page.DocumentElement).TextContent; }
        }

        /// <summary>The page's contenteditable element, or null.</summary>
        internal AngleSharp.Dom.IElement Editable
        {
            get { return page.QuerySelector("[contenteditable]:not([contenteditable=false])"); }
        }

        /// <summary>
        /// HtmlDocument.InvokeScript sends a call as eval ('name()'); or eval ('name("argument")'); with the
        /// argument unescaped, so a call of that form is made with the argument as it was given; any other
        /// script is evaluated as it is.
        /// </summary>
        public string InvokeScript(string script)
        {
            Match call = Regex.Match(script, "^eval \\('(\\w+)\\((\"(.*)\")?\\)'\\);$", RegexOptions.Singleline);
            JsValue result;
            if (!call.Success)
                result = engine.Evaluate(script);
            else if (call.Groups[2].Success)
                result = engine.Invoke(call.Groups[1].Value, call.Groups[3].Value);
            else
                result = engine.Invoke(call.Groups[1].Value);
            browser.ShowText();
            return result.IsNull() || result.IsUndefined() ? null : result.ToString();
        }

        public string Url { get; private set; }
        public string Title { get { return page.Title; } set { page.Title = value; } }

        public IAttribute CreateAttribute(string name) { return null; }
        public IElement CreateElement(string tagName) { return null; }
        public IElement GetElement(int x, int y) { return null; }
        public IElement GetElementById(string id) { return null; }
        public IElementCollection GetElementsByTagName(string id) { return null; }
        public void Write(string text) { }
        public IElement Active { get { return null; } }
        public string ActiveLinkColor { get; set; }
        public IElementCollection Anchors { get { return null; } }
        public IElementCollection Applets { get { return null; } }
        public string BackColor { get; set; }
        public string Background { get; set; }
        public IElement Body { get { return null; } }
        public string Charset { get; set; }
        public string Cookie { get; set; }
        public IDocumentType DocType { get { return null; } }
        public IElement DocumentElement { get { return null; } }
        public string Domain { get { return null; } }
        public string ForeColor { get; set; }
        public IElementCollection Forms { get { return null; } }
        public IElementCollection Images { get { return null; } }
        public IDOMImplementation Implementation { get { return null; } }
        public string LinkColor { get; set; }
        public IElementCollection Links { get { return null; } }
        public IStylesheetList Stylesheets { get { return null; } }
        public string VisitedLinkColor { get; set; }
        public IWindow Window { get { return null; } }
        public event EventHandler LoadStopped;

        public INode AppendChild(INode child) { return null; }
        public void AttachEventHandler(string eventName, Delegate handler) { }
        public void AttachEventHandler(string eventName, EventHandler handler) { }
        public void DetachEventHandler(string eventName, Delegate handler) { }
        public void DetachEventHandler(string eventName, EventHandler handler) { }
        public void FireEvent(string eventName) { }
        public INode InsertBefore(INode newChild, INode refChild) { return null; }
        public INode RemoveChild(INode child) { return null; }
        public INode ReplaceChild(INode newChild, INode oldChild) { return null; }
        public IntPtr AccessibleObject { get { return IntPtr.Zero; } }
        public IAttributeCollection Attributes { get { return null; } }
        public INodeList ChildNodes { get { return null; } }
        public INode FirstChild { get { return null; } }
        public INode LastChild { get { return null; } }
        public string LocalName { get { return null; } }
        public INode Next { get { return null; } }
        public IDocument Owner { get { return this; } }
        public INode Parent { get { return null; } }
        public INode Previous { get { return null; } }
        public NodeType Type { get { return NodeType.Document; } }
        public string Value { get; set; }
        public event NodeEventHandler Click, DoubleClick, KeyDown, KeyPress, KeyUp, MouseDown, MouseEnter, MouseLeave, MouseMove, MouseOver, MouseUp, OnBlur, OnFocus;
    }
}
