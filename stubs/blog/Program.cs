// Stand-in for Jane Doe's blog at www.blog.example, which can't be reached from here. It searches
// stubs/blog/posts.txt (one post a line; run from the project's root) and listens on port 8080 for
// any host, so that requests sent through http_proxy=http://localhost:8080 reach it.
using System.Net;
using System.Text;

var posts = File.ReadAllLines("stubs/blog/posts.txt");
var listener = new HttpListener();
listener.Prefixes.Add("http://*:8080/");
listener.Start();
while (true)
{
    var context = listener.GetContext();
    var html = "<html><head><title> Jane Doe </title></head><body><form action=\"/search\">"
        + "<input name=\"searchValue\"></form></body></html>";
    if (context.Request.Url!.AbsolutePath == "/search")
    {
        var term = context.Request.QueryString["searchValue"]!;
        var blocks = posts.Where(post => post.Contains(term, StringComparison.OrdinalIgnoreCase))
            .Select(post => $"<div><div>{WebUtility.HtmlEncode(post)}</div><div>Read more</div></div>");
        html = $"<html><head><title> Jane Doe - Search Results - {WebUtility.HtmlEncode(term)} </title></head>"
            + $"<body><div id=\"content\">{string.Concat(blocks)}</div></body></html>";
    }
    var bytes = Encoding.UTF8.GetBytes(html);
    context.Response.ContentType = "text/html; charset=utf-8";
    context.Response.OutputStream.Write(bytes);
    context.Response.Close();
}
