/*
 * Reads and updates a LocalDB table of people through LINQ to SQL. One shared DataContext and its
 * Osoba table back three button handlers. The first counts rows, lists adults sorted by surname
 * then first name, and binds them to the grid. The second adds a year to everyone under 40. The
 * third inserts a fixed person with the next Id. The database changes only on SubmitChanges.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Windows;

namespace AplikacjaWPF_LinqToSQL
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        const String connectionString = @"Data Source=(LocalDB)\MSSQLLocalDB;AttachDbFilename=|DataDirectory|\ListaOsob.mdf;Integrated Security=True";
        /// <summary>
        /// Static, so one context and its change tracking are shared by every window instance, and
        /// entities it loads stay tracked between clicks.
        /// </summary>
        static DataContext bazaDanych = new DataContext(connectionString);
        static Table<Osoba> listaOsób = bazaDanych.GetTable<Osoba>();

        public MainWindow()
        {
            InitializeComponent();
        }

        private void button_Click(object sender, RoutedEventArgs e)
        {
            MessageBox.Show(listaOsób.Count().ToString());

            // The query is deferred, so the foreach and the grid binding each run it against the
            // database separately.
            var osoby =
                from osoba in listaOsób
                where osoba.Wiek >= 18
                orderby osoba.Nazwisko, osoba.Imię
                select new {osoba.Imię, osoba.Nazwisko, osoba.Wiek};

            String message = "Lista osób:\n";
            foreach(var osoba in osoby)
            {
                message += osoba.Imię + " " + osoba.Nazwisko + " ("+ osoba.Wiek + ")\n";
            }

            MessageBox.Show(message);

            dataGrid.ItemsSource = osoby;
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            var osoby =
                from osoba in listaOsób
                where osoba.Wiek < 40
                select osoba;

            String message = "Przed zmianą:\n";
            foreach (var osoba in osoby)
            {
                message += osoba.Imię + " " + osoba.Nazwisko + " (" + osoba.Wiek + ")\n";
            }

            MessageBox.Show(message);
            
            // Each loop re-runs the query, but the context hands back the same tracked objects, so
            // the increments stay visible in memory until SubmitChanges writes them.
            foreach (var osoba in osoby)
            {
                osoba.Wiek += 1;
            }

            message = "Po zmianie:\n";
            foreach (var osoba in osoby)
            {
                message += osoba.Imię + " " + osoba.Nazwisko + " (" + osoba.Wiek + ")\n";
            }

            MessageBox.Show(message);

            bazaDanych.SubmitChanges();
        }

        private void button2_Click(object sender, RoutedEventArgs e)
        {
            // The cast to int? makes Max return null on an empty table, so the first inserted Id
            // is 1.
            int maxId = listaOsób.Max(osoba => (int?)osoba.Id) ?? 0;
            listaOsób.InsertOnSubmit(new Osoba()
            {
                Id = maxId + 1,
                Imię = "Piotr",
                Nazwisko = "Zieliński",
                NumerTelefonu = 123,
                Wiek = 21
            });
            bazaDanych.SubmitChanges();
        }
    }

    [Table(Name = "Osoba")]
    public class Osoba
    {
        [Column(Name = "Id", IsPrimaryKey = true, CanBeNull = false)]
        public int Id;

        [Column(CanBeNull = false)]
        public string Imię;

        [Column(CanBeNull = false)]
        public string Nazwisko;

        [Column(CanBeNull = false)]
        public int Wiek;

        [Column(CanBeNull = true)]
        public int? NumerTelefonu;
    }
}
