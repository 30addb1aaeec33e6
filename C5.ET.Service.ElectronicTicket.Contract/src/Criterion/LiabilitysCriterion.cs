/*
 * Holds the search filters for a liability lookup: waybill and sender details, a confirmation date
 * range, apply-type values, the liable station, an arbitrage user name, a reward flag and a
 * province code. Every public property reads and writes one private member directly with no
 * validation, so unset reference and nullable values stay null. The class is marked
 * [Serializable], so a field-based serializer copies its private fields, including the values held
 * by the two private auto-properties.
 */
using System;
using System.Collections.Generic;

namespace C5.ET.Service.ElectronicTicket.Contract.Criterion
{
    [Serializable]
    public class LiabilitysCriterion
    {
        private string m_waybillno;
        private string m_sendername;
        private string m_senderphone;
        /// <summary>
        /// The confirmation range is two independent nullable values; either end may be left null,
        /// and nothing checks that the start comes before the end.
        /// </summary>
        private DateTime? m_confirmStartDate;
        private DateTime? m_confirmEndDate;
        private string m_liabilityStationId;
        private string m_liabilityStationName;
        private string m_arbitrageUserName;
        private string m_isReward;
        private string m_provCode;

        public string WaybillNo
        {
            get
            {
                return this.m_waybillno;
            }
            set
            {
                this.m_waybillno = value;
            }
        }

        public string SenderName
        {
            get
            {
                return this.m_sendername;
            }
            set
            {
                this.m_sendername = value;
            }
        }

        public string SenderPhone
        {
            get
            {
                return this.m_senderphone;
            }
            set
            {
                this.m_senderphone = value;
            }
        }

        public DateTime? ConfirmStartDate
        {
            get
            {
                return this.m_confirmStartDate;
            }
            set
            {
                this.m_confirmStartDate = value;
            }
        }

        public DateTime? ConfirmEndDate
        {
            get
            {
                return this.m_confirmEndDate;
            }
            set
            {
                this.m_confirmEndDate = value;
            }
        }

        /// <summary>
        /// Private auto-property used as storage for ApplyType; as a non-nullable int it starts at
        /// 0, so a criterion that never sets ApplyType looks the same as one set to 0.
        /// </summary>
        private int m_applyType { get; set; }

        public int ApplyType
        {
            get
            {
                return this.m_applyType;
            }
            set
            {
                this.m_applyType = value;
            }
        }
        /// <summary>
        /// Storage for ApplyTypeList; the setter keeps the list reference it is given, so later
        /// changes the caller makes to that list show up here, and the value is null until set.
        /// </summary>
        private IList<string> m_applyTypeList { get; set; }

        public IList<string> ApplyTypeList
        {
            get
            {
                return this.m_applyTypeList;
            }
            set
            {
                this.m_applyTypeList = value;
            }
        }


        public string LiabilityStationId
        {
            get
            {
                return this.m_liabilityStationId;
            }
            set
            {
                this.m_liabilityStationId = value;
            }
        }

        public string LiabilityStationName
        {
            get
            {
                return this.m_liabilityStationName;
            }
            set
            {
                this.m_liabilityStationName = value;
            }
        }


        public string ArbitrageUserName
        {
            get
            {
                return this.m_arbitrageUserName;
            }
            set
            {
                this.m_arbitrageUserName = value;
            }
        }

        /// <summary>
        /// IsReward is a string rather than a bool, so it can be left null as well as hold whatever
        /// flag value the caller passes.
        /// </summary>
        public string IsReward
        {
            get
            {
                return this.m_isReward;
            }
            set
            {
                this.m_isReward = value;
            }
        }

        public string ProvCode
        {
            get
            {
                return this.m_provCode;
            }
            set
            {
                this.m_provCode = value;
            }
        }
    }
}
