/*
 * Builds the captions, tooltips and F1 help texts of the three-page basis dialog in six languages.
 * The constructor declares one compact source table per page, in which every language row holds
 * that page's strings in a fixed order. A single loop over the languages then spreads those
 * strings into the public arrays, reusing shared tooltips and help strings across several buttons.
 * Slots that have no text stay null. Each instance fills its own arrays, so two instances share
 * nothing.
 */
using System;

namespace zenraTra
{
	/// <summary>
	/// Sprachabhängige Texte des Basis-Dialogs. Erster Index: 0 Deutsch, 1 Englisch, 2 Spanisch,
	/// 3 Portugiesisch, 4 Italienisch, 5 Französisch. Bei den Seiten ist der letzte Index 0 die
	/// Beschriftung, 1 der Tooltip und 2 der Hilfetext (F1).
	/// </summary>
	[CLSCompliant(true)]
	public class BASIS_DIALOG_TEXTE
	{
		/// <summary>0 Titel, 1 bis 3 die Dialogseiten, 4 Hilfetext ohne eigene Hilfe</summary>
		public string[,] Dialogtexte = new string[6,5];
		/// <summary>0 OK, 1 Abbrechen</summary>
		public string[,,] Basistexte = new string[6,2,2];
		/// <summary>0 Hauptmenü, 1 Statusleiste, 2 Sichtbarkeit, 3 transparenter Hintergrund, 4 Ausnahmen melden, 5 über...</summary>
		public string[,,] Seite_1_Texte = new string[6,6,3];
		/// <summary>0 Qualitätsmodus, 1 Pixelausgleich, 2 Antialiasing, 3 hoch, 4 schnell, 5 kein, 6 halb, 7 hoch, 8 schnell, 9 kein</summary>
		public string[,,] Seite_2_Texte = new string[6,10,2];
		/// <summary>0 Bedienersprache, 1 Hilfetextsprache, 2 bis 7 die Bedienersprachen, 8 bis 14 die Hilfetextsprachen</summary>
		public string[,,] Seite_3_Texte = new string[6,15,3];

