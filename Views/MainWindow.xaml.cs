using System.Windows;
using ViewModels;

namespace Views
{
    ///<summary>
    /// Lists the Customers of its CustomerViewModel and edits the selected one
    ///</summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        ///<summary>
        /// Writes the edits back through the view model
        ///</summary>
        private void SaveButton_Click(object sender, RoutedEventArgs e)
        {
            ((CustomerViewModel) DataContext).SaveCustomers();
        }
    }
}
