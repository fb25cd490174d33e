using System.Net;
using System.Runtime.Serialization.Json;

namespace ToolSet.ColorPicker.TorroLor.Common.Helpers {
    public static class WebClientHelper {
        public static T DownloadJsonModel<T>(string url) where T : class {
            // Reads the response stream straight into T with DataContractJsonSerializer; the
            // client and the stream close when the usings end.
            using (var webClient = new WebClient())
            using (var stream = webClient.OpenRead(url)) {
                var dataContractJsonSerializer = new DataContractJsonSerializer(typeof(T));
                return (T) dataContractJsonSerializer.ReadObject(stream);
            }
        }
    }
}
