using System;

namespace SyveZa.ConfigurationServer.Win.Services
{
    public class SocketService
    {
        public static SocketService server;

        public void Start()
        {
        }

        public void Send(int connectId, byte[] data, int offset, int length)
        {
        }
    }
}
