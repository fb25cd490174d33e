using System.Net;
using System.Runtime.Serialization.Json;

namespace ToolSet.ColorPicker.TorroLor.Common.Helpers {
    public static class WebClientHelper {
        public static T DownloadJsonModel<T>(string url) where T : class {
            var webClient = new WebClient();
            // Reads the response stream straight into T with DataContractJsonSerializer; the
            // stream closes when the using ends.
            using (var stream = webClient.OpenRead(url)) {
                var dataContractJsonSerializer = new DataContractJsonSerializer(typeof(T));
                return (T) dataContractJsonSerializer.ReadObject(stream);
            }
        }
    }
}
