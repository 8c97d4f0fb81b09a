/*
 * Holds one title record as a flat set of public, settable properties that a caller fills in and
 * reads back. The constructor gives every property a defined starting value, so a fresh instance
 * never holds a null string.
 */
using System;
using System.Web.Services;

namespace SolbeVel
{
    public class TitleInput
    {
        public string identificationNumber { get; set; }
        public string identificationType { get; set; }
        public int titleNumber { get; set; }
        public string isbNumber { get; set; }
        public int sbNumber { get; set; }
        public string mainTitle { get; set; }
        public string shortTitle { get; set; }
        public bool isPrintProduct { get; set; }
        public decimal price { get; set; }
        public decimal tax { get; set; }
        public DateTime validFrom { get; set; }
        public int editionNumber { get; set; }
        public int editionYear { get; set; }
        public decimal weight { get; set; }
        public int stock { get; set; }
        public bool isPurchaseable { get; set; }
        public string otherData { get; set; }
        public int registrationNumber { get; set; }
        public string additionalData01 { get; set; }
        public string additionalData02 { get; set; }
        public string additionalData03 { get; set; }
        public int discountCluster { get; set; }

        public TitleInput()
        {
            // Strings start empty rather than null, so a caller can read or concatenate them
            // without a null check unless someone later assigns null.
            identificationNumber = "";
            identificationType = "";
            titleNumber = 0;
            isbNumber = "";
            sbNumber = 0;
            mainTitle = "";
            shortTitle = "";
            isPrintProduct = false;
            // Price and tax start at -1 rather than 0, so an explicitly assigned zero price or tax
            // can be told apart from one never set.
            price = -1;
            tax = -1;
            // A DateTime cannot be null, so validFrom starts at DateTime.MinValue, the earliest
            // representable date.
            validFrom = DateTime.MinValue;
            editionNumber = 0;
            editionYear = 0;
            weight = 0;
            stock = 0;
            isPurchaseable = false;
            otherData = "";
            registrationNumber = 0;
            additionalData01 = "";
            additionalData02 = "";
            additionalData03 = "";
            discountCluster = 0;
        }
    }
}
