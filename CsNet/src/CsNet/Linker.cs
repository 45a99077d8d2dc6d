using System;

namespace CsNet
{
    /// <summary>
    /// The client's link to the game server; it records when the last keepalive came back.
    /// </summary>
    public class Linker
    {
        public int lastKeepAliveCode;
        public DateTime lastKeepAliveTime;

        public void OnKeepAlive(int code)
        {
            lastKeepAliveCode = code;
            lastKeepAliveTime = DateTime.Now;
        }
    }
} // namespace CsNet
