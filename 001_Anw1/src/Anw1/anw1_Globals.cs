/*
 * Holds application 1's settings and its localized menu and message texts in one inheritance
 * chain. ANW1_GLOBALS derives from ANW1_TEXTE, which derives from ANW1_MENUE_TEXTE, so building an
 * ANW1_GLOBALS runs the menu-text constructor first, then the text constructor, then its own
 * defaults. All texts live in static arrays whose first index picks one of six languages, in the
 * order German, English, Spanish, Portuguese, Italian, French. Every construction refills these
 * arrays with the same strings. The Raumgrafik property keeps the check marks of two parallel menu
 * item arrays in step with the selected room graphic mode.
 */
namespace Anw1;

using zenraTra;
using System;
using System.Drawing;
using System.Windows.Forms;


//-------------------------------------------------------
[System.CLSCompliant(true)]
public class ANW1_GLOBALS: ANW1_TEXTE
{
    /// <summary>
    /// Shared base globals. The Raumgrafik setter reads its two menus to decide whether it may
    /// touch the item arrays, so this field must be assigned before the setter first runs.
    /// </summary>
    private readonly BASIS_GLOBALS BGlobals;
    public ANWENDUNG1 Anw1;
    public int Anw1DialogSeite;
    /// <summary>
    /// The constructor sets this to false, and nothing in this class sets it to true.
    /// </summary>
    public bool Anw1Dialog_Init;
    /// <summary>
    /// Starts at 14 in the constructor; the field below keeps a second value beside it.
    /// </summary>
    public int Soll_Wartezeit;
    public int Soll_Wartezeit_Alt;  // für den Zeittest (z.B. 14 ms)
    public int Gr_Init;  // Grafikinitialisierung (0 = keine, 1 = test, 2 = normal, 3 = voll) 
	/// <summary>
	/// Indexed by the Raumgrafik value. Once both menus exist, this array must hold an item at
	/// every index the property is set to.
	/// </summary>
	public ToolStripMenuItem[] RaumgrafikMenueItems;
	/// <summary>
	/// Runs parallel to RaumgrafikMenueItems for the context menu; the setter checks and unchecks
	/// the same index in both arrays.
	/// </summary>
	public ToolStripMenuItem[] RaumgrafikKontextMenueItems;
	/// <summary>
	/// Backing field. It holds 0 until the constructor assigns 2 through the property.
	/// </summary>
	private int Raumgrafik_Privat; // (0 = Pinsel, 1 = Muster, 2 = Farben, 3 = durchsichtig, 4 = keine)
	/// <summary>
	/// The getter returns the stored mode, and the setter moves the check mark from the old mode's
	/// items to the new one's.
	/// </summary>
	public int Raumgrafik { // normale oder bei Formatierungskonflikten auch private
		get { 
			return Raumgrafik_Privat;
		}
		set { 
			// The menu items are touched only while both menus exist. If either menu is null, only
			// the stored value changes and no check mark is altered.
			if(this.BGlobals.BasisHauptMenue is not null &&
			   this.BGlobals.BasisKontextMenue is not null) { 
				// Clears the previous mode's check mark first, so at most one item per array stays
				// checked. For example, going from 2 to 0 unchecks index 2 in both arrays, then
				// checks index 0.
				this.RaumgrafikMenueItems[this.Raumgrafik_Privat].Checked = false;
				this.RaumgrafikKontextMenueItems[this.Raumgrafik_Privat].Checked = false;
			}
			// The value is not range checked. A value outside the item arrays is stored here, and
			// then throws IndexOutOfRangeException on the next indexing once the menus exist.
			this.Raumgrafik_Privat = value;
			if(this.BGlobals.BasisHauptMenue is not null &&
			   this.BGlobals.BasisKontextMenue is not null) { 
				// Setting the same value again unchecks and then rechecks the same index, so that
				// item ends up checked.
				this.RaumgrafikMenueItems[this.Raumgrafik_Privat].Checked = true;
				this.RaumgrafikKontextMenueItems[this.Raumgrafik_Privat].Checked = true;
			}
	   }
	} 

