/*
 * Shows a page of classic kit years whose buttons each open a Menu page for that year in the
 * chosen language, then show an interstitial ad. The language code given to the constructor sets
 * the back button caption and is passed to every Menu. The ad is loaded before the first
 * navigation.
 */
using System;
using Microsoft.Maui.Controls;
using Plugin.MauiMTAdmob;

namespace CamisaInterMilao
{
    public partial class Classicos : ContentPage
    {
        /// <summary>
        /// This flag makes CarregaAnuncio request the interstitial at most once per page instance,
        /// and nothing resets it.
        /// </summary>
        private bool anuncioCarregado = false;
        string idioma;

        public Classicos(string language)
        {
            InitializeComponent();
            idioma = language;
            MontaTela();
        }

        void MontaTela()
        {
            // Any code other than EN, ES or IT, including null, falls back to Portuguese.
            if (idioma == "EN")
                BotaoVoltar.Text = "Back";
            else if (idioma == "ES")
                BotaoVoltar.Text = "Volver";
            else if (idioma == "IT")
                BotaoVoltar.Text = "Tornare";
            else
                BotaoVoltar.Text = "Voltar"; // Portuguese
        }

        private void CarregaAnuncio()
        {
            if (!anuncioCarregado)
            {
                CrossMauiMTAdmob.Current.LoadInterstitial("ca-app-pub-0000000000000000/0000000000");
                anuncioCarregado = true;
            }
        }

        private async void BotaoVoltar_Clicked(object sender, EventArgs e)
        {
            await Navigation.PopAsync();
        }

        /// <summary>
        /// The year handlers are the same except for the year they pass to Menu.
        /// </summary>
        private async void btn2010_Clicked(object sender, EventArgs e)
        {
            CarregaAnuncio();
            await Navigation.PushAsync(new Menu(2010, idioma));
            // ShowInterstitial runs only after PushAsync completes, so the ad appears once the
            // Menu page is pushed.
            CrossMauiMTAdmob.Current.ShowInterstitial();
        }

        private async void btn2009_Clicked(object sender, EventArgs e)
        {
            CarregaAnuncio();
            await Navigation.PushAsync(new Menu(2009, idioma));
            CrossMauiMTAdmob.Current.ShowInterstitial();
        }

        private async void btn1995_Clicked(object sender, EventArgs e)
        {
            CarregaAnuncio();
            await Navigation.PushAsync(new Menu(1995, idioma));
            CrossMauiMTAdmob.Current.ShowInterstitial();
        }

        private async void btn1997_Clicked(object sender, EventArgs e)
        {
            CarregaAnuncio();
            await Navigation.PushAsync(new Menu(1997, idioma));
            CrossMauiMTAdmob.Current.ShowInterstitial();
        }

        private async void btn1988_Clicked(object sender, EventArgs e)
        {
            CarregaAnuncio();
            await Navigation.PushAsync(new Menu(1988, idioma));
            CrossMauiMTAdmob.Current.ShowInterstitial();
        }
    }
}
