/*
 * Holds one driver's record as settable properties covering identity, contact details, licence and
 * freight-licence dates, organisation and creator codes. Beyond the base constructor call and a
 * read-only Type with a fixed value, it has no logic, so callers fill and read the properties
 * directly.
 */
using System;

namespace C5.Mdm.Service.Contract.BasicData.DownLoadInfo
{
    public class MdmDriverInfo : BaseInfo
    {

        public string Name { get; set; }

        public string PersonalRecords { get; set; }

        public string Note { get; set; }

        public string IdentityCardNo { get; set; }

        /// <summary>
        /// Nullable, so an unknown examination date stays null rather than taking the default
        /// DateTime.
        /// </summary>
        public DateTime? LastPhysicalExaminationDate { get; set; }

        public string DriverStatus { get; set; }

        public string VehicleOwner { get; set; }

        public string FreightLicenseNo { get; set; }

        public string CellPhoneNo { get; set; }

        public string DriverNo { get; set; }

        public string OrgCode { get; set; }

        public string OrgName { get; set; }

        public string MotorAllowedVehicleType { get; set; }

        /// <summary>
        /// The start and end dates are stored independently, and nothing here checks that the start
        /// comes before the end.
        /// </summary>
        public DateTime? FreightLicenseStartDate { get; set; }

        public DateTime? FreightLicenseEndDate { get; set; }

        public string ResidentialAddress { get; set; }

        public string DrivingLicense { get; set; }

        public DateTime? DrivingLicenseStartDate { get; set; }

        public DateTime? DrivingLicenseEndDate { get; set; }

        public string EmergencyContactName { get; set; }

        public string EmergencyContactPhoneNumber { get; set; }

        public string Status { get; set; }

        public string CreatorName { get; set; }

        public string CreatorCode { get; set; }

        public string CreatorOrgName { get; set; }

        public string CreatorOrgCode { get; set; }

        public string Id { get; set; }

        /// <summary>
        /// Read-only with no setter, it always returns an empty string whatever the other
        /// properties hold.
        /// </summary>
        public string Type
        {
            get
            {

                return "";
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public MdmDriverInfo()
            : base()
        {

        }
    }
}
