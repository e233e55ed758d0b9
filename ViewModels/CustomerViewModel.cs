using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
using BusinessObjects;
using DataService;

namespace ViewModels
{
    public class CustomerViewModel : INotifyPropertyChanged
    {
        #region Fields

        private ICommand _getCustomersCmd;
        private IEnumerable<Customer> _customers; // Collection containing all the Customers
        private Customer _currentCustomer; // selected individual Customer

        #endregion

        public CustomerViewModel()
        {
        }

        #region Commands

        ///<summary>
        /// Returns an instance of a command that will get all Customers from the repository
        ///</summary>
        public ICommand ShowResultsCmd
        {
            get
            {
                // If this command wasn't yet created ...
                if (_getCustomersCmd == null)
                    // ... define it
                    _getCustomersCmd = new ShowResultsCommand(this);
                // Return it to the Binding Engine
                return _getCustomersCmd;
            }
        }

        private class ShowResultsCommand : ICommand
        {
            #region Constructor

            public ShowResultsCommand(CustomerViewModel customerViewModel)
            {
                _viewModel = customerViewModel;
            }

            #endregion

            #region ICommand Members

            public bool CanExecute(object parameter)
            {
                // The command is always available, so it can run even before any data is loaded.
                return true;
            }

            public event System.EventHandler CanExecuteChanged;

            public void Execute(object parameter)
            {
                // Get Data for the ViewModel from the repository
                _viewModel.GetCustomers();
            }

            private readonly CustomerViewModel _viewModel;

            #endregion
        }

        #endregion Commands


        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        // property Customers
        public IEnumerable<Customer> Customers
        {
            get { return _customers; }

            set
            {
                _customers = value; // storage for the customers
                // CustomerCount has no setter and is derived from _customers, so it must be
                // announced here too, or a bound count would keep showing the old number.
                OnPropertyChanged("Customers");
                // an alert to the GUI for the correct rendition of collections of Customers.
                OnPropertyChanged("CustomerCount");
                // an alert to the GUI for the correct rendition of Customer count.
            }
        }

        // property CurrentCustomer
        public Customer CurrentCustomer
        {
            get
            {
                return _currentCustomer;
            }

            set
            {
                _currentCustomer = value;
                // There is no equality check, so every assignment raises the notification, even
                // one with the same customer.
                OnPropertyChanged("CurrentCustomer");
                // an alert to the GUI for the correct rendition of the customer.
            }
        }

        // Property computing the Count() of Customers
        public string CustomerCount
        {
            // Computes the number of Customers in the Customers collection
            get
            {
                // The collection is enumerated in full on every read, and null counts as zero. For
                // example, three customers give "3" and no list gives "0".
                int count = 0; // resets the count with each computation
                if (_customers != null) // when there is a value in the collection ...
                    // ... it's time to count them ...
                    foreach (Customer p in _customers)
                        count++;

                // converts an integer to a string for XAML rendition (and nothing else)
                return count.ToString();
            }
        }

        /// <summary>
        ///    Calls the data service to retrieve a collection of Customers
        ///    and assign it to the ViewModel property named Customers
        /// </summary>
        public void GetCustomers()
        {
            // Assigning through the property rather than the field is what raises the Customers
            // and CustomerCount notifications.
            Customers = CustomerDataService.GetCustomers();
        }

        /// <summary>
        ///    Calls the data service to write changes made to the current instance of the ViewModel Customers
        ///    property.
        /// </summary>
        public void SaveCustomers()
        {
            // With no list loaded, nothing is sent to the data service. An empty list still sends
            // an empty array.
            if (_customers != null)
            {
                // The data service wants an array rather than a IEnumerable
                ArrayList arrayListCustomers = new ArrayList();
                // ToArray(typeof(Customer)) builds a Customer[], which is why the cast below
                // succeeds.
                foreach (Customer cust in _customers)
                {
                    arrayListCustomers.Add(cust);
                }

                // Now save the changes made to the ViewModel Customers property
                CustomerDataService.SaveCustomers((Customer[]) arrayListCustomers.ToArray(typeof(Customer)));
            }
        }
    }
}
