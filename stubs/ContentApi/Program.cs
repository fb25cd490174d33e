// Stand-in for the vendor's content server, which cannot be had here. It answers
// GET /{language}/api/v1/contents/{id}?... on 127.0.0.1 at the port given on the command line,
// also when the request line carries the absolute URL (a request through a proxy), with the
// entry of contents.json whose key is that id; an unknown id or another path gets 404.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;

if (args.Length != 1 || !int.TryParse(args[0], out var port))
{
    Console.Error.WriteLine("usage: ContentApi PORT");
    return 2;
}

var contents = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "contents.json")));
var listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine($"Content server stand-in listening on 127.0.0.1:{port}");

while (true)
{
    using var client = listener.AcceptTcpClient();
    using var stream = client.GetStream();
    var reader = new StreamReader(stream, Encoding.ASCII);
    var requestLine = reader.ReadLine() ?? "";
    while (!string.IsNullOrEmpty(reader.ReadLine()))
    {
        // The headers are not needed.
    }

    // "GET http://host/path?query HTTP/1.1" or "GET /path?query HTTP/1.1"
    var target = requestLine.Split(' ').Length == 3 ? requestLine.Split(' ')[1] : "";
    var path = Regex.Replace(target, "^[a-z]+://[^/]*", "").Split('?')[0];
    var match = Regex.Match(path, "^/[a-z]{2}/api/v1/contents/([^/]+)$");
    var content = match.Success ? contents[Uri.UnescapeDataString(match.Groups[1].Value)] : null;

    var body = Encoding.UTF8.GetBytes(content?.ToJsonString() ?? "{\"error\":\"not found\"}");
    var status = content != null ? "200 OK" : "404 Not Found";
    var head = $"HTTP/1.1 {status}\r\nContent-Type: application/json\r\nContent-Length: {body.Length}\r\nConnection: close\r\n\r\n";
    Console.WriteLine($"{requestLine} -> {status}");
    stream.Write(Encoding.ASCII.GetBytes(head));
    stream.Write(body);
}