	public int Raumgrafik_Alt;  // Raumgrafik soll- Wert 
	/// <summary>
	/// Umgebungslichtwert starts at 100 in the constructor, while its _Alt companion keeps the
	/// default 0.
	/// </summary>
	public int Umgebungslichtwert, Umgebungslichtwert_Alt;
	public bool neuer_Umgebungslichtwert;  
	public bool Lichtsensor_aktiv;
	public bool Lichtsensor_aktiv_Alt;
	/// <summary>
	/// Not set in this class, so it starts as Point.Empty, that is (0,0).
	/// </summary>
	public Point Raumtiefe;
	/// <summary>
	/// Formgroesse_aktiv starts true in the constructor, while its _Alt companion keeps the default
	/// false.
	/// </summary>
	public bool Formgroesse_aktiv, Formgroesse_aktiv_Alt;

	/// <summary>
	/// Created at declaration, so the constructor can assign its coordinates directly without a
	/// null check.
	/// </summary>
	public BASIS_GLOBALS.Point3D Raumfaktor = new BASIS_GLOBALS.Point3D();
	public BASIS_GLOBALS.Point3D Raumfaktor_Alt = new BASIS_GLOBALS.Point3D();
    /// <summary>
    /// Constant 25, named as the maximum for the Raumfaktor coordinates; the starting value 2 lies
    /// below it.
    /// </summary>
    public const int RAUMFAKTORMAX = 25;

	/// <summary>
	/// Both rectangles keep Rectangle.Empty until other code assigns them.
	/// </summary>
	public Rectangle SpielfeldRect;
	public Rectangle RaumbodenRect;

	public int HatchStyle;


    //---------------------------------------------------
    public ANW1_GLOBALS(ANWENDUNG1 Anwendung1, BASIS_GLOBALS BasisGlobals) { 
		// Must come before the Raumgrafik assignment below, because the setter dereferences
		// BGlobals. By this point the base constructors have already filled the static text
		// arrays.
		BGlobals = BasisGlobals;

        this.Anw1 = Anwendung1;
	    this.Anw1Dialog_Init = false;

	    // Goes through the setter. The item arrays are not assigned yet at this point, so the line
	    // only succeeds while at least one of the two menus in BasisGlobals is still null.
	    this.Raumgrafik = 2; // (0 = Pinsel, 1 = Muster, 2 = Farben, 3 = durchsichtig, 4 = keine)
    	
	    this.Formgroesse_aktiv = true;
	    // The chained assignment sets all three axes to 2.
	    this.Raumfaktor.X = this.Raumfaktor.Y = this.Raumfaktor.Z = 2;

	    this.Umgebungslichtwert = 100;
	    // Together with the light value above, this gives the starting values 100 and 14.
	    this.Soll_Wartezeit = 14;
    }
}



