using System.Linq;
using System.Runtime.Serialization;

namespace Common
{
    /// <summary>
    /// Represents the result of parsed Address
    /// </summary>
    [DataContract]
    public class AddressParseResult
    {
        /// <summary>
        /// Title/Prefix of contact - e.g. Dr, Herr,Frau
        /// </summary>
        [DataMember]
        public string ContactFieldType_Prefix;
        /// <summary>
        /// First name - e.g. Max, Marcus
        /// </summary>
        [DataMember]
        public string ContactFieldType_FirstName;
        /// <summary>
        /// Middle name - in Anglo Saxon countries e.g. K,A
        /// </summary>
        [DataMember]
        public string ContactFieldType_MiddleName;
        /// <summary>
        /// Last/short name
        /// </summary>
        [DataMember]
        public string ContactFieldType_LastName;
        /// <summary>
        /// Name suffix e.g. Jr, Sn
        /// </summary>
        [DataMember]
        public string ContactFieldType_Suffix;
        /// <summary>
        /// Company name
        /// </summary>
        [DataMember]
        public string ContactFieldType_Company;
        /// <summary>
        /// Second company's name
        /// </summary>
        [DataMember]
        public string ContactFieldType_Company2;
        /// <summary>
        /// Job position
        /// </summary>
        [DataMember]
        public string ContactFieldType_Position;
        /// <summary>
        /// first Street name in the adress
        /// </summary>
        [DataMember]
        public string ContactFieldType_StreetAddress1;
        /// <summary>
        /// second Street name in the adress
        /// </summary>
        [DataMember]
        public string ContactFieldType_StreetAddress2;
        /// <summary>
        /// Postbox address
        /// </summary>
        [DataMember]
        public string ContactFieldType_PostboxAddress;
        /// <summary>
        /// Postbox address postal code
        /// </summary>
        [DataMember]
        public string ContactFieldType_PostboxPostCode;
        /// <summary>
        /// Postal code
        /// </summary>
        [DataMember]
        public string ContactFieldType_PostCode;
        /// <summary>
        /// The place name
        /// </summary>
        [DataMember]
        public string ContactFieldType_PlaceName;
        /// <summary>
        ///  The area/district/province name
        /// </summary>
        [DataMember]
        public string ContactFieldType_Province;
        /// <summary>
        /// The name of the country
        /// </summary>
        [DataMember]
        public string ContactFieldType_Country;
        /// <summary>
        /// Telephone number 1
        /// </summary>
        [DataMember]
        public string ContactFieldType_Phone1;
        /// <summary>
        /// Telephone number 2
        /// </summary>
        [DataMember]
        public string ContactFieldType_Phone2;
        /// <summary>
        /// Mobile phone number
        /// </summary>
        [DataMember]
        public string ContactFieldType_Mobile;
        /// <summary>
        /// Fax number
        /// </summary>
        [DataMember]
        public string ContactFieldType_Fax;
        /// <summary>
        /// Email address
        /// </summary>
        [DataMember]
        public string ContactFieldType_Email;
        /// <summary>
        /// Url address
        /// </summary>
        [DataMember]
        public string ContactFieldType_Url;
        /// <summary>
        /// Gender e.g. the salutation used in German is Herr/Frau
        /// </summary>
        [DataMember]
        public string ContactFieldType_Gender;
        /// <summary>
        /// ISO alpha-2 (2 letters) international country code - e.g. DE is Germany, US is the United States of America etc.
        /// </summary>
        [DataMember]
        public string ContactFieldType_CountryIsoCode;
        /// <summary>
        /// Unrecognized text in the address
        /// </summary>
        [DataMember]
        public string MetaDataType_UnrecognizedInfo;

    }
}
