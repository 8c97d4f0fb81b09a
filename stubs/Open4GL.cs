// Stand-in for Progress OpenEdge's .NET Open Client, which can't be had here: just the
// namespaces and the Connection members that the service uses.
namespace Progress.Open4GL.DynamicAPI {
}

namespace Progress.Open4GL.Proxy {
    /// <summary>
    /// Connection settings for an AppServer; the stand-in AppServer runs in this process.
    /// </summary>
    public class Connection {
        public int NsClientMaxPort { get; set; }
        public int NsClientMinPort { get; set; }

        public Connection(string url, string userId, string password, string appServerInfo) {
        }
    }
}