//-------------------------------------------------------
[System.CLSCompliant(true)]
public class ANW1_TEXTE: ANW1_MENUE_TEXTE
{
    //-----------------------
    public ANW1_TEXTE() { //Konstruktor

        // Texte von Anwendung1
        ProjektTexte[0,0] = "Anwendung 1";
        // The row index is the language and the column index the kind of text: 0 title, 1
        // description, 2 ready message, 3 trial title. The description joins two paragraphs with a
        // blank line, made by the doubled Environment.NewLine.
        ProjektTexte[0,1] = "Grafikbeispiel mit Verwendung des Basisprojekts innerhalb des .Net Multimedia-Projectworkspace." + Environment.NewLine + 
                            Environment.NewLine + "Bitte besuchen Sie unsere Seite für Entwickler auf unserer Homepage www.devsite.example.";
        ProjektTexte[0,2] = "Anwendung 1 bereit...";
        ProjektTexte[0,3] = "Anwendung 1 (Testversion)";
        
        // Row 1 holds English. Rows 2 to 5 follow with Spanish, Portuguese, Italian and French,
        // each filling the same four columns.
        ProjektTexte[1,0] = "Application 1";
        ProjektTexte[1,1] = "Grafic example with use of the Basis-project within the .Net Multimedia-Projectworkspace." + Environment.NewLine + 
                            Environment.NewLine + "Please visit our side for developers on our Homepage www.devsite.example";
        ProjektTexte[1,2] = "Application 1 ready...";
        ProjektTexte[1,3] = "Application 1 (Trial version)";
        
        ProjektTexte[2,0] = "Aplicación 1";
        ProjektTexte[2,1] = "El ejemplo de Grafic con el uso del Base-proyecto dentro del .Net Multimedia-Projectworkspace." + Environment.NewLine + 
            Environment.NewLine + "Por favor visite nuestro lado para diseñadores en nuestra página de inicio www.devsite.example.";
        ProjektTexte[2,2] = "Aplicación 1 dispuesto...";
        ProjektTexte[2,3] = "Aplicación 1 (Versión de prueba)";
        
        ProjektTexte[3,0] = "Aplicação 1";
        ProjektTexte[3,1] = "Exemplo de Grafic com uso do Base-projeto dentro do .Net Multimídia-Projectworkspace." + Environment.NewLine + 
            Environment.NewLine + "Por favor visita nosso lado para fomentador em nossa homepage www.devsite.example.";
        ProjektTexte[3,2] = "Aplicação 1 disposto...";
        ProjektTexte[3,3] = "Aplicação 1 (Versão de teste)";
        
        ProjektTexte[4,0] = "Applicazione 1";
        ProjektTexte[4,1] = "Esempio di Grafic con uso del Base-progetto all'interno del .Net Multimedia-Projectworkspace." + Environment.NewLine + 
                            Environment.NewLine + "Per favore visiti il nostro lato per sviluppatore sulla nostra Homepage www.devsite.example.";
        ProjektTexte[4,2] = "Applicazione 1 disposto...";
        ProjektTexte[4,3] = "Applicazione 1 (Versione di prova)";
        
        ProjektTexte[5,0] = "Application 1";
        ProjektTexte[5,1] = "Exemple Grafic avec usage du Base projet dans le .Net Multimédia-Projectworkspace." + Environment.NewLine + 
                            Environment.NewLine + "S'il vous plaît visite notre côté pour développeurs sur notre page d'accueil www.devsite.example.";
        ProjektTexte[5,2] = "Application 1 prêt...";
        ProjektTexte[5,3] = "Application 1 (Version d'essai)";
        
        // Texte von Message.Box in Anw1_Ablaeufe.cs, Anw1_Dialoge.cs, Anw1_Umgebungslicht.cs oder Anw1_Ziele.cs
        MessageBoxTexte[0,0] = "Es steht leider kein Umgebungslichtsensor zur Verfügung.";
        // Column 0 holds the message for a missing ambient light sensor, and column 1 the message
        // for a missing acceleration sensor.
        MessageBoxTexte[0,1] = "Es steht kein Beschleunigungssensor zur Verfügung.";
        
        MessageBoxTexte[1,0] = "There is unfortunately no ambient light sensor.";
        MessageBoxTexte[1,1] = "There is no acceleration sensor.";
        
        MessageBoxTexte[2,0] = "Desafortunadamente no hay sensor de luz ambiental.";
        MessageBoxTexte[2,1] = "No hay ninguna sensor de aceleración.";
        
        MessageBoxTexte[3,0] = "Infelizmente não há sensor de luz ambiente.";
        MessageBoxTexte[3,1] = "Não há nenhum sensor de aceleração.";
        
        MessageBoxTexte[4,0] = "Sfortunatamente non c'è sensore di luce ambientale.";
        MessageBoxTexte[4,1] = "Non esiste un sensore di accelerazione.";
        
        MessageBoxTexte[5,0] = "Il n'y a malheureusement pas de capteur de lumière ambiante.";
        MessageBoxTexte[5,1] = "Il n'existe pas de capteur d'accélération.";
    }

    //-------------------------
	// die Texte
    //-------------------------
	public static readonly string[,] ProjektTexte = new string[6,4];
	/// <summary>
	/// Static, so all instances share these arrays and each construction overwrites the same cells
	/// with identical strings. Their sizes, 6 by 4 and 6 by 2, must cover every index written in
	/// the constructor, or construction throws IndexOutOfRangeException.
	/// </summary>
	public static readonly string[,] MessageBoxTexte = new string[6,2];
}



