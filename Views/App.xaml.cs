using System.Windows;

namespace Views
{
    ///<summary>
    /// The program's start: opens MainWindow
    ///</summary>
    public partial class App : Application
    {
    }
}
