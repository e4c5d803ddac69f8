/*
 * Exception carrying a message, with an optional inner exception kept as its cause.
 */
using System;

namespace MineLin.Mail.SSL {
    public class SSLConnectionException : Exception {
        public SSLConnectionException(string param) : base(param) { }

        public SSLConnectionException(string param, Exception inner) : base(param, inner) { }
    }
}
