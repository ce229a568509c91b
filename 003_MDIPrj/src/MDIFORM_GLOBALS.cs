/*
 * Holds the settings and texts shared by the multimedia window program in one object.
 * MDIFORM_GLOBALS inherits the text tables of MDIFORM_TEXTE, which inherits MDIFORM_MENUE_TEXTE,
 * so a single instance carries the current settings and the strings of all six languages. Base
 * constructors run first, so every text cell is filled before the globals constructor stores the
 * main window and sets the first-start values. Text rows run from 0 for German to 5 for French,
 * while User_Language counts the same languages from 1, so language n is read from row n - 1.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Anw1;

namespace MDIPrj
{
    /// <summary>
    /// Globale Daten des Multimedia Theaters. Felder, die mit ref oder out übergeben werden, bleiben Felder.
    /// </summary>
    [CLSCompliant(true)]
    public class MDIFORM_GLOBALS : MDIFORM_TEXTE
    {
        /// <summary>
        /// Set once by the constructor to the window that created this object.
        /// </summary>
        public MDI_FORM MDIForm;
        /// <summary>
        /// Help_Language may also be 7, but the text tables have only six rows, so that value has
        /// no text row of its own.
        /// </summary>
        public int User_Language, Help_Language;    // 1 = Deutsch ... 6 = Französisch, Hilfe auch 7 = andere
        public int catch_Ausnahmen;
        public bool TESTVERSION;
        public int Programmstart;
        public MenuStrip HauptMenue;
        public StatusStrip StBar;
        public bool StBarAnzeige;
        /// <summary>
        /// The constructor does not set this, so it starts at 0, the overlapping arrangement.
        /// </summary>
        public int Formen_Anordnung;                // 0 = überlappend, 1 = nebeneinander, 2 = übereinander
        public StreamWriter SWriter;
        /// <summary>
        /// These arrays stay null until the menus are built elsewhere; indexing them earlier
        /// throws.
        /// </summary>
        public ToolStripMenuItem[] HauptMenueItems, ProgrammMenueItems, KonfigurationsMenueItems, FormenMenueItems,
                                   HilfeMenueItems, SpracheMenueItems, HtSpracheMenueItems;
        public ANW1_DIALOG Anw1_Dialog;
        /// <summary>Ordner der geladenen Konfiguration relativ zum Programmordner, leer ohne Konfiguration</summary>
        public StringBuilder Konfig_Dateiname = new StringBuilder();
        /// <summary>Einstellungsdatei, die ANWENDUNG1 im Programmordner schreibt</summary>
        public string Anw1_Init_Dateiname = "\\Anw1_Daten.bin";

        /// <summary>
        /// Only the main window reference, the two languages and the status bar flag get values
        /// here; every other field keeps its type default.
        /// </summary>
        public MDIFORM_GLOBALS(MDI_FORM MDI_Form)
        {
            MDIForm = MDI_Form;
            // Werte beim ersten Start
            User_Language = Help_Language = 1;
            // The status bar is shown at first start; the other bool settings start false.
            StBarAnzeige = true;
        }
    }

    /// <summary>
    /// Texte des Multimedia Theaters. Erster Index: 0 Deutsch, 1 Englisch, 2 Spanisch, 3 Portugiesisch,
    /// 4 Italienisch, 5 Französisch.
    /// </summary>
    [CLSCompliant(true)]
    public class MDIFORM_TEXTE : MDIFORM_MENUE_TEXTE
    {
        /// <summary>0 Titel, 1 Text von über..., 2 Statusleiste bereit, 3 ihr Tooltip, 4 Titel der Testversion</summary>
        public string[,] BasisTexte = new string[6,5];
        /// <summary>0 alle Fenster schließen?, 1 keine Einstellungsdatei, 2 nicht gelesen, 3 nicht gespeichert,
        /// 4 Testversion, 5 Ausnahmen beim Beenden, 6 Konfiguration nicht im Programmordner, 7 Tooltip des Konfigurationsordners</summary>
        public string[,] MessageBoxTexte = new string[6,8];

        /// <summary>
        /// The field initializers have already made the 6 x 5 and 6 x 8 arrays, and this
        /// constructor fills every cell, so a lookup inside those bounds never returns null.
        /// </summary>
        public MDIFORM_TEXTE()
        {
            BasisTexte[0,0] = "Multimedia Theater";
            // The two line breaks leave an empty line between the description and the visit
            // sentence in the about text.
            BasisTexte[0,1] = "Verwaltet Fenster der Anwendung 1 und des Basisprogramms." + Environment.NewLine + Environment.NewLine +
                              "Besuchen Sie unseren Download-Shop und die Seite für Entwickler auf www.vendor-site.example.";
            BasisTexte[0,2] = "Multimedia Theater bereit...";
            BasisTexte[0,3] = "Statusleiste: zeigt Hinweise zu den Menüpunkten";
            // Slot 4 is slot 0 with the trial-version suffix added; every row keeps the same
            // product name in slot 0.
            BasisTexte[0,4] = "Multimedia Theater (Testversion)";

            // The English row; each row lists the same five slots in the same order as the German
            // row.
            BasisTexte[1,0] = "Multimedia Theater";
            BasisTexte[1,1] = "Manages windows of Application 1 and of the basis program." + Environment.NewLine + Environment.NewLine +
                              "Please visit our Download-Shop and the page for developers on www.vendor-site.example.";
            BasisTexte[1,2] = "Multimedia Theater ready...";
            BasisTexte[1,3] = "Status bar: shows hints for the menu items";
            BasisTexte[1,4] = "Multimedia Theater (Trial version)";

            BasisTexte[2,0] = "Multimedia Theater";
            BasisTexte[2,1] = "Administra ventanas de la Aplicación 1 y del programa base." + Environment.NewLine + Environment.NewLine +
                              "Visite nuestra Descargar-tienda y la página para diseñadores en www.vendor-site.example.";
            BasisTexte[2,2] = "Multimedia Theater dispuesto...";
            BasisTexte[2,3] = "Barra de estado: muestra ayudas para los menús";
            BasisTexte[2,4] = "Multimedia Theater (Versión de prueba)";

            BasisTexte[3,0] = "Multimedia Theater";
            BasisTexte[3,1] = "Administra janelas da Aplicação 1 e do programa base." + Environment.NewLine + Environment.NewLine +
                              "Visite nossa Baixar-loja e a página para fomentador em www.vendor-site.example.";
            BasisTexte[3,2] = "Multimedia Theater disposto...";
            BasisTexte[3,3] = "Barra de estado: mostra dicas para os menus";
            BasisTexte[3,4] = "Multimedia Theater (Versão de teste)";

            BasisTexte[4,0] = "Multimedia Theater";
            BasisTexte[4,1] = "Gestisce finestre della Applicazione 1 e del programma base." + Environment.NewLine + Environment.NewLine +
                              "Visiti il nostro Scarica-negozio e la pagina per sviluppatore su www.vendor-site.example.";
            BasisTexte[4,2] = "Multimedia Theater disposto...";
            BasisTexte[4,3] = "Barra di stato: mostra suggerimenti per i menu";
            BasisTexte[4,4] = "Multimedia Theater (Versione di prova)";

            BasisTexte[5,0] = "Multimedia Theater";
            BasisTexte[5,1] = "Gère des fenêtres de l'Application 1 et du programme de base." + Environment.NewLine + Environment.NewLine +
                              "Visitez notre Téléchargez le magasin et la page pour développeurs sur www.vendor-site.example.";
            BasisTexte[5,2] = "Multimedia Theater prêt...";
            BasisTexte[5,3] = "Barre d'état : montre des aides pour les menus";
            BasisTexte[5,4] = "Multimedia Theater (Version d'essai)";

            // Slot 0 is phrased as a yes/no question.
            MessageBoxTexte[0,0] = "Sollen alle Fenster geschlossen werden?";
            MessageBoxTexte[0,1] = "Die Einstellungsdatei wurde nicht gefunden. Es gelten die Starteinstellungen.";
            MessageBoxTexte[0,2] = "Die Einstellungen konnten nicht gelesen werden.";
            MessageBoxTexte[0,3] = "Die Einstellungen konnten nicht gespeichert werden.";
            MessageBoxTexte[0,4] = "Dies ist die Testversion. Konfigurationen können nicht gespeichert werden.";
            // The leading space lets a count be put in front, so 3 gives "3 Ausnahmen sind
            // aufgetreten ...".
            MessageBoxTexte[0,5] = " Ausnahmen sind aufgetreten (siehe MMTheater_Exceptions.txt).";
            MessageBoxTexte[0,6] = "Eine Konfiguration muss im Programmordner liegen.";
            MessageBoxTexte[0,7] = "Ordner der geladenen Konfiguration";

            // English message texts; each row keeps the slot order of the German row, so one slot
            // number selects the same message in any language.
            MessageBoxTexte[1,0] = "Shall all windows be closed?";
            MessageBoxTexte[1,1] = "The settings file was not found. The start settings are used.";
            MessageBoxTexte[1,2] = "The settings could not be read.";
            MessageBoxTexte[1,3] = "The settings could not be saved.";
            MessageBoxTexte[1,4] = "This is the trial version. Configurations cannot be saved.";
            // Begins with a space for the count in front, as in the German slot 5.
            MessageBoxTexte[1,5] = " exceptions have occurred (see MMTheater_Exceptions.txt).";
            MessageBoxTexte[1,6] = "A configuration must lie in the program folder.";
            MessageBoxTexte[1,7] = "Folder of the loaded configuration";

            MessageBoxTexte[2,0] = "¿Se deben cerrar todas las ventanas?";
            MessageBoxTexte[2,1] = "No se encontró el archivo de ajustes. Se usan los ajustes iniciales.";
            MessageBoxTexte[2,2] = "No se pudieron leer los ajustes.";
            MessageBoxTexte[2,3] = "No se pudieron guardar los ajustes.";
            MessageBoxTexte[2,4] = "Esta es la versión de prueba. No se pueden guardar configuraciones.";
            // Each language's slot 5 names the same exceptions file, so the file name is not
            // translated.
            MessageBoxTexte[2,5] = " excepciones han ocurrido (ver MMTheater_Exceptions.txt).";
            MessageBoxTexte[2,6] = "Una configuración debe estar en la carpeta del programa.";
            MessageBoxTexte[2,7] = "Carpeta de la configuración cargada";

            MessageBoxTexte[3,0] = "Todas as janelas devem ser fechadas?";
            MessageBoxTexte[3,1] = "O arquivo de configurações não foi encontrado. Valem as configurações iniciais.";
            MessageBoxTexte[3,2] = "As configurações não puderam ser lidas.";
            MessageBoxTexte[3,3] = "As configurações não puderam ser salvas.";
            MessageBoxTexte[3,4] = "Esta é a versão de teste. Configurações não podem ser salvas.";
            MessageBoxTexte[3,5] = " exceções ocorreram (ver MMTheater_Exceptions.txt).";
            MessageBoxTexte[3,6] = "Uma configuração deve estar na pasta do programa.";
            MessageBoxTexte[3,7] = "Pasta da configuração carregada";

            MessageBoxTexte[4,0] = "Chiudere tutte le finestre?";
            MessageBoxTexte[4,1] = "Il file delle impostazioni non è stato trovato. Valgono le impostazioni iniziali.";
            MessageBoxTexte[4,2] = "Impossibile leggere le impostazioni.";
            MessageBoxTexte[4,3] = "Impossibile salvare le impostazioni.";
            MessageBoxTexte[4,4] = "Questa è la versione di prova. Non è possibile salvare configurazioni.";
            MessageBoxTexte[4,5] = " eccezioni si sono verificate (vedi MMTheater_Exceptions.txt).";
            MessageBoxTexte[4,6] = "Una configurazione deve trovarsi nella cartella del programma.";
            MessageBoxTexte[4,7] = "Cartella della configurazione caricata";

            // The French texts put a space before "?", as French typesetting does.
            MessageBoxTexte[5,0] = "Faut-il fermer toutes les fenêtres ?";
            MessageBoxTexte[5,1] = "Le fichier des réglages est introuvable. Les réglages de départ sont utilisés.";
            MessageBoxTexte[5,2] = "Les réglages n'ont pas pu être lus.";
            MessageBoxTexte[5,3] = "Les réglages n'ont pas pu être enregistrés.";
            MessageBoxTexte[5,4] = "Ceci est la version d'essai. Les configurations ne peuvent pas être enregistrées.";
            MessageBoxTexte[5,5] = " exceptions sont survenues (voir MMTheater_Exceptions.txt).";
            MessageBoxTexte[5,6] = "Une configuration doit se trouver dans le dossier du programme.";
            MessageBoxTexte[5,7] = "Dossier de la configuration chargée";
        }
    }
}