//--------------------------------------------------------
[System.CLSCompliant(true)]
public class ANW1_MENUE_TEXTE
{
    //-------------------------
    public ANW1_MENUE_TEXTE() { // Konstruktor

        // Kontextmenü Texte von Anwendung1
        KontextMenueTexte[0,0,0] = "&Raumgrafik";
        // The third index 0 holds the label, where the ampersand marks the WinForms mnemonic
        // letter. The third index 1 holds the description for that entry.
        KontextMenueTexte[0,0,1] = "zeigt die Auswahl der Hintergrundgrafik";

        // The second index 1 is the dialog entry; the context menu has only these two entries per
        // language.
        KontextMenueTexte[0,1,0] = "&Dialog...";
        KontextMenueTexte[0,1,1] = "öffnet das Dialogfenster der Anwendung";
        
        KontextMenueTexte[1,0,0] = "&Room-graphic";
        KontextMenueTexte[1,0,1] = "shows the selection of the background graphic";
        
        KontextMenueTexte[1,1,0] = "&Dialog...";
        KontextMenueTexte[1,1,1] = "opens the dialog-window of the application";
        
        KontextMenueTexte[2,0,0] = "&Espacio-gráfico";
        KontextMenueTexte[2,0,1] = "muestras la selección del gráfico del fondo";

        KontextMenueTexte[2,1,0] = "&Diálogo...";
        KontextMenueTexte[2,1,1] = "abre el diálogo-ventana de la aplicación";
        
        KontextMenueTexte[3,0,0] = "&Espaço-gráfico";
        KontextMenueTexte[3,0,1] = "visões a seleção do gráfico de fundo";
        
        KontextMenueTexte[3,1,0] = "&Diálogo...";
        KontextMenueTexte[3,1,1] = "abre o diálogo-janela da aplicação";
        
        KontextMenueTexte[4,0,0] = "&Spazio-grafico";
        KontextMenueTexte[4,0,1] = "viste la selezione dello sfondo grafico";
        
        KontextMenueTexte[4,1,0] = "&Dialogo...";
        KontextMenueTexte[4,1,1] = "apre la dialogo-finestra della applicazione";
        
        KontextMenueTexte[5,0,0] = "&Espace-graphique";
        KontextMenueTexte[5,0,1] = "montrez le choix de graphique d'arrière-plan";
        
        KontextMenueTexte[5,1,0] = "&Dialogue...";
        KontextMenueTexte[5,1,1] = "ouvrez la fenêtre de dialogue de l'application";

        // Hauptmenüs von Anwendung1
        Anw1MenueTexte[0,0,0] = "&Raumgrafik";
        // The main menu repeats the two context entries and adds a quit entry at second index 2.
        Anw1MenueTexte[0,0,1] = "zeigt die Auswahl der Hintergrundgrafik";

        Anw1MenueTexte[0,1,0] = "&Dialog...";
        Anw1MenueTexte[0,1,1] = "öffnet das Dialogfenster der Anwendung";

        Anw1MenueTexte[0,2,0] = "&Beenden !";
        Anw1MenueTexte[0,2,1] = "beendet die Anwendung";
        
        Anw1MenueTexte[1,0,0] = "&Room-graphic";
        Anw1MenueTexte[1,0,1] = "shows the selection of the background graphic";
        
        Anw1MenueTexte[1,1,0] = "&Dialog...";
        Anw1MenueTexte[1,1,1] = "opens the dialog-window of the application";

        Anw1MenueTexte[1,2,0] = "&Close !";
        Anw1MenueTexte[1,2,1] = "finishes the application";
        
        Anw1MenueTexte[2,0,0] = "&Espacio-gráfico";
        Anw1MenueTexte[2,0,1] = "muestras la selección del gráfico del fondo";

        Anw1MenueTexte[2,1,0] = "&Diálogo...";
        Anw1MenueTexte[2,1,1] = "abre el diálogo-ventana de la aplicación";

        Anw1MenueTexte[2,2,0] = "¡&Cerrar !";
        Anw1MenueTexte[2,2,1] = "acabados la aplicación";
        
        Anw1MenueTexte[3,0,0] = "&Espaço-gráfico";
        Anw1MenueTexte[3,0,1] = "visões a seleção do gráfico de fundo";
        
        Anw1MenueTexte[3,1,0] = "&Diálogo...";
        Anw1MenueTexte[3,1,1] = "abre o diálogo-janela da aplicação";
        
        Anw1MenueTexte[3,2,0] = "&Fim !";
        Anw1MenueTexte[3,2,1] = "fim a aplicação";
        
        Anw1MenueTexte[4,0,0] = "&Spazio-grafico";
        Anw1MenueTexte[4,0,1] = "viste la selezione dello sfondo grafico";
        
        Anw1MenueTexte[4,1,0] = "&Dialogo...";
        Anw1MenueTexte[4,1,1] = "apre la dialogo-finestra della applicazione";
        
        Anw1MenueTexte[4,2,0] = "&Fine !";
        Anw1MenueTexte[4,2,1] = "finite la applicazione";
        
        Anw1MenueTexte[5,0,0] = "&Espace-graphique";
        Anw1MenueTexte[5,0,1] = "montrez le choix de graphique d'arrière-plan";
        
        Anw1MenueTexte[5,1,0] = "&Dialogue...";
        Anw1MenueTexte[5,1,1] = "ouvrez la fenêtre de dialogue de l'application";

        Anw1MenueTexte[5,2,0] = "&Fin !";
        Anw1MenueTexte[5,2,1] = "finissez l'application";

        // Raumgrafikmenüs von Anwendung1
        RaumgrafikMenueTexte[0,0,0] = "&Pinsel";
        // The second index follows the same numbering as the Raumgrafik mode values listed in
        // ANW1_GLOBALS, from 0 for brush to 4 for none.
        RaumgrafikMenueTexte[0,0,1] = "zeichnet die Raumgrafik mit Pinselmustern und neuen Farben";

        RaumgrafikMenueTexte[0,1,0] = "&Muster";
        RaumgrafikMenueTexte[0,1,1] = "zeichnet zusätzlich Muster auf die Wandfarben";

        RaumgrafikMenueTexte[0,2,0] = "&Farben";
        RaumgrafikMenueTexte[0,2,1] = "zeichnet eine Raumgrafik mit neuen Wandfarben";

        RaumgrafikMenueTexte[0,3,0] = "&durchsichtig";
        RaumgrafikMenueTexte[0,3,1] = "zeichnet die Raumgrafik auf einem durchsichtigen Hintergrund";

        RaumgrafikMenueTexte[0,4,0] = "&keine";
        RaumgrafikMenueTexte[0,4,1] = "wählt einen einfarbigen Hintergrund ohne Raumgrafik";
        
        RaumgrafikMenueTexte[1,0,0] = "&Brush";
        RaumgrafikMenueTexte[1,0,1] = "draws the room graphic with brush patterns and new colors";

        RaumgrafikMenueTexte[1,1,0] = "&Patterns";
        RaumgrafikMenueTexte[1,1,1] = "draws in addition patterns on the wall colors";

        RaumgrafikMenueTexte[1,2,0] = "&colors";
        RaumgrafikMenueTexte[1,2,1] = "draws the room graphic with changed wall colors";

        RaumgrafikMenueTexte[1,3,0] = "&transparent";
        RaumgrafikMenueTexte[1,3,1] = "draws the room graphic on a transparent background";

        RaumgrafikMenueTexte[1,4,0] = "&none";
        RaumgrafikMenueTexte[1,4,1] = "selects a monochrom background without room graphic";
        
        RaumgrafikMenueTexte[2,0,0] = "&Cepillo";
        RaumgrafikMenueTexte[2,0,1] = "dibuja el gráfico habitación con motivos de pincel y colores nuevos";

        RaumgrafikMenueTexte[2,1,0] = "&Patrones";
        RaumgrafikMenueTexte[2,1,1] = "dibuja en los patrones de adición en los colores de pared";

        RaumgrafikMenueTexte[2,2,0] = "c&olores";
        RaumgrafikMenueTexte[2,2,1] = "dibuja un espacio gráfico con los colores cambiados";

        RaumgrafikMenueTexte[2,3,0] = "&transparente";
        RaumgrafikMenueTexte[2,3,1] = "dibuja el espacio gráfico en un fondo transparente";

        RaumgrafikMenueTexte[2,4,0] = "&ninguno";
        RaumgrafikMenueTexte[2,4,1] = "selecciona un fondo monocromático sin espacio gráfico";
        
        RaumgrafikMenueTexte[3,0,0] = "&Escova";
        RaumgrafikMenueTexte[3,0,1] = "desenha o espaço gráfico com padrões escova e novas cores";

        RaumgrafikMenueTexte[3,1,0] = "&Padrãos";
        RaumgrafikMenueTexte[3,1,1] = "desenha em padrões de adição sobre as cores da parede";

        RaumgrafikMenueTexte[3,2,0] = "&cores";
        RaumgrafikMenueTexte[3,2,1] = "desenha um espaço gráfico com cores mudadas";

        RaumgrafikMenueTexte[3,3,0] = "&transparente";
        RaumgrafikMenueTexte[3,3,1] = "desenha um espaço gráfico em um fundo transparente";

        RaumgrafikMenueTexte[3,4,0] = "&nenhum";
        RaumgrafikMenueTexte[3,4,1] = "seleciona um fundo monocromático sem espaço gráfico";
        
        RaumgrafikMenueTexte[4,0,0] = "Spazzola";
        RaumgrafikMenueTexte[4,0,1] = "disegnate la grafica di spazio con pattern pennello e nuovi colori";

        RaumgrafikMenueTexte[4,1,0] = "&Designi";
        RaumgrafikMenueTexte[4,1,1] = "richiama in modelli supplementare sui colori di muro";

        RaumgrafikMenueTexte[4,2,0] = "&Colori";
        RaumgrafikMenueTexte[4,2,1] = "disegnate una grafica di spazio con colori cambiati";

        RaumgrafikMenueTexte[4,3,0] = "&trasparente";
        RaumgrafikMenueTexte[4,3,1] = "disegnate una grafica di spazio su un sfondo trasparente";

        RaumgrafikMenueTexte[4,4,0] = "&nessuno";
        RaumgrafikMenueTexte[4,4,1] = "seleziona un sfondo monocromatico senza spazio grafico";
        
        RaumgrafikMenueTexte[5,0,0] = "Brosse";
        RaumgrafikMenueTexte[5,0,1] = "dessinez un art graphique d'espace avec modèles de brosse et de nouvelles couleurs";

        RaumgrafikMenueTexte[5,1,0] = "&Motifs";
        RaumgrafikMenueTexte[5,1,1] = "dessine des motifs additionnel sur les couleurs des murs";

        RaumgrafikMenueTexte[5,2,0] = "&couleurs";
        RaumgrafikMenueTexte[5,2,1] = "dessinez un art graphique d'espace avec les couleurs changées";

        RaumgrafikMenueTexte[5,3,0] = "&transparent";
        RaumgrafikMenueTexte[5,3,1] = "dessinez un art graphique d'espace sur une origine transparente";

        RaumgrafikMenueTexte[5,4,0] = "&aucun";
        RaumgrafikMenueTexte[5,4,1] = "sélectionne une origine monochrome sans espace graphique";
    } //Konstruktor END

    //-------------------------
	public static readonly string[,,] KontextMenueTexte =  new string[6,2,2];
	/// <summary>
	/// The dimensions are language by entry by label or description: 2 context entries, 3 main
	/// entries and 5 room graphic entries per language.
	/// </summary>
	public static readonly string[,,] Anw1MenueTexte =  new string[6,3,2];
	public static readonly string[,,] RaumgrafikMenueTexte =  new string[6,5,2];
}
