// Stand-in for WebView2.DevTools.Dom: XPath, typing and form submission over the CoreWebView2 stand-in's current page.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using HtmlAgilityPack;
using Microsoft.Web.WebView2.Core;

namespace WebView2.DevTools.Dom
{
    public static class WebView2DevToolsContextExtensions
    {
        public static Task<WebView2DevToolsContext> CreateDevToolsContextAsync(this CoreWebView2 coreWebView2)
        {
            return Task.FromResult(new WebView2DevToolsContext(coreWebView2));
        }
    }

    public class WebView2DevToolsContext
    {
        private readonly CoreWebView2 coreWebView2;

        internal WebView2DevToolsContext(CoreWebView2 coreWebView2)
        {
            this.coreWebView2 = coreWebView2;
        }

        public Task<HtmlElement[]> XPathAsync(string expression)
        {
            HtmlNodeCollection nodes = coreWebView2.Document.DocumentNode.SelectNodes(expression);
            HtmlElement[] elements = nodes == null ? new HtmlElement[0] : nodes.Select(node => new HtmlElement(coreWebView2, node)).ToArray();
            return Task.FromResult(elements);
        }

        public Task DisposeAsync()
        {
            return Task.CompletedTask;
        }
    }

    public class HtmlElement
    {
        private static readonly ConditionalWeakTable<HtmlNode, StringBuilder> Typed = new ConditionalWeakTable<HtmlNode, StringBuilder>();
        private readonly CoreWebView2 coreWebView2;
        private readonly HtmlNode node;

        internal HtmlElement(CoreWebView2 coreWebView2, HtmlNode node)
        {
            this.coreWebView2 = coreWebView2;
            this.node = node;
        }

        /// <summary>
        /// Only input elements keep typed text, and it is only stored for a later form post,
        /// whereas the library sends key presses to the element.
        /// </summary>
        public Task TypeAsync(string text)
        {
            if (node.Name == "input")
            {
                Typed.GetValue(node, key => new StringBuilder()).Append(text);
            }
            return Task.CompletedTask;
        }

        // A button inside a form posts that form, with what was typed into its inputs.
        public async Task ClickAsync()
        {
            HtmlNode form = node.Ancestors("form").FirstOrDefault();
            // Any other click does nothing here, whereas the library dispatches a real click to
            // the element.
            if (node.Name != "button" || form == null)
            {
                return;
            }
            var fields = form.Descendants("input").Where(input => input.GetAttributeValue("name", "") != "").Select(input => new KeyValuePair<string, string>(
                input.GetAttributeValue("name", ""), Typed.TryGetValue(input, out StringBuilder typed) ? typed.ToString() : input.GetAttributeValue("value", "")));
            var action = new Uri(new Uri(coreWebView2.Source), form.GetAttributeValue("action", ""));
            await coreWebView2.NavigateAsync(new HttpRequestMessage(HttpMethod.Post, action) { Content = new FormUrlEncodedContent(fields) });
        }
    }
}
