/*
 * Mutable holder of a counterparty's registration and contact data, all kept as strings. The
 * constructor fills every field, and each IContrAgent property reads or replaces one field.
 */
namespace DEMO.EDO.Common
{
    public class ContrAgent: IContrAgent
    {
        string _name;
        string _inn;
        string _kpp;
        string _id;
        string _email;
        string _ogrn;
        string _country;
        string _region;
        string _statusAgent;
        
        /// <summary>
        /// Arguments map one-to-one onto the fields in the listed order; nulls and empty strings
        /// are stored as given, because nothing here validates them.
        /// </summary>
        public ContrAgent(string name,string inn,string kpp,string id,string email,string ogrn,string country,string region,string AgentStatus)
        {
            _name = name;
            _inn = inn;
            _kpp = kpp;
            _id = id;
            _email = email;
            _ogrn = ogrn;
            _country = country;
            _region = region;
            _statusAgent = AgentStatus;
        }

        #region IContrAgent Members
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
		public string INN
		{
            get { return _inn; }
            set { _inn = value; }
		}

        public string KPP
        {
            get { return _kpp; }
            set { _kpp = value; }
        }

        public string ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Email
        {
            get { return _email; }
            set { _email = value; }
        }
        public string OGRN
        {
            get { return _ogrn; }
            set { _ogrn = value; }
        }
        public string Country
        {
            get { return _country; }
            set { _country = value; }
        }
        public string Region
        {
            get { return _region; }
            set { _region = value; }
        }

        /// <summary>
        /// Backed by _statusAgent; ContrAgentStatus defines two display strings that fit this
        /// field.
        /// </summary>
        public string AgentStatus
        {
            get { return _statusAgent; }
            set { _statusAgent = value; }
        }

        #endregion
    }
}
