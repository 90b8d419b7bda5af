/*
 * Defines plain result shapes for server replies: a wrapped delete result with its guid, a login
 * access token, a clock datetime, an error with description and code, and an encryption key
 * string.
 */
using System;

namespace quaviVio.Online.Networking
{
    public class DeleteResultClass
    {
        public string guid { get; set; }
        public bool deleted { get; set; }
    }

    public class DeleteResponseClass
    {
        public DeleteResultClass result { get; set; }
    }

    public class LoginResultClass
    {
        public string access_token { get; set; }
    }
    public class WorldClockResultClass
    {
        public DateTime datetime { get; set; }
    }
    public class NetworkErrorClass
    {
        public string error { get; set; }
        public string description { get; set; }
        public int code { get; set; }
    }

    public class EncryptionKey
    {
        public string key { get; set; }
    }


}
