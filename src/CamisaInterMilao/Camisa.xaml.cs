/*
 * Builds a personalised shirt screen where the user types a name and a number over a background
 * chosen by year and shirt type, then saves or shares a screenshot of it. The constructor stores
 * the year, language and type, loads an interstitial ad and resolves the screenshot service. It
 * then styles colours, fonts and texts. Save and Share both first swap the editable entries for
 * labels holding the same text and hide the ad and buttons, so the capture shows only the artwork.
 * Share then restores the editable view through ResetaTela, while Save restores only some
 * controls. The language picks the default name and the success message used later, and year and
 * language are passed back to Menu when Share fails.
 */
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Generic;
using System.Timers;
using System.Threading.Tasks;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Storage;
using Plugin.MauiMTAdmob;
using Plugin.MauiMTAdmob.Extensions;
using Microsoft.Maui.ApplicationModel;
using System.IO;


namespace CamisaInterMilao;

public partial class Camisa : ContentPage
{
    /// <summary>
    /// Resolved from the app's service container in the constructor. It may be null, in which case
    /// Share does nothing beyond hiding and then restoring the controls, and Save saves nothing.
    /// </summary>
    private readonly IScreenshotService _screenshotService;
	/// <summary>
	/// These are constructor arguments kept for styling. year picks the font block and the colour
	/// block, tipoCamisa picks the variant within that year, and idioma picks the texts.
	/// defaultname and sucessMessage stay null until TraduzTela fills them.
	/// </summary>
	int year;
	string idioma;
	int tipoCamisa;
    string defaultname;
    string sucessMessage;
    public Camisa(int ano, String language, int tipo)
	{
		// InitializeComponent must come first, since every later step writes to controls created
		// from the XAML.
		InitializeComponent();
        year = ano;
        idioma = language;
        tipoCamisa = tipo;
        // The interstitial is loaded here so that Btn_Save_Clicked can show it later with
        // ShowInterstitial.
        CrossMauiMTAdmob.Current.LoadInterstitial("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX");
        // GetService returns null when no implementation is registered, and both buttons check for
        // that before capturing.
        _screenshotService = MauiApplication.Current.Services.GetService<IScreenshotService>();
        // AjustaCores and AjustaFontes touch separate properties, colours and background versus
        // font size and family. TraduzTela must run before any button handler reads defaultname or
        // sucessMessage.
        AjustaCores();
		AjustaFontes();
        TraduzTela();

    }
    /// <summary>
    /// Shares a screenshot of the finished artwork. PreparaPrint runs before the capture so the
    /// screenshot holds labels instead of entry boxes, with no ad or buttons. ResetaTela runs at
    /// the end on every path, including after the failure branch has already replaced the main
    /// page.
    /// </summary>
    private async void Btn_Share_Clicked(object sender, EventArgs e)
    {
        PreparaPrint();
        // Take the screenshot. Android only.
        if (_screenshotService != null)
        {
            try
            {
                // Request screenshot and write to disk
                var imageBytes = await _screenshotService.CaptureScreenshotAsync();
                // A fixed file name in the app's local data folder, so every share reuses and
                // overwrites the same file.
                string tempFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "temp_image.jpg");
                // The file is deleted only when ShareImage returns without throwing. If it throws,
                // the file stays until the next share overwrites it.
                File.WriteAllBytes(tempFilePath, imageBytes);

                // Show the share sheet
                await _screenshotService.ShareImage(tempFilePath, "image/jpeg");

                // Delete the temporary image after sharing
                File.Delete(tempFilePath);
            }
            catch
            {
                // Any exception from the capture, the write or the share lands here. The user is
                // told to retry, and the main page is swapped for a new Menu built from the same
                // year and language, which drops this page.
                await DisplayAlert("Error","Ih Rapaz... something went wrong, restart your device and try again","OK");
                Application.Current.MainPage = new Menu(year,idioma);
            }
        }
        // This runs whether sharing succeeded, failed or was skipped because there is no service,
        // so typed text is always replaced by the defaults afterwards.
        ResetaTela();
    }
    /// <summary>
    /// Saves the artwork to the gallery. Unlike Share, it does not call ResetaTela. Afterwards the
    /// entries stay hidden, the labels keep the captured text and Save stays hidden; only Share,
    /// Back and the ad are shown again.
    /// </summary>
    private async void Btn_Save_Clicked(object sender, EventArgs e)
    {
        PreparaPrint();
        // A short await after the visibility changes yields to the UI loop before the capture
        // starts.
        await System.Threading.Tasks.Task.Delay(10);
        // Gallery writes need storage permission. If it is denied, or there is no screenshot
        // service, nothing is captured or saved and the success alert is skipped, but the
        // interstitial below still runs.
        bool salvo = false;
        // The permission is only requested when a service exists, because && stops at the null
        // check.
        if (_screenshotService != null && await RequestStoragePermissions()) // Solicitar permissão
        {
            var imageBytes = await _screenshotService.CaptureScreenshotAsync();
            // The name follows yyyyMMdd_HHmmss in local time: a four-digit year, two-digit month
            // and day, an underscore, then a 24-hour time to the second. Two saves within the same
            // second produce the same name.
            var fileName = $"screenshot_{DateTime.Now:yyyyMMdd_HHmmss}.jpg";
            
            // salvo takes the service's own result, so the alert below depends on the gallery
            // write reporting success, not only on the capture.
            salvo = await _screenshotService.SaveImageToGallery(imageBytes, fileName);
        }
        Btn_Share.IsVisible = true;
        Btn_Voltar.IsVisible = true;
        admob.IsVisible = true;
        if (salvo)
            await DisplayAlert("Sucesss", sucessMessage, "OK");
        // This shows the interstitial loaded in the constructor, after the user dismisses the
        // success alert when there is one.
        CrossMauiMTAdmob.Current.ShowInterstitial();

    }
    /// <summary>
    /// Returns to the previous page through the navigation stack, and this page's state is not
    /// reset first.
    /// </summary>
    private async void Btn_Voltar_Clicked(object sender, EventArgs e)
    {
        await Navigation.PopAsync();
    }
    /// <summary>
    /// Asks for storage write permission only when it is not already granted, so a user who granted
    /// it earlier sees no prompt. Any final status other than Granted, such as Denied, gives false,
    /// and Save then skips the capture.
    /// </summary>
    private async Task<bool> RequestStoragePermissions()
    {
        var status = await Permissions.CheckStatusAsync<Permissions.StorageWrite>();
        if (status != PermissionStatus.Granted)
        {
            status = await Permissions.RequestAsync<Permissions.StorageWrite>();
        }
        return status == PermissionStatus.Granted;
    }

    //Ajustes Visuais
    private void AjustaFontes()
    {
        //Tudo
        Entry_nro.FontSize = 350;
        // Every year starts from the base sizes of 350 for the number and 30 for the name. The
        // blocks below override these sizes only for 1995 and 1988.
        Label_nro.FontSize = 350;
        Entry_name.FontSize = 30;
        Label_name.FontSize = 30;
        //Especificos
        if (year == 2024)
        {
            //Fontes
            Entry_name.FontFamily = "INTER";
            // The years 2020 to 2024 all use the INTER family. Each block sets the same family on
            // an entry and its matching label, so the captured label looks like the typed entry.
            Label_name.FontFamily = "INTER";
            Entry_nro.FontFamily = "INTER";
            Label_nro.FontFamily = "INTER";
        }
        if (year == 2023)
        {
            //Fontes
            Entry_name.FontFamily = "INTER";
            Label_name.FontFamily = "INTER";
            Entry_nro.FontFamily = "INTER";
            Label_nro.FontFamily = "INTER";
        }
        if (year == 2022)
        {
            //Fontes
            Entry_name.FontFamily = "INTER";
            Label_name.FontFamily = "INTER";
            Entry_nro.FontFamily = "INTER";
            Label_nro.FontFamily = "INTER";
        }
        if (year == 2021)
        {
            //Fontes
            Entry_name.FontFamily = "INTER";
            Label_name.FontFamily = "INTER";
            Entry_nro.FontFamily = "INTER";
            Label_nro.FontFamily = "INTER";
        }
        if (year == 2020)
        {
            //Fontes
            Entry_name.FontFamily = "INTER";
            Label_name.FontFamily = "INTER";
            Entry_nro.FontFamily = "INTER";
            Label_nro.FontFamily = "INTER";
        }
        // Each if tests the same year, so at most one block applies. A year with no block keeps
        // the XAML font family but still gets the base sizes.
        if (year == 2010)
        {
            //Fontes
            Entry_name.FontFamily = "INTER2010";
            Label_name.FontFamily = "INTER2010";
            Entry_nro.FontFamily = "INTER2010";
            Label_nro.FontFamily = "INTER2010";

        }
        if (year == 2009)
        {
            //Fontes
            Entry_name.FontFamily = "INTER2009";
            Label_name.FontFamily = "INTER2009";
            Entry_nro.FontFamily = "INTER2009";
            Label_nro.FontFamily = "INTER2009";

        }
        // The years 1997 and 1995 both use the INTER1996 family.
        if (year == 1997)
        {
            
            //Fontes
            Entry_name.FontFamily = "INTER1996";
            Label_name.FontFamily = "INTER1996";
            Entry_nro.FontFamily = "INTER1996";
            Label_nro.FontFamily = "INTER1996";
        }
        if (year == 1995)
        {
            //Fontes
            Entry_name.FontSize = 35;
            // For 1995 only the name grows, from 30 to 35, and the number keeps 350.
            Label_name.FontSize = 35;
            Entry_name.FontFamily = "INTER1996";
            Label_name.FontFamily = "INTER1996";
            Entry_nro.FontFamily = "INTER1996";
            Label_nro.FontFamily = "INTER1996";

        }
        if (year == 1988)
        {
            //Fontes
            Entry_nro.FontSize = 320;
            // For 1988 the number shrinks from 350 to 320 and the name from 30 to 20, on both the
            // entries and the labels.
            Label_nro.FontSize = 320;
            Entry_name.FontSize = 20;
            Label_name.FontSize = 20;
            Entry_name.FontFamily = "INTER1988";
            Label_name.FontFamily = "INTER1988";
            Entry_nro.FontFamily = "INTER1988";
            Label_nro.FontFamily = "INTER1988";
        }
    }
    /// <summary>
    /// Picks the background and one text colour for all four name and number controls, first by
    /// year and then by shirt type 1, 2 or 3. Type 1 uses an image background with white text in
    /// every listed year. Other types use either a plain BackgroundColor or another image. A year
    /// or type with no case leaves the XAML defaults untouched, which is what type 3 gets for 2010,
    /// 2009 and 1988.
    /// </summary>
    private void AjustaCores()
    {
        switch (year)
        {
            //Tudo
            case 2024:
                switch (tipoCamisa)
                {
                    //Fundo
                    case 1:
                        BackgroundImageSource = "home24.png";
                        // Color.FromArgb accepts the three-digit form, so "#fff" is white and
                        // "#000" is black.
                        Entry_name.TextColor = Color.FromArgb("#fff");
                        Label_name.TextColor = Color.FromArgb("#fff");
                        Entry_nro.TextColor = Color.FromArgb("#fff");
                        Label_nro.TextColor = Color.FromArgb("#fff");
                        break;
                    case 2:
                        // Each case sets only one of BackgroundColor or BackgroundImageSource, and
                        // AjustaCores runs once from the constructor, so no case overrides a
                        // background set by another.
                        BackgroundColor = Color.FromArgb("#fff");
                        Entry_name.TextColor = Color.FromArgb("#102F4B");
                        Label_name.TextColor = Color.FromArgb("#102F4B");
                        Entry_nro.TextColor = Color.FromArgb("#102F4B");
                        Label_nro.TextColor = Color.FromArgb("#102F4B");
                        break;
                    case 3:
                        BackgroundImageSource = "tercera24.png";
                        Entry_name.TextColor = Color.FromArgb("#000");
                        Label_name.TextColor = Color.FromArgb("#000");
                        Entry_nro.TextColor = Color.FromArgb("#000");
                        Label_nro.TextColor = Color.FromArgb("#000");
                        break;
                }
                break;

            case 2023:
                switch (tipoCamisa)
                {
                    //Fundo
                    case 1:
                        BackgroundImageSource = "home23.png";
                        Entry_name.TextColor = Color.FromArgb("#fff");
                        Label_name.TextColor = Color.FromArgb("#fff");
                        Entry_nro.TextColor = Color.FromArgb("#fff");
                        Label_nro.TextColor = Color.FromArgb("#fff");
                        break;
                    case 2:
                        BackgroundColor = Color.FromArgb("#fff");
                        Entry_name.TextColor = Color.FromArgb("#0057B5");
                        Label_name.TextColor = Color.FromArgb("#0057B5");
                        Entry_nro.TextColor = Color.FromArgb("#0057B5");
                        Label_nro.TextColor = Color.FromArgb("#0057B5");
                        break;
                    case 3:
                        BackgroundColor = Color.FromArgb("#FF6A14");
                        Entry_name.TextColor = Color.FromArgb("#000");
                        Label_name.TextColor = Color.FromArgb("#000");
                        Entry_nro.TextColor = Color.FromArgb("#000");
                        Label_nro.TextColor = Color.FromArgb("#000");
                        break;
                }
                break;

            case 2022:
                switch (tipoCamisa)
                {
                    //Fundo
                    case 1:
                        BackgroundImageSource = "home22.png";
                        Entry_name.TextColor = Color.FromArgb("#fff");
                        Label_name.TextColor = Color.FromArgb("#fff");
                        Entry_nro.TextColor = Color.FromArgb("#fff");
                        Label_nro.TextColor = Color.FromArgb("#fff");
                        break;
                    case 2:
                        BackgroundColor = Color.FromArgb("#E6D140");
                        Label_name.TextColor = Color.FromArgb("#000");
                        Entry_nro.TextColor = Color.FromArgb("#000");
                        Entry_name.TextColor = Color.FromArgb("#000");
                        Label_nro.TextColor = Color.FromArgb("#000");
                        break;
                    case 3:
                        BackgroundImageSource = "tercera22.png";
                        Entry_name.TextColor = Color.FromArgb("#000");
                        Label_name.TextColor = Color.FromArgb("#000");
                        Entry_nro.TextColor = Color.FromArgb("#000");
                        Label_nro.TextColor = Color.FromArgb("#000");
                        break;
                }
                break;

            case 2021:
                switch (tipoCamisa)
                {
                    //Fundo
                    case 1:
                        BackgroundImageSource = "home21.png";
                        Entry_name.TextColor = Color.FromArgb("#fff");
                        Label_name.TextColor = Color.FromArgb("#fff");
                        Entry_nro.TextColor = Color.FromArgb("#fff");
                        Label_nro.TextColor = Color.FromArgb("#fff");
                        break;
                    case 2:
                        BackgroundColor = Color.FromArgb("#fff");
                        Entry_name.TextColor = Color.FromArgb("#26618B");
                        Label_name.TextColor = Color.FromArgb("#26618B");
                        Entry_nro.TextColor = Color.FromArgb("#26618B");
                        Label_nro.TextColor = Color.FromArgb("#26618B");
                        break;
                    case 3:
                        BackgroundColor = Color.FromArgb("#000");
                        Entry_name.TextColor = Color.FromArgb("#3FAEC1");
                        Label_name.TextColor = Color.FromArgb("#3FAEC1");
                        Entry_nro.TextColor = Color.FromArgb("#3FAEC1");
                        Label_nro.TextColor = Color.FromArgb("#3FAEC1");
                        break;
                }
                break;

            case 2020:
                switch (tipoCamisa)
                {
                    //Fundo
                    case 1:
                        BackgroundImageSource = "home20.png";
                        Entry_name.TextColor = Color.FromArgb("#fff");
                        Label_name.TextColor = Color.FromArgb("#fff");
                        Entry_nro.TextColor = Color.FromArgb("#fff");
                        Label_nro.TextColor = Color.FromArgb("#fff");
                        break;
                    case 2:
                        BackgroundImageSource = "branca20.png";
                        Entry_name.TextColor = Color.FromArgb("#000");
                        Label_name.TextColor = Color.FromArgb("#000");
                        Entry_nro.TextColor = Color.FromArgb("#000");
                        Label_nro.TextColor = Color.FromArgb("#000");
                        break;
                    case 3:
                        // Type 3 for 2020 reuses the 1997 image azul97.png with the same gold text
                        // colour.
                        BackgroundImageSource = "azul97.png";
                        Entry_name.TextColor = Color.FromArgb("#FFBD30");
                        Label_name.TextColor = Color.FromArgb("#FFBD30");
                        Entry_nro.TextColor = Color.FromArgb("#FFBD30");
                        Label_nro.TextColor = Color.FromArgb("#FFBD30");
                        break;
                }
                break;

            case 2010:
                switch (tipoCamisa)
                {
                    //Fundo
                    case 1:
                        // Type 1 for 2010, 2009, 1997, 1995 and 1988 shares the image oitenta.png
                        // with white text.
                        BackgroundImageSource = "oitenta.png";
                        Entry_name.TextColor = Color.FromArgb("#fff");
                        Label_name.TextColor = Color.FromArgb("#fff");
                        Entry_nro.TextColor = Color.FromArgb("#fff");
                        Label_nro.TextColor = Color.FromArgb("#fff");
                        break;
                    case 2:
                        BackgroundColor = Color.FromArgb("#fff");
                        Entry_name.TextColor = Color.FromArgb("#0063D1");
                        Label_name.TextColor = Color.FromArgb("#0063D1");
                        Entry_nro.TextColor = Color.FromArgb("#0063D1");
                        Label_nro.TextColor = Color.FromArgb("#0063D1");
                        break;
                }
                break;

            case 2009:
                switch (tipoCamisa)
                {
                    //Fundo
                    case 1:
                        BackgroundImageSource = "oitenta.png";
                        Entry_name.TextColor = Color.FromArgb("#fff");
                        Label_name.TextColor = Color.FromArgb("#fff");
                        Entry_nro.TextColor = Color.FromArgb("#fff");
                        Label_nro.TextColor = Color.FromArgb("#fff");
                        break;
                    case 2:
                        BackgroundColor = Color.FromArgb("#fff");
                        Entry_name.TextColor = Color.FromArgb("#0063D1");
                        Label_name.TextColor = Color.FromArgb("#0063D1");
                        Entry_nro.TextColor = Color.FromArgb("#0063D1");
                        Label_nro.TextColor = Color.FromArgb("#0063D1");
                        break;
                }
                break;

            case 1997:
                switch (tipoCamisa)
                {
                    //Fundo
                    case 1:
                        BackgroundImageSource = "oitenta.png";
                        Entry_name.TextColor = Color.FromArgb("#fff");
                        Label_name.TextColor = Color.FromArgb("#fff");
                        Entry_nro.TextColor = Color.FromArgb("#fff");
                        Label_nro.TextColor = Color.FromArgb("#fff");
                        break;
                    case 2:
                        BackgroundColor = Color.FromArgb("#fff");
                        Entry_name.TextColor = Color.FromArgb("#000");
                        Label_name.TextColor = Color.FromArgb("#000");
                        Entry_nro.TextColor = Color.FromArgb("#000");
                        Label_nro.TextColor = Color.FromArgb("#000");
                        break;
                    case 3:
                        BackgroundImageSource = "azul97.png";
                        Entry_name.TextColor = Color.FromArgb("#FFBD30");
                        Label_name.TextColor = Color.FromArgb("#FFBD30");
                        Entry_nro.TextColor = Color.FromArgb("#FFBD30");
                        Label_nro.TextColor = Color.FromArgb("#FFBD30");
                        break;
                }
                break;

            case 1995:
                switch (tipoCamisa)
                {
                    //Fundo
                    case 1:
                        BackgroundImageSource = "oitenta.png";
                        Entry_name.TextColor = Color.FromArgb("#fff");
                        Label_name.TextColor = Color.FromArgb("#fff");
                        Entry_nro.TextColor = Color.FromArgb("#fff");
                        Label_nro.TextColor = Color.FromArgb("#fff");
                        break;
                    case 2:
                        BackgroundColor = Color.FromArgb("#fff");
                        Entry_name.TextColor = Color.FromArgb("#000");
                        Label_name.TextColor = Color.FromArgb("#000");
                        Entry_nro.TextColor = Color.FromArgb("#000");
                        Label_nro.TextColor = Color.FromArgb("#000");
                        break;
                    case 3:
                        BackgroundImageSource = "verde95.png";
                        Entry_name.TextColor = Color.FromArgb("#FFC52A");
                        Label_name.TextColor = Color.FromArgb("#FFC52A");
                        Entry_nro.TextColor = Color.FromArgb("#FFC52A");
                        Label_nro.TextColor = Color.FromArgb("#FFC52A");
                        break;
                }
                break;

            case 1988:
                switch (tipoCamisa)
                {
                    //Fundo
                    case 1:
                        BackgroundImageSource = "oitenta.png";
                        Entry_name.TextColor = Color.FromArgb("#fff");
                        Label_name.TextColor = Color.FromArgb("#fff");
                        Entry_nro.TextColor = Color.FromArgb("#fff");
                        Label_nro.TextColor = Color.FromArgb("#fff");
                        break;
                    case 2:
                        BackgroundColor = Color.FromArgb("#fff");
                        Entry_name.TextColor = Color.FromArgb("#000");
                        Label_name.TextColor = Color.FromArgb("#000");
                        Entry_nro.TextColor = Color.FromArgb("#000");
                        Label_nro.TextColor = Color.FromArgb("#000");
                        break;

                }
                break;
        }
    }
    /// <summary>
    /// Turns the editable screen into a clean picture. It hides the entry boxes, copies their text
    /// into the labels and shows those, then hides the ad and all three buttons. Both button
    /// handlers call it before capturing. Share undoes it fully with ResetaTela, while Save undoes
    /// only part of it.
    /// </summary>
    private void PreparaPrint()
    {
        Entry_nro.IsVisible= false;
        Entry_name.IsVisible= false;

        Label_name.IsVisible = true;
        Label_nro.IsVisible = true;
        // The text is copied as it stands, so an empty name or number entry gives an empty label
        // and nothing appears in that spot of the capture.
        Label_name.Text=Entry_name.Text;
        Label_nro.Text=Entry_nro.Text;
        admob.IsVisible= false;
        Btn_Save.IsVisible= false;
        Btn_Share.IsVisible= false;
        Btn_Voltar.IsVisible= false;
    }
    /// <summary>
    /// Restores the editable layout, refilling the name with defaultname from TraduzTela and the
    /// number with the fixed "10". Share is left hidden, so after a share only Save and Back are
    /// offered.
    /// </summary>
    private void ResetaTela()
    {
        Entry_nro.IsVisible = true;
        Entry_name.IsVisible = true;
        Label_name.IsVisible = false;
        Label_nro.IsVisible = false;
        Entry_name.Text = defaultname;
        Entry_nro.Text = "10";
        admob.IsVisible = true;
        Btn_Save.IsVisible = true;
        Btn_Share.IsVisible = false;
        Btn_Voltar.IsVisible = true;
    }

    /// <summary>
    /// Moves the four name and number controls to the end of StackModerno, with the number pair
    /// first and the name pair after it. Each entry stays directly before its label. Removing them
    /// first keeps any view from being added twice, and other children of the stack end up before
    /// them.
    /// </summary>
    private void InverterOrdem()
    {
        StackModerno.Children.Remove(Entry_name);
        StackModerno.Children.Remove(Label_name);
        StackModerno.Children.Remove(Entry_nro);
        StackModerno.Children.Remove(Label_nro);


        StackModerno.Children.Add(Entry_nro);
        StackModerno.Children.Add(Label_nro);
        StackModerno.Children.Add(Entry_name);
        StackModerno.Children.Add(Label_name);
    }
    /// <summary>
    /// Sets the button texts, the default name and the save message by language code. Only the
    /// exact codes EN, ES and IT match, and the match is case-sensitive. Any other value, null
    /// included, gets the Portuguese texts.
    /// </summary>
    private void TraduzTela()
    {
        if (idioma == "EN")
        {
            Btn_Save.Text = "Save";
            Btn_Share.Text = "Share";
            Btn_Voltar.Text = "Back";
            defaultname = "PUT YOUR NAME HERE";
            sucessMessage = "Wallpaper saved to gallery successfully.";
        }
        else if (idioma == "ES")
        {
            Btn_Save.Text = "Guardar";
            Btn_Share.Text = "Compartir";
            Btn_Voltar.Text = "Volver";
            defaultname = "INTRODUZCA SU NOMBRE AQUI";
            sucessMessage = "Fondo de pantalla guardado en la galería con éxito.";

        }
        else if (idioma == "IT")
        {
            Btn_Save.Text = "Salva";
            Btn_Share.Text = "Da condividere";
            Btn_Voltar.Text = "Tornare";
            defaultname = "INSERISCI QUI IL TUO NOME";
            sucessMessage = "Sfondo salvato correttamente nella galleria.";

        }
        else
        {
            Btn_Save.Text = "Salvar";
            Btn_Share.Text = "Compartilhar";
            Btn_Voltar.Text = "Voltar";
            defaultname = "DIGITE SEU NOME AQUI";
            sucessMessage = "Fundo de tela salvo na galeria com sucesso.";
        }
        // The prompt goes into Text itself, so a save without editing copies the prompt into
        // Label_name and captures it as the name.
        Entry_name.Text=defaultname;
    }



}
