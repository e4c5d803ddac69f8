/*
 * Stores the settings of one mail account: type and authentication codes, display name, address,
 * user name, password, sender name, and POP and SMTP host names with their ports. Every member is
 * a plain get/set pair with no checks, so empty strings and any port number are accepted. ToString
 * returns the account name so lists of accounts show it.
 */
namespace de.obtenix.tools
{
    public class cKonto
    {
        private int _iTyp = 0;
        private string _sName = "";
        private string _sAdresse = "";
        private string _sBenutzer = "";
        /// <summary>
        /// The password is kept and returned exactly as given; nothing in this class transforms it.
        /// </summary>
        private string _sKennwort = "";
        private string _sSendeName = "";
        private string _sPop = "";
        /// <summary>
        /// Defaults to 110, the standard POP3 port, until a caller sets another.
        /// </summary>
        private int _iPopPort = 110;
        private string _sSmtp = "";
        /// <summary>
        /// Defaults to 25, the standard SMTP port.
        /// </summary>
        private int _iSmtpPort = 25;
        /// <summary>
        /// Starts at 0; as with _iTyp, this class does not decide what its values mean.
        /// </summary>
        private int _iAuth = 0;

        public cKonto()
        {
        }

        public int iTyp
        {
            get
            {
                return _iTyp;
            }
            set
            {
                _iTyp = value;
            }

        }

        public string sName
        {
            get
            {
                return _sName;
            }
            set
            {
                _sName = value;
            }

        }

        public string sAdresse
        {
            get
            {
                return _sAdresse;
            }
            set
            {
                _sAdresse = value;
            }

        }

        public string sBenutzer
        {
            get
            {
                return _sBenutzer;
            }
            set
            {
                _sBenutzer = value;
            }

        }

        public string sKennwort
        {
            get
            {
                return _sKennwort;
            }
            set
            {
                _sKennwort = value;
            }

        }

        public string sSendeName
        {
            get
            {
                return _sSendeName;
            }
            set
            {
                _sSendeName = value;
            }

        }

        public string sPop
        {
            get
            {
                return _sPop;
            }
            set
            {
                _sPop = value;
            }

        }

        public int iPopPort
        {
            get
            {
                return _iPopPort;
            }
            set
            {
                _iPopPort = value;
            }

        }

        public string sSmtp
        {
            get
            {
                return _sSmtp;
            }
            set
            {
                _sSmtp = value;
            }

        }

        public int iSmtpPort
        {
            get
            {
                return _iSmtpPort;
            }
            set
            {
                _iSmtpPort = value;
            }

        }

        public int iAuth
        {
            get
            {
                return _iAuth;
            }
            set
            {
                _iAuth = value;
            }

        }

        public override string  ToString()
        {
            // An empty sName gives an empty display text.
            return sName;
        }

    }

}
