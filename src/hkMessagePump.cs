using System;

namespace LanroRen
{
    /// <summary>
    /// Hands every message to every listener.
    /// </summary>
    public static class hkMessagePump
    {
        /// <summary>
        /// Raised for each message: sender, message, data, member, index.
        /// </summary>
        public static event Action<object, string, object, string, int> MessageSent;

        public static void Send(object sender, string message, object data, string member, int index)
        {
            Action<object, string, object, string, int> listeners = MessageSent;
            if (listeners != null)
            {
                listeners(sender, message, data, member, index);
            }
        }
    }
}
