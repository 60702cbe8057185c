/*
 * Season menu page. The constructor stores the year and language code, then MontaTela sets button
 * captions from the language and recolours or hides the away and third buttons according to the
 * year. Each kit button pushes a Camisa page with the same year and language plus a kit number.
 * The back button pops this page from the navigation stack.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using System;

namespace CamisaInterMilao;

public partial class Menu : ContentPage
{
    /// <summary>
    /// Season whose colours MontaTela applies; it is also handed to each Camisa page.
    /// </summary>
    int year;
    /// <summary>
    /// Language code. Only "EN", "ES" and "IT" are matched; any other value, null included, gets
    /// Portuguese captions.
    /// </summary>
    string language;
    public Menu(int ano, string idioma)
	{
		InitializeComponent();
        year = ano;
        language = idioma;
        // Must follow InitializeComponent, because it sets properties on the buttons that the XAML
        // creates.
        MontaTela();
    }

    private void MontaTela() 
    {
        // Comparisons are exact and case-sensitive, so "en" falls through to the Portuguese
        // branch.
        if (language == "EN")
        {
            btnHome.Text = "Home";
            btnAway.Text = "Away";
            btnThird.Text = "Third";
            BotaoVoltar.Text = "Back";
        }
        else if (language == "ES")
        {
            btnHome.Text = "Local";
            btnAway.Text = "Visitante";
            btnThird.Text = "Tercera";
            BotaoVoltar.Text = "Volver";
        }
        else if (language == "IT")
        {
            btnHome.Text = "Maglia Casa";
            btnAway.Text = "Maglia Trasferta";
            btnThird.Text = "Terza Maglia";
            BotaoVoltar.Text = "Tornare";
        }
        else
        {
            // Português
            btnHome.Text = "Tradicional";
            btnAway.Text = "Visitante";
            btnThird.Text = "Terceira";
            BotaoVoltar.Text = "Voltar";
        }

        // Only the listed years change styling. Any other year, such as 2019, keeps the colours
        // and visibility defined in the XAML. btnHome is never restyled here.
        switch (year)
        {
            case 2024:
                // "#fff" is three-digit shorthand that expands to "#ffffff", which is white.
                btnAway.BackgroundColor = Color.FromArgb("#fff");
                btnAway.BorderColor = Color.FromArgb("#102F4B");
                btnAway.TextColor = Color.FromArgb("#102F4B");

                btnThird.BackgroundColor = Color.FromArgb("#FFB619");
                btnThird.BorderColor = Color.FromArgb("#000");
                btnThird.TextColor= Color.FromArgb("#000");
                break;
            case 2023:
                btnAway.BackgroundColor = Color.FromArgb("#fff");
                btnAway.BorderColor = Color.FromArgb("#0057B5");
                btnAway.TextColor = Color.FromArgb("#0057B5");

                btnThird.BackgroundColor = Color.FromArgb("#FF6A14");
                btnThird.BorderColor = Color.FromArgb("#000");
                btnThird.TextColor = Color.FromArgb("#000");
                break;
            case 2022:
                btnAway.BackgroundColor = Color.FromArgb("#E6D140");
                btnAway.BorderColor = Color.FromArgb("#000");
                btnAway.TextColor = Color.FromArgb("#000");

                btnThird.BackgroundColor = Color.FromArgb("#CFDEE3");
                btnThird.BorderColor = Color.FromArgb("#000");
                btnThird.TextColor = Color.FromArgb("#000");
                break;
            case 2021:
                btnAway.BackgroundColor = Color.FromArgb("#fff");
                btnAway.BorderColor = Color.FromArgb("#26618B");
                btnAway.TextColor = Color.FromArgb("#26618B");

                btnThird.BackgroundColor = Color.FromArgb("#000");
                btnThird.BorderColor = Color.FromArgb("#3FAEC1");
                btnThird.TextColor = Color.FromArgb("#3FAEC1");
                break;
            case 2020:
                btnAway.BackgroundColor = Color.FromArgb("#fff");
                btnAway.BorderColor = Color.FromArgb("#000");
                btnAway.TextColor = Color.FromArgb("#000");

                btnThird.BackgroundColor = Color.FromArgb("#5E676E");
                btnThird.BorderColor = Color.FromArgb("#FFBD30");
                btnThird.TextColor = Color.FromArgb("#FFBD30");
                break;
            case 2010:
                btnAway.BackgroundColor = Color.FromArgb("#fff");
                btnAway.BorderColor = Color.FromArgb("#0063D1");
                btnAway.TextColor = Color.FromArgb("#0063D1");
                // For 2010, 2009 and 1988 the third button is hidden instead of recoloured, so no
                // third kit can be opened for those seasons.
                btnThird.IsVisible = false;
                break;
            case 2009:
                btnAway.BackgroundColor = Color.FromArgb("#fff");
                btnAway.BorderColor = Color.FromArgb("#0063D1");
                btnAway.TextColor = Color.FromArgb("#0063D1");
                btnThird.IsVisible = false;
                break;
            case 1997:
                btnAway.BackgroundColor = Color.FromArgb("#fff");
                btnAway.BorderColor = Color.FromArgb("#000");
                btnAway.TextColor = Color.FromArgb("#000");

                btnThird.BackgroundColor = Color.FromArgb("#5E676E");
                btnThird.BorderColor = Color.FromArgb("#FFC52A");
                btnThird.TextColor = Color.FromArgb("#FFC52A");
                break;
            case 1995:
                btnAway.BackgroundColor = Color.FromArgb("#fff");
                btnAway.BorderColor = Color.FromArgb("#000");
                btnAway.TextColor = Color.FromArgb("#000");

                btnThird.BackgroundColor = Color.FromArgb("#798764");
                btnThird.BorderColor = Color.FromArgb("#FFC52A");
                btnThird.TextColor = Color.FromArgb("#FFC52A");
                break;
            case 1988:
                btnAway.BackgroundColor = Color.FromArgb("#fff");
                btnAway.BorderColor = Color.FromArgb("#000");
                btnAway.TextColor = Color.FromArgb("#000");

                btnThird.IsVisible = false;
                break;
        }
    }

    private async void btnHome_Clicked(object sender, EventArgs e)
    {
        // Kit number 1 opens the home shirt; the away and third handlers pass 2 and 3.
        await Navigation.PushAsync(new Camisa(year, language, 1));
    }

    private async void btnAway_Clicked(object sender, EventArgs e)
    {
        await Navigation.PushAsync(new Camisa(year, language, 2));
    }

    private async void btnThird_Clicked(object sender, EventArgs e)
    {
        await Navigation.PushAsync(new Camisa(year, language, 3));
    }

        private async void BotaoVoltar_Clicked(object sender, EventArgs e)
        {
            // Returns to the page that pushed this menu. Year and language are not passed back.
            await Navigation.PopAsync();
        }
    }
