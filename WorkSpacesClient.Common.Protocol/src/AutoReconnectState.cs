/*
 * Tracks whether auto-reconnect is on, the current reconnect token and the moment that token
 * expires. Assigning ReconnectToken stamps an expiry of now plus ReconnectTokenTimeout seconds,
 * kept as milliseconds since the Unix epoch, so the timeout must be set before the token to take
 * effect. IsTokenValid compares that expiry with the current UTC time and returns false whenever
 * reconnect is disabled.
 */
using System;

namespace WorkSpacesClient.Common.Protocol
{
    public class AutoReconnectState
    {
        private bool _reconnectEnabled;
        private string _reconnectToken = "";
        private int _reconnnectTokenTimeout = 10;
        /// <summary>
        /// -1 lies before any current time, so IsTokenValid returns false until a token has been
        /// assigned.
        /// </summary>
        private long _tokenExpiryInEpochs = -1;

        public AutoReconnectState()
        {
        }

        public AutoReconnectState(Boolean reconnectEnabled, int reconnectTokenTimeout)
        {
            ReconnectEnabled = reconnectEnabled;
            ReconnectTokenTimeout = reconnectTokenTimeout;
        }

        public bool ReconnectEnabled
        {
            set {
                _reconnectEnabled = value; 
            }
            get {
                return _reconnectEnabled;
            }
        }

        public string ReconnectToken
        {
            set {
                _reconnectToken = value;
                DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                // With the default timeout of 10 the expiry lands 10000 ms after this assignment;
                // changing the timeout later does not move it.
                _tokenExpiryInEpochs = (long)(DateTime.UtcNow - epoch).TotalMilliseconds + (_reconnnectTokenTimeout * 1000);
            }
            get {
                return _reconnectToken;
            }
        }

        public int ReconnectTokenTimeout
        {
            set {
                _reconnnectTokenTimeout = value;
            }
            get {
                return _reconnnectTokenTimeout;
            }
        }

        public bool IsTokenValid()
        {
            DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            if (_reconnectEnabled)
                return _tokenExpiryInEpochs > ((long)(DateTime.UtcNow - epoch).TotalMilliseconds);
            else
                return false;
        }
    }
}
