/*
 * Each test first overwrites the Customers.xml that the data service reads from the program's
 * folder with two customers, the second lacking company and e-mail. It then drives
 * CustomerViewModel through ShowResultsCmd and SaveCustomers and checks the properties, the
 * PropertyChanged order and the file. xUnit builds a new instance per test, so every test starts
 * from this same file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BusinessObjects;
using ViewModels;
using Xunit;

namespace Tests
{
    ///<summary>
    /// Drives CustomerViewModel and the data service behind it; each test writes its own Customers.xml
    ///</summary>
    public class CustomerViewModelTests
    {
        private readonly string _dataFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Customers.xml");

        public CustomerViewModelTests()
        {
            // No entry has an Image element, so loading never builds a BitmapImage and the tests
            // need no image files.
            File.WriteAllText(_dataFile, "<Customers>"
                + "<Customer><ID>1</ID><FirstName>Anna</FirstName><LastName>Berg</LastName>"
                + "<CompanyName>Berg Bakery</CompanyName><EmailAddress>anna@berg.example</EmailAddress></Customer>"
                + "<Customer><ID>2</ID><FirstName>Tom</FirstName><LastName>Reed</LastName></Customer>"
                + "</Customers>");
        }

        private static Customer[] Load(CustomerViewModel viewModel)
        {
            // Running the command fills Customers. The array holds the same Customer references,
            // so edits to them reach the view model.
            viewModel.ShowResultsCmd.Execute(null);
            return viewModel.Customers.ToArray();
        }

        [Fact]
        public void ShowResultsCmdLoadsAndCountsTheCustomers()
        {
            CustomerViewModel viewModel = new CustomerViewModel();
            List<string> changed = new List<string>();
            viewModel.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);
            Assert.Equal("0", viewModel.CustomerCount);

            Customer[] customers = Load(viewModel);

            // The list is announced before its count.
            Assert.Equal(new[] { "Customers", "CustomerCount" }, changed);
            Assert.Equal("2", viewModel.CustomerCount);
            Assert.Equal(new[] { "1", "Anna", "Berg", "Berg Bakery", "anna@berg.example" },
                new[] { customers[0].ID, customers[0].FirstName, customers[0].LastName, customers[0].CompanyName, customers[0].EmailAddress });
            Assert.Equal("Reed", customers[1].LastName);
            // Customer 2 has no CompanyName element, so the data service's string cast gives null.
            Assert.Null(customers[1].CompanyName);
            Assert.Null(customers[1].EmailAddress);
        }

        [Fact]
        public void SettingCurrentCustomerAnnouncesIt()
        {
            CustomerViewModel viewModel = new CustomerViewModel();
            Customer[] customers = Load(viewModel);
            List<string> changed = new List<string>();
            viewModel.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);

            viewModel.CurrentCustomer = customers[1];

            Assert.Equal(new[] { "CurrentCustomer" }, changed);
            Assert.Same(customers[1], viewModel.CurrentCustomer);
        }

        [Fact]
        public void SaveCustomersWritesTheEditsToTheFile()
        {
            CustomerViewModel viewModel = new CustomerViewModel();
            // Tom's entry has no EmailAddress element, so saving must add one for the reload to
            // find it.
            Load(viewModel)[1].EmailAddress = "tom@reed.example";

            viewModel.SaveCustomers();

            // A fresh view model rereads the file, so this checks what was written and not what is
            // held in memory.
            Customer[] customers = Load(new CustomerViewModel());
            Assert.Equal("tom@reed.example", customers[1].EmailAddress);
            Assert.Equal("Reed", customers[1].LastName);
            Assert.Equal("Berg Bakery", customers[0].CompanyName);
        }

        [Fact]
        public void SaveCustomersWithNoListLoadedLeavesTheFile()
        {
            string before = File.ReadAllText(_dataFile);

            new CustomerViewModel().SaveCustomers();

            // Saving through XDocument would reformat this hand-written text, so exact equality
            // shows nothing was written.
            Assert.Equal(before, File.ReadAllText(_dataFile));
        }
    }
}
