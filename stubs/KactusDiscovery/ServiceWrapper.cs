// Replaces the maker's KactusDiscovery library, which is not to be had here: a real WCF channel
// over net.tcp (no security; the contract requires sessions) to net.tcp://{server}:{port}/{T without its leading I}.
using System.ServiceModel;

namespace KactusDiscovery
{
    public class ServiceWrapper<T>
    {
        public ServiceWrapper(string server, string port)
        {
            var address = new EndpointAddress("net.tcp://" + server + ":" + port + "/" + typeof(T).Name.Substring(1));
            Channel = new ChannelFactory<T>(new NetTcpBinding(SecurityMode.None), address).CreateChannel();
        }

        public T Channel { get; private set; }
    }
}
