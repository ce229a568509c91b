/*
 * Holds the state shared across the basis project and, through its two base classes, the localized
 * menu, status bar and message box texts. Constructing BASIS_GLOBALS runs BASIS_MENUE_TEXTE first,
 * then BASIS_TEXTE, then its own body. Each base constructor fills static readonly tables, so the
 * texts exist only after the first instance is built, and every later instance rewrites them with
 * the same values. All text tables take the language as their first index, 0 German to 5 French,
 * while the language settings count from 1. Writing Pause forwards the new state to the
 * BASISPROJEKT passed to the constructor.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

namespace zenraTra
{
	//-------------------------------------------------------
	/// <summary>
	/// Globale Daten des Basisprojekts. Felder, die mit ref oder out übergeben werden, bleiben Felder.
	/// </summary>
	[CLSCompliant(true)]
	public class BASIS_GLOBALS : BASIS_TEXTE
	{
		/// <summary>
		/// Plain value types with public coordinates; a new or default instance is (0, 0, 0).
		/// PointF3D is the same with float coordinates.
		/// </summary>
		public struct Point3D
		{
			public int X, Y, Z;
		}
		public struct PointF3D
		{
			public float X, Y, Z;
		}

		/// <summary>
		/// The Pause setter calls through this reference, so writing Pause throws a
		/// NullReferenceException if the project passed to the constructor was null.
		/// </summary>
		public BASISPROJEKT BPrj;

		// Formelemente
		public Panel FormPanel;
		public VScrollProperties VSProps;
		public HScrollProperties HSProps;
		public StatusStrip StBar;
		public MenuStrip BasisHauptMenue;
		public ContextMenuStrip BasisKontextMenue;
		public ToolStripMenuItem[] HauptMenueItems, ProgrammMenueItems, BasisMenueItems, HilfeMenueItems,
								   SpracheMenueItems, HtSpracheMenueItems, KontextMenueItems;

		// Grafik
		public Bitmap BasisBitmap;
		public Graphics BitmapGrafik;
		public Graphics GDIPlus;
		public Size GDIPlusClientSize;
		/// <summary>
		/// Compared with the button slots in Seite_2_Texte, each value equals slot - 1 for the
		/// quality buttons and slot - 5 for the pixel offset buttons. The exception is kein, which
		/// is the last slot there but 0 here. Both fields stay 0 after construction.
		/// </summary>
		public int GrafikQualitaet;     // 0 = kein, 1 = Antialiasing, 2 = hoch, 3 = schnell
		public int PixelOffset;         // 0 = kein, 1 = halb, 2 = hoch, 3 = schnell
		/// <summary>
		/// The constructor does not touch these four flags, so they start false.
		/// </summary>
		public bool Grafik_Anzeige;
		public bool Multimedia_Anzeige;
		public bool Originalgroesse;
		public bool SymbolSize;

		// Einstellungen
		public int User_Language, Help_Language;    // 1 = Deutsch ... 6 = Französisch, Hilfe auch 7 = andere
		public bool BasisHauptMenueAnzeige;
		public bool StBarAnzeige;
		public bool Ausnahmemeldung;
		public bool TESTVERSION;
		public bool Kontrollmethode_Ok;
		public int EreignisAbfrageMax;
		public int DialogSeite;
		public long FileStreamPos;      // Position nach den Basiseinstellungen in der Init-Datei
		public int ProgrammNr;          // Nummer des Fensters im Multimedia Theater

		// Ablauf
		public int AufrufFilterAnz;     // Programmaufrufe in der letzten Sekunde
		public bool Pause_Aussetzen;
		public int catch_Ausnahmen;
		public StreamWriter SWriter;
		/// <summary>
		/// One generator is created with each instance, so all code drawing from it continues one
		/// sequence rather than starting new ones.
		/// </summary>
		public Random rand = new Random();

		/// <summary>
		/// Backing field of Pause. It starts false without passing through the setter, so
		/// BPrj.Pause_Methode is only called for values written through Pause.
		/// </summary>
		private bool Pause_Privat;
		/// <summary>
		/// Pause des Arbeitsthreads. Wie ANW1_GLOBALS.Raumgrafik setzt der Setter die Häkchen in
		/// beiden Menüs über BPrj.Pause_Methode, die beim Weiterlaufen auch die Multimedia-Anzeige beendet.
		/// </summary>
		public bool Pause
		{
			// Reading Pause returns only the stored field and never calls into BPrj.
			get { return Pause_Privat; }
			set
			{
				Pause_Privat = value;
				// The field is written before this call, so anything that reads Pause during
				// Pause_Methode already sees the new value. There is no check for an unchanged
				// value, so assigning the current state calls Pause_Methode again.
				BPrj.Pause_Methode(value);
			}
		}

		//---------------------------------------------------
		public BASIS_GLOBALS(BASISPROJEKT Basisprojekt)
		{
			BPrj = Basisprojekt;
			// Werte beim ersten Start, wie die Kontrollkästchen des Basis-Dialogs beginnen
			User_Language = Help_Language = 1;
			// Graphics quality, pixel offset and all other settings not named here keep their
			// defaults of 0, false or null.
			BasisHauptMenueAnzeige = true;
			StBarAnzeige = true;
			Ausnahmemeldung = true;
		}
	}



	//-------------------------------------------------------
	[CLSCompliant(true)]
	public class BASIS_TEXTE : BASIS_MENUE_TEXTE
	{
		//-----------------------
		public BASIS_TEXTE()
		{
			// Index layout: first index is the language, 0 German, 1 English, 2 Spanish, 3 Portuguese,
			// 4 Italian, 5 French. Second index: 0 title, 1 about text, 2 ready status, 3 its tool tip,
			// 4 tool tip over the name of a loaded multimedia file.
			BasisTexte[0,0] = "Basisprojekt";
			// Every language below sets all five slots, so, unlike MessageBoxTexte, no entry of
			// BasisTexte stays null.
			BasisTexte[0,1] = "Basisprojekt für Anwendungen mit Grafik, Druck und Multimedia.";
			BasisTexte[0,2] = "Basisprojekt bereit...";
			BasisTexte[0,3] = "Statusleiste: zeigt Hinweise zu den Menüpunkten";
			BasisTexte[0,4] = "Name der geladenen Multimediadatei";

			BasisTexte[1,0] = "Basis project";
			BasisTexte[1,1] = "Basis project for applications with graphics, printing and multimedia.";
			BasisTexte[1,2] = "Basis project ready...";
			BasisTexte[1,3] = "Status bar: shows hints for the menu items";
			BasisTexte[1,4] = "Name of the loaded multimedia file";

			BasisTexte[2,0] = "Proyecto base";
			BasisTexte[2,1] = "Proyecto base para aplicaciones con gráficos, impresión y multimedia.";
			BasisTexte[2,2] = "Proyecto base dispuesto...";
			BasisTexte[2,3] = "Barra de estado: muestra ayudas para los menús";
			BasisTexte[2,4] = "Nombre del archivo multimedia cargado";

			BasisTexte[3,0] = "Projeto base";
			BasisTexte[3,1] = "Projeto base para aplicações com gráficos, impressão e multimídia.";
			BasisTexte[3,2] = "Projeto base disposto...";
			BasisTexte[3,3] = "Barra de estado: mostra dicas para os menus";
			BasisTexte[3,4] = "Nome do arquivo multimídia carregado";

			BasisTexte[4,0] = "Progetto base";
			BasisTexte[4,1] = "Progetto base per applicazioni con grafica, stampa e multimedia.";
			BasisTexte[4,2] = "Progetto base disposto...";
			BasisTexte[4,3] = "Barra di stato: mostra suggerimenti per i menu";
			BasisTexte[4,4] = "Nome del file multimediale caricato";

			BasisTexte[5,0] = "Projet de base";
			BasisTexte[5,1] = "Projet de base pour des applications avec graphique, impression et multimédia.";
			BasisTexte[5,2] = "Projet de base prêt...";
			BasisTexte[5,3] = "Barre d'état : montre des aides pour les menus";
			BasisTexte[5,4] = "Nom du fichier multimédia chargé";

			// Second index: 0 multimedia file not loaded, 1 settings file not found (first start),
			// 2 settings not read, 3 settings not saved, 4 test-version notice, 5 the words after the
			// exception count shown on closing, 7 graphics not created. Index 6 is not used.
			MessageBoxTexte[0,0] = "Die Multimediadatei konnte nicht geladen werden.";
			MessageBoxTexte[0,1] = "Die Einstellungsdatei wurde nicht gefunden. Es gelten die Starteinstellungen.";
			MessageBoxTexte[0,2] = "Die Einstellungen konnten nicht gelesen werden.";
			MessageBoxTexte[0,3] = "Die Einstellungen konnten nicht gespeichert werden.";
			MessageBoxTexte[0,4] = "Dies ist die Testversion. Das Laden von Multimediadateien ist nicht möglich.";
			// The leading space separates this text from the count placed in front of it. With a
			// count of 3 it reads "3 Ausnahmen sind aufgetreten (siehe _Exceptions.txt)."
			MessageBoxTexte[0,5] = " Ausnahmen sind aufgetreten (siehe _Exceptions.txt).";
			MessageBoxTexte[0,7] = "Die Grafik konnte nicht erzeugt werden.";

			MessageBoxTexte[1,0] = "The multimedia file could not be loaded.";
			MessageBoxTexte[1,1] = "The settings file was not found. The start settings are used.";
			MessageBoxTexte[1,2] = "The settings could not be read.";
			MessageBoxTexte[1,3] = "The settings could not be saved.";
			MessageBoxTexte[1,4] = "This is the trial version. Multimedia files cannot be loaded.";
			MessageBoxTexte[1,5] = " exceptions have occurred (see _Exceptions.txt).";
			MessageBoxTexte[1,7] = "The graphics could not be created.";

			MessageBoxTexte[2,0] = "No se pudo cargar el archivo multimedia.";
			MessageBoxTexte[2,1] = "No se encontró el archivo de ajustes. Se usan los ajustes iniciales.";
			MessageBoxTexte[2,2] = "No se pudieron leer los ajustes.";
			MessageBoxTexte[2,3] = "No se pudieron guardar los ajustes.";
			MessageBoxTexte[2,4] = "Esta es la versión de prueba. No se pueden cargar archivos multimedia.";
			MessageBoxTexte[2,5] = " excepciones han ocurrido (ver _Exceptions.txt).";
			MessageBoxTexte[2,7] = "No se pudo crear el gráfico.";

			MessageBoxTexte[3,0] = "O arquivo multimídia não pôde ser carregado.";
			MessageBoxTexte[3,1] = "O arquivo de configurações não foi encontrado. Valem as configurações iniciais.";
			MessageBoxTexte[3,2] = "As configurações não puderam ser lidas.";
			MessageBoxTexte[3,3] = "As configurações não puderam ser salvas.";
			MessageBoxTexte[3,4] = "Esta é a versão de teste. Arquivos multimídia não podem ser carregados.";
			MessageBoxTexte[3,5] = " exceções ocorreram (ver _Exceptions.txt).";
			MessageBoxTexte[3,7] = "O gráfico não pôde ser criado.";

			MessageBoxTexte[4,0] = "Impossibile caricare il file multimediale.";
			MessageBoxTexte[4,1] = "Il file delle impostazioni non è stato trovato. Valgono le impostazioni iniziali.";
			MessageBoxTexte[4,2] = "Impossibile leggere le impostazioni.";
			MessageBoxTexte[4,3] = "Impossibile salvare le impostazioni.";
			MessageBoxTexte[4,4] = "Questa è la versione di prova. Non è possibile caricare file multimediali.";
			MessageBoxTexte[4,5] = " eccezioni si sono verificate (vedi _Exceptions.txt).";
			MessageBoxTexte[4,7] = "Impossibile creare la grafica.";

			MessageBoxTexte[5,0] = "Le fichier multimédia n'a pas pu être chargé.";
			MessageBoxTexte[5,1] = "Le fichier des réglages est introuvable. Les réglages de départ sont utilisés.";
			MessageBoxTexte[5,2] = "Les réglages n'ont pas pu être lus.";
			MessageBoxTexte[5,3] = "Les réglages n'ont pas pu être enregistrés.";
			MessageBoxTexte[5,4] = "Ceci est la version d'essai. Les fichiers multimédia ne peuvent pas être chargés.";
			MessageBoxTexte[5,5] = " exceptions sont survenues (voir _Exceptions.txt).";
			MessageBoxTexte[5,7] = "Le graphique n'a pas pu être créé.";
		}

		//-------------------------
		// die Texte
		//-------------------------
		public static readonly string[,] BasisTexte = new string[6,5];
		/// <summary>
		/// static readonly fixes only the array references. The constructor above writes into the
		/// elements, and each new instance writes them again. Eight slots per language let index 7
		/// fit, while index 6 is never assigned and reads as null.
		/// </summary>
		public static readonly string[,] MessageBoxTexte = new string[6,8];
	}



	//--------------------------------------------------------
	[CLSCompliant(true)]
	public class BASIS_MENUE_TEXTE
	{
		//-------------------------
		public BASIS_MENUE_TEXTE()
		{
			// Index layout is [language, item, part]; part 0 is the menu caption with & marking the
			// access key, part 1 is the status bar text. The item index is the ImageIndex of the
			// menu item.
			HauptMenueTexte[0,0,0] = "&Programm";
			HauptMenueTexte[0,0,1] = "zeigt die Menüpunkte des Programms";
			HauptMenueTexte[0,1,0] = "&Basis";
			HauptMenueTexte[0,1,1] = "zeigt die Menüpunkte des Basisprojekts";
			HauptMenueTexte[0,2,0] = "&Hilfe";
			HauptMenueTexte[0,2,1] = "zeigt die Menüpunkte der Hilfe";

			HauptMenueTexte[1,0,0] = "&Program";
			HauptMenueTexte[1,0,1] = "shows the menu items of the program";
			HauptMenueTexte[1,1,0] = "&Basis";
			HauptMenueTexte[1,1,1] = "shows the menu items of the basis project";
			HauptMenueTexte[1,2,0] = "&Help";
			HauptMenueTexte[1,2,1] = "shows the menu items of the help";

			HauptMenueTexte[2,0,0] = "&Programa";
			HauptMenueTexte[2,0,1] = "muestra los menús del programa";
			HauptMenueTexte[2,1,0] = "&Base";
			HauptMenueTexte[2,1,1] = "muestra los menús del proyecto base";
			// In Windows Forms the character after & becomes the access key and is drawn
			// underlined, so A&yuda answers to Y.
			HauptMenueTexte[2,2,0] = "A&yuda";
			HauptMenueTexte[2,2,1] = "muestra los menús de la ayuda";

			HauptMenueTexte[3,0,0] = "&Programa";
			HauptMenueTexte[3,0,1] = "mostra os menus do programa";
			HauptMenueTexte[3,1,0] = "&Base";
			HauptMenueTexte[3,1,1] = "mostra os menus do projeto base";
			HauptMenueTexte[3,2,0] = "A&juda";
			HauptMenueTexte[3,2,1] = "mostra os menus da ajuda";

			HauptMenueTexte[4,0,0] = "&Programma";
			HauptMenueTexte[4,0,1] = "mostra i menu del programma";
			HauptMenueTexte[4,1,0] = "&Base";
			HauptMenueTexte[4,1,1] = "mostra i menu del progetto base";
			HauptMenueTexte[4,2,0] = "A&iuto";
			HauptMenueTexte[4,2,1] = "mostra i menu dell'aiuto";

			HauptMenueTexte[5,0,0] = "&Programme";
			HauptMenueTexte[5,0,1] = "montre les menus du programme";
			HauptMenueTexte[5,1,0] = "&Base";
			HauptMenueTexte[5,1,1] = "montre les menus du projet de base";
			HauptMenueTexte[5,2,0] = "A&ide";
			HauptMenueTexte[5,2,1] = "montre les menus de l'aide";

			// Programm-Menü: only Pause; ANWENDUNG1 numbers its own items after it.
			ProgrammMenueTexte[0,0,0] = "&Pause";
			// The Programm menu table holds a single item, so its middle index is always 0.
			ProgrammMenueTexte[0,0,1] = "hält das Programm an oder lässt es weiterlaufen";
			ProgrammMenueTexte[1,0,0] = "&Pause";
			ProgrammMenueTexte[1,0,1] = "stops the program or lets it continue";
			ProgrammMenueTexte[2,0,0] = "&Pausa";
			ProgrammMenueTexte[2,0,1] = "detiene el programa o lo deja continuar";
			ProgrammMenueTexte[3,0,0] = "&Pausa";
			ProgrammMenueTexte[3,0,1] = "para o programa ou o deixa continuar";
			ProgrammMenueTexte[4,0,0] = "&Pausa";
			ProgrammMenueTexte[4,0,1] = "ferma il programma o lo lascia continuare";
			ProgrammMenueTexte[5,0,0] = "&Pause";
			ProgrammMenueTexte[5,0,1] = "arrête le programme ou le laisse continuer";

			// Basis-Menü: 0 dialog, 1 print, 2 save, 3 load multimedia, 4 original size, 5 status bar
			BasisMenueTexte[0,0,0] = "Basis-&Dialog...";
			BasisMenueTexte[0,0,1] = "öffnet den Dialog mit den Basiseinstellungen";
			BasisMenueTexte[0,1,0] = "&Drucken...";
			BasisMenueTexte[0,1,1] = "druckt das Bild";
			BasisMenueTexte[0,2,0] = "&Speichern...";
			BasisMenueTexte[0,2,1] = "speichert das Bild in einer Datei";
			BasisMenueTexte[0,3,0] = "&Multimedia laden...";
			BasisMenueTexte[0,3,1] = "lädt eine Bild-, Audio- oder Videodatei";
			BasisMenueTexte[0,4,0] = "&Originalgröße";
			BasisMenueTexte[0,4,1] = "zeigt das Bild in Originalgröße oder angepasst";
			BasisMenueTexte[0,5,0] = "S&tatusleiste";
			BasisMenueTexte[0,5,1] = "zeigt oder verbirgt die Statusleiste";

			BasisMenueTexte[1,0,0] = "Basis-&Dialog...";
			BasisMenueTexte[1,0,1] = "opens the dialog with the basis settings";
			BasisMenueTexte[1,1,0] = "&Print...";
			BasisMenueTexte[1,1,1] = "prints the picture";
			BasisMenueTexte[1,2,0] = "&Save...";
			BasisMenueTexte[1,2,1] = "saves the picture to a file";
			BasisMenueTexte[1,3,0] = "&Load multimedia...";
			BasisMenueTexte[1,3,1] = "loads an image, audio or video file";
			BasisMenueTexte[1,4,0] = "&Original size";
			BasisMenueTexte[1,4,1] = "shows the picture at original size or fitted";
			BasisMenueTexte[1,5,0] = "S&tatus bar";
			BasisMenueTexte[1,5,1] = "shows or hides the status bar";

			BasisMenueTexte[2,0,0] = "&Diálogo base...";
			BasisMenueTexte[2,0,1] = "abre el diálogo con los ajustes base";
			BasisMenueTexte[2,1,0] = "&Imprimir...";
			BasisMenueTexte[2,1,1] = "imprime la imagen";
			BasisMenueTexte[2,2,0] = "&Guardar...";
			BasisMenueTexte[2,2,1] = "guarda la imagen en un archivo";
			BasisMenueTexte[2,3,0] = "&Cargar multimedia...";
			BasisMenueTexte[2,3,1] = "carga un archivo de imagen, audio o vídeo";
			BasisMenueTexte[2,4,0] = "&Tamaño original";
			BasisMenueTexte[2,4,1] = "muestra la imagen en tamaño original o ajustada";
			BasisMenueTexte[2,5,0] = "&Barra de estado";
			BasisMenueTexte[2,5,1] = "muestra u oculta la barra de estado";

			BasisMenueTexte[3,0,0] = "&Diálogo base...";
			BasisMenueTexte[3,0,1] = "abre o diálogo com as configurações base";
			BasisMenueTexte[3,1,0] = "&Imprimir...";
			BasisMenueTexte[3,1,1] = "imprime a imagem";
			BasisMenueTexte[3,2,0] = "&Salvar...";
			BasisMenueTexte[3,2,1] = "salva a imagem em um arquivo";
			BasisMenueTexte[3,3,0] = "&Carregar multimídia...";
			BasisMenueTexte[3,3,1] = "carrega um arquivo de imagem, áudio ou vídeo";
			BasisMenueTexte[3,4,0] = "&Tamanho original";
			BasisMenueTexte[3,4,1] = "mostra a imagem em tamanho original ou ajustada";
			BasisMenueTexte[3,5,0] = "&Barra de estado";
			BasisMenueTexte[3,5,1] = "mostra ou oculta a barra de estado";

			BasisMenueTexte[4,0,0] = "&Dialogo base...";
			BasisMenueTexte[4,0,1] = "apre il dialogo con le impostazioni base";
			BasisMenueTexte[4,1,0] = "&Stampa...";
			BasisMenueTexte[4,1,1] = "stampa l'immagine";
			BasisMenueTexte[4,2,0] = "S&alva...";
			BasisMenueTexte[4,2,1] = "salva l'immagine in un file";
			BasisMenueTexte[4,3,0] = "&Carica multimedia...";
			BasisMenueTexte[4,3,1] = "carica un file di immagine, audio o video";
			BasisMenueTexte[4,4,0] = "&Dimensione originale";
			BasisMenueTexte[4,4,1] = "mostra l'immagine in dimensione originale o adattata";
			BasisMenueTexte[4,5,0] = "&Barra di stato";
			BasisMenueTexte[4,5,1] = "mostra o nasconde la barra di stato";

			BasisMenueTexte[5,0,0] = "&Dialogue de base...";
			BasisMenueTexte[5,0,1] = "ouvre le dialogue avec les réglages de base";
			BasisMenueTexte[5,1,0] = "&Imprimer...";
			BasisMenueTexte[5,1,1] = "imprime l'image";
			BasisMenueTexte[5,2,0] = "&Enregistrer...";
			BasisMenueTexte[5,2,1] = "enregistre l'image dans un fichier";
			BasisMenueTexte[5,3,0] = "&Charger multimédia...";
			BasisMenueTexte[5,3,1] = "charge un fichier image, audio ou vidéo";
			BasisMenueTexte[5,4,0] = "&Taille originale";
			BasisMenueTexte[5,4,1] = "montre l'image en taille originale ou ajustée";
			BasisMenueTexte[5,5,0] = "&Barre d'état";
			BasisMenueTexte[5,5,1] = "montre ou cache la barre d'état";

			// Hilfe-Menü: 0 languages, 1 introduction, 2 menu commands, 3 about
			HilfeMenueTexte[0,0,0] = "&Sprachen";
			HilfeMenueTexte[0,0,1] = "zeigt die Sprachen für die Programmbedienung";
			HilfeMenueTexte[0,1,0] = "&Einführung";
			HilfeMenueTexte[0,1,1] = "zeigt den Einführungstext";
			HilfeMenueTexte[0,2,0] = "&Menübefehle";
			HilfeMenueTexte[0,2,1] = "erläutert die Menübefehle";
			HilfeMenueTexte[0,3,0] = "&über...";
			HilfeMenueTexte[0,3,1] = "zeigt Informationen zum Programm";

			HilfeMenueTexte[1,0,0] = "&Languages";
			HilfeMenueTexte[1,0,1] = "shows the languages of the program";
			HilfeMenueTexte[1,1,0] = "&Introduction";
			HilfeMenueTexte[1,1,1] = "shows the introduction";
			HilfeMenueTexte[1,2,0] = "&Menu commands";
			HilfeMenueTexte[1,2,1] = "explains the menu commands";
			HilfeMenueTexte[1,3,0] = "&about...";
			HilfeMenueTexte[1,3,1] = "shows information about the program";

			HilfeMenueTexte[2,0,0] = "&Idiomas";
			HilfeMenueTexte[2,0,1] = "muestra los idiomas del programa";
			HilfeMenueTexte[2,1,0] = "&Introducción";
			HilfeMenueTexte[2,1,1] = "muestra la introducción";
			HilfeMenueTexte[2,2,0] = "&Comandos del menú";
			HilfeMenueTexte[2,2,1] = "explica los comandos del menú";
			HilfeMenueTexte[2,3,0] = "&sobre...";
			HilfeMenueTexte[2,3,1] = "muestra información sobre el programa";

			HilfeMenueTexte[3,0,0] = "&Idiomas";
			HilfeMenueTexte[3,0,1] = "mostra os idiomas do programa";
			HilfeMenueTexte[3,1,0] = "&Introdução";
			HilfeMenueTexte[3,1,1] = "mostra a introdução";
			HilfeMenueTexte[3,2,0] = "&Comandos do menu";
			HilfeMenueTexte[3,2,1] = "explica os comandos do menu";
			HilfeMenueTexte[3,3,0] = "&sobre...";
			HilfeMenueTexte[3,3,1] = "mostra informações sobre o programa";

			HilfeMenueTexte[4,0,0] = "&Lingue";
			HilfeMenueTexte[4,0,1] = "mostra le lingue del programma";
			HilfeMenueTexte[4,1,0] = "&Introduzione";
			HilfeMenueTexte[4,1,1] = "mostra l'introduzione";
			HilfeMenueTexte[4,2,0] = "&Comandi del menu";
			HilfeMenueTexte[4,2,1] = "spiega i comandi del menu";
			HilfeMenueTexte[4,3,0] = "&su...";
			HilfeMenueTexte[4,3,1] = "mostra informazioni sul programma";

			HilfeMenueTexte[5,0,0] = "&Langues";
			HilfeMenueTexte[5,0,1] = "montre les langues du programme";
			HilfeMenueTexte[5,1,0] = "&Introduction";
			HilfeMenueTexte[5,1,1] = "montre l'introduction";
			HilfeMenueTexte[5,2,0] = "&Commandes du menu";
			HilfeMenueTexte[5,2,1] = "explique les commandes du menu";
			HilfeMenueTexte[5,3,0] = "&au sujet de...";
			HilfeMenueTexte[5,3,1] = "montre des informations sur le programme";

			// Sprachen: items 0 to 5 are the user languages, item 6 holds the help-text submenu.
			string[,] Sprachen =
			{
				{ "&Deutsch", "&Englisch", "&Spanisch", "&Portugiesisch", "&Italienisch", "&Französisch", "&Hilfetext", "&andere" },
				{ "&German", "&English", "&Spanish", "&Portuguese", "&Italian", "&French", "&Help text", "&other" },
				{ "&Alemán", "&Inglés", "&Español", "&Portugués", "&Italiano", "&Francés", "Texto de a&yuda", "&otro" },
				{ "&Alemão", "&Inglês", "&Espanhol", "&Português", "I&taliano", "&Francês", "Texto de a&juda", "&outro" },
				{ "&Tedesco", "&Inglese", "&Spagnolo", "&Portoghese", "&Italiano", "&Francese", "&Testo di aiuto", "&altro" },
				{ "&Allemand", "A&nglais", "&Espagnol", "&Portugais", "&Italien", "&Français", "&Texte d'aide", "&autre" }
			};
			// These hints are indexed by language only: every item of the user-language list
			// shares one hint, and every item of the help-language list shares the matching
			// HtSpracheHinweis entry.
			string[] SpracheHinweis =
			{
				"wählt diese Sprache für die Bedienung", "selects this language for the program",
				"elige este idioma para el programa", "escolhe este idioma para o programa",
				"sceglie questa lingua per il programma", "choisit cette langue pour le programme"
			};
			// Used only for item 6 of the user-language menu, the Sprachen column 6 entry.
			string[] HilfetextHinweis =
			{
				"zeigt die Sprachen für den Hilfetext", "shows the languages of the help text",
				"muestra los idiomas del texto de ayuda", "mostra os idiomas do texto de ajuda",
				"mostra le lingue del testo di aiuto", "montre les langues du texte d'aide"
			};
			string[] HtSpracheHinweis =
			{
				"zeigt den Hilfetext in dieser Sprache", "shows the help text in this language",
				"muestra el texto de ayuda en este idioma", "mostra o texto de ajuda neste idioma",
				"mostra il testo di aiuto in questa lingua", "montre le texte d'aide dans cette langue"
			};
			// Lang selects both the row of Sprachen and the entry of the three hint arrays, so all
			// of them must keep the same language order, German first and French last.
			for (int Lang = 0; Lang < 6; Lang++)
			{
				// x covers the six languages present in both menus. Item 6 is handled after the
				// loop because the two menus differ there.
				for (int x = 0; x < 6; x++)
				{
					// The chained assignment gives both menus identical captions for items 0 to 5;
					// they differ only in their hints.
					SpracheMenueTexte[Lang,x,0] = HtSpracheMenueTexte[Lang,x,0] = Sprachen[Lang,x];
					SpracheMenueTexte[Lang,x,1] = SpracheHinweis[Lang];
					HtSpracheMenueTexte[Lang,x,1] = HtSpracheHinweis[Lang];
				}
				// The user-language menu gets column 6, the help-text entry, while the
				// help-language menu gets column 7, the word for other. So help item 6 plus one
				// gives the value 7 that Help_Language uses for other. Column 7 is read nowhere
				// else.
				SpracheMenueTexte[Lang,6,0] = Sprachen[Lang,6];
				SpracheMenueTexte[Lang,6,1] = HilfetextHinweis[Lang];
				HtSpracheMenueTexte[Lang,6,0] = Sprachen[Lang,7];
				HtSpracheMenueTexte[Lang,6,1] = HtSpracheHinweis[Lang];
			}

			// Kontextmenü: 0 pause, 1 dialog, 2 print, 3 save; ANWENDUNG1 numbers its items after them.
			for (int Lang = 0; Lang < 6; Lang++)
			{
				// Copies from ProgrammMenueTexte and BasisMenueTexte, which this constructor fills
				// above. On the first construction, moving this loop above those assignments would
				// copy nulls.
				KontextMenueTexte[Lang,0,0] = ProgrammMenueTexte[Lang,0,0];
				KontextMenueTexte[Lang,0,1] = ProgrammMenueTexte[Lang,0,1];
				// Items 1 to 3 take Basis items 0 to 2; for x = 3 the context menu gets the save
				// texts from BasisMenueTexte[Lang,2].
				for (int x = 1; x < 4; x++)
				{
					KontextMenueTexte[Lang,x,0] = BasisMenueTexte[Lang,x - 1,0];
					KontextMenueTexte[Lang,x,1] = BasisMenueTexte[Lang,x - 1,1];
				}
			}
		}

		//-------------------------
		public static readonly string[,,] HauptMenueTexte = new string[6,3,2];
		public static readonly string[,,] ProgrammMenueTexte = new string[6,1,2];
		/// <summary>
		/// Six Basis items; the context menu borrows the first three of them.
		/// </summary>
		public static readonly string[,,] BasisMenueTexte = new string[6,6,2];
		public static readonly string[,,] HilfeMenueTexte = new string[6,4,2];
		/// <summary>
		/// Seven items: six languages plus one extra entry, matching the filling loop above.
		/// HtSpracheMenueTexte uses the same shape.
		/// </summary>
		public static readonly string[,,] SpracheMenueTexte = new string[6,7,2];
		public static readonly string[,,] HtSpracheMenueTexte = new string[6,7,2];
		/// <summary>
		/// Four items per language: one copied from the Programm menu and three from the Basis
		/// menu.
		/// </summary>
		public static readonly string[,,] KontextMenueTexte = new string[6,4,2];
	}
}
