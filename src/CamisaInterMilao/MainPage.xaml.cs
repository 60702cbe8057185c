/*
 * Stores the language code once and sets the Classics button's text from it. Each button handler
 * then awaits a push onto the NavigationPage that App wraps around this page. MontaTela runs after
 * InitializeComponent, which creates btnClassicos from the XAML.
 */
using System;
using Microsoft.Maui.Controls;

namespace CamisaInterMilao
{
    /// <summary>
    /// The first page: the recent seasons open their Menu, Classics opens the list of classic
    /// seasons. The language code is handed on to every page it opens.
    /// </summary>
    public partial class MainPage : ContentPage
    {
        string idioma;

        public MainPage(string language)
        {
            InitializeComponent();
            idioma = language;
            MontaTela();
        }

        void MontaTela()
        {
            // These are exact, case-sensitive matches on the upper-case code that App passes. A
            // pt-BR device gives PT and a French one gives FR, and both take the Portuguese else
            // branch.
            if (idioma == "EN")
                btnClassicos.Text = "Classics";
            else if (idioma == "ES")
                btnClassicos.Text = "Clásicos";
            else if (idioma == "IT")
                btnClassicos.Text = "Classici";
            else
                btnClassicos.Text = "Clássicos"; // Portuguese
        }

        /// <summary>
        /// The year is the first year of its season, so the 2024/2025 button opens Menu(2024). Each
        /// tap builds a new Menu.
        /// </summary>
        private async void btn2024_Clicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new Menu(2024, idioma));
        }

        private async void btn2023_Clicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new Menu(2023, idioma));
        }

        private async void btn2022_Clicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new Menu(2022, idioma));
        }

        private async void btn2021_Clicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new Menu(2021, idioma));
        }

        private async void btn2020_Clicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new Menu(2020, idioma));
        }

        private async void btnClassicos_Clicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new Classicos(idioma));
        }
    }
}
