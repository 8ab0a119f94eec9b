using System.Windows;

namespace AplikacjaWPF_LinqToSQL
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
    }
}