		public BASIS_DIALOG_TEXTE()
		{
			// All rows of a rectangular initializer must have the same length, so adding a string
			// to one language without the others fails to compile. A string in the wrong column,
			// however, compiles and only shows up as a wrong caption.
			string[,] Dialog =
			{
				{ "Basis-Einstellungen", "Basis", "Grafik", "Sprache",
				  "Für diese Auswahl gibt es keinen weiteren Hilfetext.\nBitte verwenden Sie die Kontexthilfe mit dem Mauszeiger." },
				{ "Basis settings", "Basis", "Graphics", "Language",
				  "There is no further help text for this selection.\nPlease use the context help with the mouse pointer." },
				{ "Ajustes base", "Base", "Gráfico", "Idioma",
				  "No hay más texto de ayuda para esta selección.\nPor favor use la ayuda contextual con el ratón." },
				{ "Configurações base", "Base", "Gráfico", "Idioma",
				  "Não há mais texto de ajuda para esta seleção.\nPor favor use a ajuda contextual com o mouse." },
				{ "Impostazioni base", "Base", "Grafica", "Lingua",
				  "Non c'è altro testo di aiuto per questa scelta.\nPer favore usi l'aiuto contestuale con il mouse." },
				{ "Réglages de base", "Base", "Graphique", "Langue",
				  "Il n'y a pas d'autre texte d'aide pour ce choix.\nS'il vous plaît utilisez l'aide contextuelle avec la souris." }
			};
			// Four columns per language: the caption and tooltip of OK, then the caption and
			// tooltip of Cancel. The assignments below split them into the [button, part] pairs of
			// Basistexte.
			string[,] Knoepfe =
			{
				{ "OK", "übernimmt die Einstellungen", "Abbrechen", "schließt den Dialog ohne Änderungen" },
				{ "OK", "applies the settings", "Cancel", "closes the dialog without changes" },
				{ "OK", "aplica los ajustes", "Cancelar", "cierra el diálogo sin cambios" },
				{ "OK", "aplica as configurações", "Cancelar", "fecha o diálogo sem alterações" },
				{ "OK", "applica le impostazioni", "Annullare", "chiude il dialogo senza modifiche" },
				{ "OK", "applique les réglages", "Annuler", "ferme le dialogue sans modifications" }
			};
			// Fourteen strings per language, in dialog order: a caption and a tooltip for each of
			// the six items, with a third help string placed directly after the tooltip of
			// Sichtbarkeit and of Ausnahmen melden. The read cursor in the loop below depends on
			// exactly this order.
			string[,] Seite1 =
			{
				{ "Hauptmenü", "zeigt das Hauptmenü", "Statusleiste", "zeigt die Statusleiste",
				  "Sichtbarkeit", "Sichtbarkeit des Fensters in Prozent",
				  "Mit 100 % ist das Fenster ganz sichtbar, mit kleineren Werten scheint der Hintergrund durch.",
				  "transparenter Hintergrund", "die Hintergrundfarbe wird durchsichtig",
				  "Ausnahmen melden", "zeigt beim Beenden die Anzahl der Ausnahmen",
				  "Ausnahmen werden in die Datei _Exceptions.txt im Programmordner geschrieben.",
				  "über...", "zeigt Informationen zum Programm" },
				{ "Main menu", "shows the main menu", "Status bar", "shows the status bar",
				  "Visibility", "visibility of the window in percent",
				  "At 100 % the window is fully visible, with smaller values the background shows through.",
				  "transparent background", "the background colour becomes transparent",
				  "Report exceptions", "shows the number of exceptions on closing",
				  "Exceptions are written to the file _Exceptions.txt in the program folder.",
				  "about...", "shows information about the program" },
				{ "Menú principal", "muestra el menú principal", "Barra de estado", "muestra la barra de estado",
				  "Visibilidad", "visibilidad de la ventana en por ciento",
				  "Con 100 % la ventana es del todo visible, con valores menores se ve el fondo.",
				  "fondo transparente", "el color de fondo se vuelve transparente",
				  "Informar excepciones", "muestra el número de excepciones al cerrar",
				  "Las excepciones se escriben en el archivo _Exceptions.txt en la carpeta del programa.",
				  "sobre...", "muestra información sobre el programa" },
				{ "Menu principal", "mostra o menu principal", "Barra de estado", "mostra a barra de estado",
				  "Visibilidade", "visibilidade da janela em por cento",
				  "Com 100 % a janela é toda visível, com valores menores o fundo aparece.",
				  "fundo transparente", "a cor de fundo fica transparente",
				  "Informar exceções", "mostra o número de exceções ao fechar",
				  "As exceções são escritas no arquivo _Exceptions.txt na pasta do programa.",
				  "sobre...", "mostra informações sobre o programa" },
				{ "Menu principale", "mostra il menu principale", "Barra di stato", "mostra la barra di stato",
				  "Visibilità", "visibilità della finestra in percento",
				  "Con 100 % la finestra è del tutto visibile, con valori minori si vede lo sfondo.",
				  "sfondo trasparente", "il colore di sfondo diventa trasparente",
				  "Segnalare eccezioni", "mostra il numero di eccezioni alla chiusura",
				  "Le eccezioni vengono scritte nel file _Exceptions.txt nella cartella del programma.",
				  "su...", "mostra informazioni sul programma" },
				{ "Menu principal", "montre le menu principal", "Barre d'état", "montre la barre d'état",
				  "Visibilité", "visibilité de la fenêtre en pour cent",
				  "À 100 % la fenêtre est toute visible, avec des valeurs plus petites le fond transparaît.",
				  "fond transparent", "la couleur de fond devient transparente",
				  "Signaler exceptions", "montre le nombre d'exceptions à la fermeture",
				  "Les exceptions sont écrites dans le fichier _Exceptions.txt du dossier du programme.",
				  "au sujet de...", "montre des informations sur le programme" }
			};
			// Twelve strings per language: the caption and tooltip of the quality group, the
			// caption and tooltip of the pixel offset group, then eight button captions, four per
			// group. The buttons carry no tooltip of their own.
			string[,] Seite2 =
			{
				{ "Qualitätsmodus", "Glättung der Grafik", "Pixelausgleichmodus", "Versatz der Pixel beim Zeichnen",
				  "Antialiasing", "hoch", "schnell", "kein", "halb", "hoch", "schnell", "kein" },
				{ "Quality mode", "smoothing of the graphics", "Pixel offset mode", "offset of the pixels when drawing",
				  "Antialiasing", "high", "fast", "none", "half", "high", "fast", "none" },
				{ "Modo de calidad", "suavizado del gráfico", "Modo de píxeles", "desplazamiento de los píxeles al dibujar",
				  "Antialiasing", "alta", "rápida", "ninguno", "medio", "alto", "rápido", "ninguno" },
				{ "Modo de qualidade", "suavização do gráfico", "Modo de pixels", "deslocamento dos pixels ao desenhar",
				  "Antialiasing", "alta", "rápida", "nenhum", "meio", "alto", "rápido", "nenhum" },
				{ "Modo qualità", "smussatura della grafica", "Modo pixel", "spostamento dei pixel nel disegno",
				  "Antialiasing", "alta", "veloce", "nessuno", "mezzo", "alto", "veloce", "nessuno" },
				{ "Mode qualité", "lissage du graphique", "Mode pixels", "décalage des pixels au dessin",
				  "Antialiasing", "haute", "rapide", "aucun", "demi", "haut", "rapide", "aucun" }
			};
			// Thirteen strings per language: the two group captions with their tooltips, six
			// language names, the word for other languages, one tooltip shared by all
			// user-language buttons and one help string shared by all help-language buttons.
			string[,] Seite3 =
			{
				{ "Bedienersprache", "Sprache der Menüs und Dialoge", "Hilfetextsprache", "Sprache der Hilfedatei",
				  "Deutsch", "Englisch", "Spanisch", "Portugies.", "Italienisch", "Französisch", "andere",
				  "wählt diese Sprache", "Die Hilfe wird aus der Datei dieser Sprache gezeigt." },
				{ "User language", "language of the menus and dialogs", "Help text language", "language of the help file",
				  "German", "English", "Spanish", "Portuguese", "Italian", "French", "other",
				  "selects this language", "The help is shown from the file of this language." },
				{ "Idioma del usuario", "idioma de los menús y diálogos", "Idioma de ayuda", "idioma del archivo de ayuda",
				  "Alemán", "Inglés", "Español", "Portugués", "Italiano", "Francés", "otro",
				  "elige este idioma", "La ayuda se muestra del archivo de este idioma." },
				{ "Idioma do usuário", "idioma dos menus e diálogos", "Idioma da ajuda", "idioma do arquivo de ajuda",
				  "Alemão", "Inglês", "Espanhol", "Português", "Italiano", "Francês", "outro",
				  "escolhe este idioma", "A ajuda é mostrada do arquivo deste idioma." },
				{ "Lingua utente", "lingua dei menu e dialoghi", "Lingua dell'aiuto", "lingua del file di aiuto",
				  "Tedesco", "Inglese", "Spagnolo", "Portoghese", "Italiano", "Francese", "altro",
				  "sceglie questa lingua", "L'aiuto viene mostrato dal file di questa lingua." },
				{ "Langue d'utilisateur", "langue des menus et dialogues", "Langue de l'aide", "langue du fichier d'aide",
				  "Allemand", "Anglais", "Espagnol", "Portugais", "Italien", "Français", "autre",
				  "choisit cette langue", "L'aide est montrée du fichier de cette langue." }
			};

			// Lang runs over the six rows of every source table. The target arrays also have 6 as
			// their first dimension, so the two ranges match.
			for (int Lang = 0; Lang < 6; Lang++)
			{
				for (int x = 0; x < 5; x++)
					Dialogtexte[Lang,x] = Dialog[Lang,x];

				Basistexte[Lang,0,0] = Knoepfe[Lang,0];
				Basistexte[Lang,0,1] = Knoepfe[Lang,1];
				Basistexte[Lang,1,0] = Knoepfe[Lang,2];
				Basistexte[Lang,1,1] = Knoepfe[Lang,3];

				// Seite 1: help strings only for the visibility and the exception report
				int i = 0;
				// i is a read cursor into Seite1 that advances by two per item, or by three for
				// items 2 and 4. Traced: item 2 reads 4, 5 and 6, item 4 reads 9, 10 and 11, and
				// item 5 ends at 13, the last string. Items 0, 1, 3 and 5 keep a null help text.
				for (int x = 0; x < 6; x++)
				{
					Seite_1_Texte[Lang,x,0] = Seite1[Lang,i++];
					Seite_1_Texte[Lang,x,1] = Seite1[Lang,i++];
					if (x == 2 || x == 4)
						Seite_1_Texte[Lang,x,2] = Seite1[Lang,i++];
				}

				// Seite 2: the two groups, then four quality and four pixel offset buttons
				Seite_2_Texte[Lang,0,0] = Seite2[Lang,0];
				Seite_2_Texte[Lang,0,1] = Seite2[Lang,1];
				Seite_2_Texte[Lang,1,0] = Seite2[Lang,2];
				Seite_2_Texte[Lang,1,1] = Seite2[Lang,3];
				// Slots 2 to 9 take source columns 4 to 11, so slot x reads column x + 2. For x =
				// 6 that is column 8, halb, the first pixel offset button.
				for (int x = 2; x < 10; x++)
				{
					Seite_2_Texte[Lang,x,0] = Seite2[Lang,x + 2];
					// Slots 2 to 5 belong to the quality group and reuse its tooltip from column
					// 1. Slots 6 to 9 reuse the pixel offset tooltip from column 3.
					Seite_2_Texte[Lang,x,1] = (x < 6 ? Seite2[Lang,1] : Seite2[Lang,3]);
				}

				// Seite 3: the two groups, six user languages, six help languages and "other"
				Seite_3_Texte[Lang,0,0] = Seite3[Lang,0];
				Seite_3_Texte[Lang,0,1] = Seite3[Lang,1];
				Seite_3_Texte[Lang,1,0] = Seite3[Lang,2];
				Seite_3_Texte[Lang,1,1] = Seite3[Lang,3];
				// x counts seven source names, columns 4 to 10. The six languages fill both lists,
				// while the seventh, the word for other, goes only into the help list. As a
				// result, slots 2 to 7 hold user languages and slots 8 to 14 hold help languages.
				for (int x = 0; x < 7; x++)
				{
					if (x < 6)
					{
						// All user-language buttons share the tooltip in column 11 and get no help
						// string, so their third part stays null.
						Seite_3_Texte[Lang,x + 2,0] = Seite3[Lang,x + 4];
						Seite_3_Texte[Lang,x + 2,1] = Seite3[Lang,11];
					}
					// Help-language buttons reuse the group tooltip from column 3 and share the
					// help string in column 12. For x = 6, slot 14 receives the word for other
					// from column 10.
					Seite_3_Texte[Lang,x + 8,0] = Seite3[Lang,x + 4];
					Seite_3_Texte[Lang,x + 8,1] = Seite3[Lang,3];
					Seite_3_Texte[Lang,x + 8,2] = Seite3[Lang,12];
				}
			}
		}
	}
}
