/*
 * Holds one recipient's contact and address details plus a Guid identifier, each as a get/set over
 * a private field with no checks or conversion. All ten of its string properties share names and
 * type with the recipient fields of HistoryDetailsInfo (ToName through ToCity2, plus Destination),
 * so values line up between the two classes by name, though nothing here copies them.
 */
using System;

namespace C5.Exp.Client.BillInput
{
    public class ReceiverInfo
    {
        /// <summary>
        /// Nothing here generates an Id: a new instance keeps the default Guid until a caller
        /// assigns one, so instances created without an assignment all share the same Id.
        /// </summary>
        public Guid Id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }

        public string ToName
        {
            get
            {
                return this._toName;
            }
            set
            {
                this._toName = value;
            }
        }

        /// <summary>
        /// Destination is stored on its own and is not composed from the province, city and town
        /// fields below; changing one of those never updates it.
        /// </summary>
        public string Destination
        {
            get
            {
                return this._destination;
            }
            set
            {
                this._destination = value;
            }
        }

        public string ToCompany
        {
            get
            {
                return this._toCompany;
            }
            set
            {
                this._toCompany = value;
            }
        }

        public string ToProvince
        {
            get
            {
                return this._toProvince;
            }
            set
            {
                this._toProvince = value;
            }
        }

        public string ToCity
        {
            get
            {
                return this._toCity;
            }
            set
            {
                this._toCity = value;
            }
        }

        public string ToTown
        {
            get
            {
                return this._toTown;
            }
            set
            {
                this._toTown = value;
            }
        }

        public string ToAddress
        {
            get
            {
                return this._toAddress;
            }
            set
            {
                this._toAddress = value;
            }
        }

        public string ToPhone
        {
            get
            {
                return this._toPhone;
            }
            set
            {
                this._toPhone = value;
            }
        }

        public string ToPostalCode
        {
            get
            {
                return this._toPostalCode;
            }
            set
            {
                this._toPostalCode = value;
            }
        }

        /// <summary>
        /// Kept separate from ToCity and ToTown; no accessor derives one from another, so all three
        /// must be set individually.
        /// </summary>
        public string ToCity2
        {
            get
            {
                return this._toCity2;
            }
            set
            {
                this._toCity2 = value;
            }
        }

        /// <summary>
        /// Plain backing fields; the this. prefix used in the accessors is only qualification and
        /// does not change which field is read or written.
        /// </summary>
        private Guid _id;
        private string _toName;
        private string _destination;
        private string _toCompany;
        private string _toProvince;
        private string _toCity;
        private string _toTown;
        private string _toAddress;
        private string _toPhone;
        private string _toPostalCode;
        private string _toCity2;
    }
}
