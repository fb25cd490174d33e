using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using ToolSet.ColorPicker.TorroLor.Common.Enums;
using TorroLor.Common;
using TorroLor.Common.Models;
using Xunit;

namespace ColorPicker.Tests
{
    /// <summary>
    /// The About dialog's version check: the request to the content server, the checks on its
    /// answer and the comparison with this build's version (1.1.0.0).
    /// </summary>
    public class ContentInfoTests : AppTest
    {
        [Fact]
        public void GetContentInfo_AsksTheContentServerThroughTheProxy_AndReadsItsAnswer()
        {
            // Port 0 lets the system choose a free port. The listener is stopped at once so
            // HttpListener can take that port.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            var port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();

            var server = new HttpListener();
            // "*" accepts any host, because the request reaches this listener as a proxy request
            // for another host.
            server.Prefixes.Add($"http://*:{port}/");
            server.Start();
            string requested = null;
            // GetContext blocks until the one request arrives, so it runs on its own thread while
            // the manager waits for the answer.
            var answer = new Thread(() =>
            {
                var context = server.GetContext();
                requested = context.Request.RawUrl;
                var body = Encoding.UTF8.GetBytes("{\"page_link\":\"apps/picker\",\"file\":{\"link\":\"f.zip\",\"md5\":\"0123456789abcdef0123456789abcdef\",\"size\":10,\"version\":{\"major\":1,\"minor\":2,\"build\":3,\"revision\":4}}}");
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            });
            answer.Start();

            var proxy = WebRequest.DefaultWebProxy;
            // The default proxy is process-wide, so it is pointed at the listener only here and
            // restored in finally.
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", port);
            try
            {
                var manager = NewManager();
                manager.WebContentID = "picker-id";
                var content = manager.GetContentInfo();
                // Join makes sure `requested` is set before it is checked.
                answer.Join();

                // Through a proxy, RawUrl holds the whole absolute URL, including the host and the
                // query.
                Assert.Equal($"http://vendor.example/{manager.Strings.LanguageCode}/api/v1/contents/picker-id?latest&platform=windows&cpu=any&local_version=1.1.0.0", requested);
                Assert.Equal("apps/picker", content.PageLink);
                Assert.Equal(new Version(1, 2, 3, 4), content.File.Version.ToVersion());
            }
            finally
            {
                WebRequest.DefaultWebProxy = proxy;
                server.Close();
            }
        }

        [Fact]
        public void Validate_RejectsIncompleteAnswers()
        {
            // Each default gives a valid answer. Each parameter breaks one part of it.
            ApiContent Content(string md5 = "0123456789abcdef0123456789abcdef", int minor = 0) => new ApiContent
            {
                PageLink = "apps/picker",
                File = new ApiContentFile { Link = "f.zip", MD5 = md5, Size = 10, Version = new ApiContentVersion { Major = 1, Minor = minor } }
            };

            Content().Validate();
            Assert.Equal("Content definition from server is invalid.", Assert.Throws<ContentApiFormatException>(() => new ApiContent { File = Content().File }.Validate()).Message);
            Assert.Equal("File not found on server.", Assert.Throws<ContentApiFormatException>(() => new ApiContent { PageLink = "p" }.Validate()).Message);
            Assert.Equal("File definition from server is invalid.", Assert.Throws<ContentApiFormatException>(() => Content(md5: "abc").Validate()).Message);
            // A negative minor number is rejected.
            Assert.Equal("File version definition from server is invalid.", Assert.Throws<ContentApiFormatException>(() => Content(minor: -1).Validate()).Message);
        }

        [Theory]
        [InlineData("2.0.0.0", VersionStatus.Outdated)]
        [InlineData("0.9.0.0", VersionStatus.Newer)]
        [InlineData("1.2.0.0", VersionStatus.Outdated)]
        [InlineData("1.0.5.0", VersionStatus.Newer)]
        [InlineData("1.1.0.7", VersionStatus.UpToDate)]
        [InlineData("1.1.3.0", VersionStatus.Outdated)]
        public void CompareVersionWithLocal_ComparesMajorMinorThenBuild(string online, VersionStatus expected)
        {
            Assert.Equal(expected, GenericManager.CompareVersionWithLocal(Version.Parse(online)));
        }
    }
}
