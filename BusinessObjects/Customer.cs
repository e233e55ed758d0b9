/*
 * Holds a customer's email, company, first and last name, ID and a bitmap image through plain
 * get/set properties with no checks. A private helper trims a string and capitalizes it.
 */
using System;
using System.Windows.Media.Imaging;

namespace BusinessObjects
{
    public class Customer
    {
        private string _emailAddress;
        private string _companyName;
        private string _firstName;
        private string _lastName;
        private BitmapImage _image;
        private string _id;
        public string EmailAddress
        {
            get { return _emailAddress; }
            set { _emailAddress = value; }
        }
        public string CompanyName
        {
            get { return _companyName; }
            set { _companyName = value; }
        }
        public string FirstName
        {
            get { return _firstName; }
            set { _firstName = value; }
        }
        public string LastName
        {
            get { return _lastName; }
            set { _lastName = value; }
        }
        public BitmapImage Image
        {
            get { return _image; }
            set { _image = value; }
        }
        public string ID
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Trims the input, then upper-cases the first character and lower-cases the rest, so "
        /// mARY " becomes "Mary". Null input throws at Trim.
        /// </summary>
        private String CapitalizeString(String dataIn)
        {
            dataIn = dataIn.Trim();
            string rs = null;
            // Input that is empty or only whitespace returns null, not an empty string.
            if (dataIn.Length > 0)
            {
                // A one-character input such as "a" gives "A" plus an empty remainder.
                rs = dataIn.Substring(0, 1).ToUpper() + dataIn.Substring(1, dataIn.Length - 1).ToLower();
            }
            return rs;
        }
    }
}
