using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Media.Imaging;
using System.Xml.Linq;
using BusinessObjects;

namespace DataService
{
    ///<summary>
    /// Reads and writes the Customers kept in Customers.xml in the program's folder
    ///</summary>
    public static class CustomerDataService
    {
        private static readonly string _folder = AppDomain.CurrentDomain.BaseDirectory;
        private static readonly string _dataFile = Path.Combine(_folder, "Customers.xml");

        ///<summary>
        /// Returns every Customer entry of the data file; a child element left out gives null
        ///</summary>
        public static IEnumerable<Customer> GetCustomers()
        {
            List<Customer> customers = new List<Customer>();
            foreach (XElement entry in XDocument.Load(_dataFile).Root.Elements("Customer"))
            {
                Customer customer = new Customer();
                customer.ID = (string) entry.Element("ID");
                customer.FirstName = (string) entry.Element("FirstName");
                customer.LastName = (string) entry.Element("LastName");
                customer.CompanyName = (string) entry.Element("CompanyName");
                customer.EmailAddress = (string) entry.Element("EmailAddress");
                string image = (string) entry.Element("Image");
                // Only entries that name an image reach a WPF type
                if (image != null)
                    LoadImage(customer, image);
                customers.Add(customer);
            }
            return customers;
        }

        ///<summary>
        /// Makes the Customer's image from a file path relative to the data file's folder
        ///</summary>
        private static void LoadImage(Customer customer, string path)
        {
            customer.Image = new BitmapImage(new Uri(Path.Combine(_folder, path)));
        }

        ///<summary>
        /// Writes the names, company and e-mail of each given Customer into the entry with the same ID
        ///</summary>
        public static void SaveCustomers(Customer[] customers)
        {
            XDocument document = XDocument.Load(_dataFile);
            foreach (Customer customer in customers)
            {
                foreach (XElement entry in document.Root.Elements("Customer"))
                {
                    if ((string) entry.Element("ID") == customer.ID)
                    {
                        entry.SetElementValue("FirstName", customer.FirstName);
                        entry.SetElementValue("LastName", customer.LastName);
                        entry.SetElementValue("CompanyName", customer.CompanyName);
                        entry.SetElementValue("EmailAddress", customer.EmailAddress);
                    }
                }
            }
            document.Save(_dataFile);
        }
    }
}
