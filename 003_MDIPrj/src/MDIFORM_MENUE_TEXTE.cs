/*
 * Holds the menu captions and matching status-line texts for six interface languages, in seven
 * public three-dimensional string arrays: one each for the main menu, the program menu, the
 * configuration submenu, the forms menu, the help menu, the language menu and the help-text
 * language menu. The constructor fills every slot of every array, so a newly built instance has no
 * null entries. A caller reads one text as array[language, item position, text type]. The language
 * index runs 0–5 for German, English, Spanish, Portuguese, Italian and French. Text type 0 is the
 * caption and 1 the status-line text. The class only stores strings; it neither reads nor applies
 * them itself.
 */
using System;

namespace MDIPrj
{
    /// <summary>
    /// Speicherklasse für Menütexte
    /// </summary>
    [CLSCompliant(true)]
    public class MDIFORM_MENUE_TEXTE
    {
        /// <summary>
        /// Menütexte o.a.
        /// </summary>
        public string[,,] HauptMenueTexte = new string[6,3,2];
        /// <summary>
        /// Menütexte o.a.
        /// </summary>
        public string[,,] ProgrammMenueTexte = new string[6,6,2];
        /// <summary>
        /// Menütexte o.a.
        /// </summary>
        public string[,,] KonfigurationsMenueTexte = new string[6,7,2];
        /// <summary>
        /// Menütexte o.a.
        /// </summary>
        public string[,,] FormenMenueTexte = new string[6,8,2];
        /// <summary>
        /// Menütexte o.a.
        /// </summary>
        public string[,,] HilfeMenueTexte = new string[6,4,2];
        /// <summary>
        /// Menütexte o.a.
        /// </summary>
        public string[,,] SpracheMenueTexte = new string[6, 7, 2];
        /// <summary>
        /// Menütexte o.a.
        /// </summary>
        public string[,,] HtSpracheMenueTexte = new string[6, 7, 2];

	    /// <summary>
        /// Initialisieren der Menütexte.<br/>
        /// Der dritte Index ist bei allen Arrays '2'.<br/>
	    /// Der erste Index bestimmt die Sprache.<br/>
        /// Der erste Index ist 0 für Deutsch, 1 für Englisch, 2 für Spanisch, 3 für Portugiesisch, 
        ///                        4 für Italienisch, 5 für Französisch.<br/>
        /// Der dritte Index bestimmt den Texttyp:<br/>
        /// 0 = Menütitel<br/>
        /// 1 = Statuszeilentext
        /// </summary>
        public MDIFORM_MENUE_TEXTE()
        {
            #region Hauptmenüs
            // Deutsch
            HauptMenueTexte[0,0,0] = "&Programm";
            // Third index 1 is the status-line text that belongs to the caption set just above at
            // third index 0. Each main item in each language gets both slots filled.
            // HauptMenueTexte was created with a second dimension of 3, so item positions 0–2 are
            // the only valid ones; reading [0,3,0] throws IndexOutOfRangeException rather than
            // returning null.
            HauptMenueTexte[0,0,1] = "zeigt die Auswahl der Programm-Menüpunkte";
            // The '&' in a caption sits directly before the letter meant as the menu access key,
            // so "&Formen" marks F. Status texts carry no '&' because they are never shown as menu
            // captions.
            HauptMenueTexte[0,1,0] = "&Formen";
            HauptMenueTexte[0,1,1] = "zeigt die Auswahl der Formen-Menüpunkte";
            // Position 2 is the last main-menu item. With this pair, German (first index 0) is
            // complete: 3 items × 2 text types = 6 strings.
            HauptMenueTexte[0,2,0] = "&Hilfe";
            HauptMenueTexte[0,2,1] = "zeigt die Auswahl der Hilfe-Menüpunkte";
            // Englisch
            HauptMenueTexte[1,0,0] = "&Program";
            // The English row repeats the German item order exactly. A caller can therefore switch
            // languages by changing only the first index: [0,1,0] is "&Formen" and [1,1,0] is
            // "&Forms", both at item position 1.
            HauptMenueTexte[1,0,1] = "shows the menu items of program";
            HauptMenueTexte[1,1,0] = "&Forms";
            HauptMenueTexte[1,1,1] = "shows the forms menu items";
            // The access-key letter comes from the translated word. Here English marks H for
            // position 2, where German marks H as well, but other rows pick a different letter for
            // the same position.
            HauptMenueTexte[1,2,0] = "&Help";
            HauptMenueTexte[1,2,1] = "shows the Help menu items";
            // Spanisch
            HauptMenueTexte[2,0,0] = "&Programa";
            // Spanish is first index 2. Item positions keep the same menu meaning as in German,
            // but the caption at position 2 is "&Ayuda", so its access key is A rather than H.
            HauptMenueTexte[2,0,1] = "muestras los puntos del menú programa";
            HauptMenueTexte[2,1,0] = "&Formas";
            HauptMenueTexte[2,1,1] = "muestras los menú-puntos de la formas";
            HauptMenueTexte[2,2,0] = "&Ayuda";
            HauptMenueTexte[2,2,1] = "muestras los menú-puntos de la ayuda";
            // Protugiesisch
            HauptMenueTexte[3,0,0] = "&Programa";
            // Portuguese is first index 3. Its captions for positions 0 and 1 are equal to the
            // Spanish ones, but they are separate assignments, so either row can be changed
            // without touching the other.
            HauptMenueTexte[3,0,1] = "visões os pontos de cardápio programa";
            HauptMenueTexte[3,1,0] = "&Formas";
            HauptMenueTexte[3,1,1] = "visões os pontos de cardápio de formas";
            HauptMenueTexte[3,2,0] = "&Ajuda";
            HauptMenueTexte[3,2,1] = "mostrar os cardápio-pontos de ajuda";
            // Italienisch
            HauptMenueTexte[4,0,0] = "&Programma";
            // Italian is first index 4. Its status texts follow the same item order as every other
            // row: program, forms, help.
            HauptMenueTexte[4,0,1] = "viste la scelta dei punti di menu del programma";
            HauptMenueTexte[4,1,0] = "&Forme";
            HauptMenueTexte[4,1,1] = "mostrate la scelta dei punti di menu di forme";
            HauptMenueTexte[4,2,0] = "&Aiuto";
            HauptMenueTexte[4,2,1] = "mostrate la scelta dei punti di menu di aiuto";
            // Französisch
            HauptMenueTexte[5,0,0] = "&Programme";
            // French is first index 5, the highest valid language index, because the first
            // dimension has size 6. A language value of 6 or more, or a negative one, throws on
            // access. After this block all 36 entries of HauptMenueTexte (6×3×2) are set.
            HauptMenueTexte[5,0,1] = "montrez le choix des points de menu du programme";
            HauptMenueTexte[5,1,0] = "&Formes";
            HauptMenueTexte[5,1,1] = "montrez le choix des points de menu de formes";
            HauptMenueTexte[5,2,0] = "&Aide";
            HauptMenueTexte[5,2,1] = "montrez le choix des points de menu de aide";
            #endregion
            #region // Programm-Menüpunkte
            // Deutsch
            ProgrammMenueTexte[0,0,0] = "&Anwendung 1 !";
            // ProgrammMenueTexte was created as [6,6,2], so it holds six items per language. In
            // this row, captions ending in " !" are those whose status text describes a direct
            // action. Position 2, "&Konfiguration", has no such ending, and its status text
            // describes showing a submenu instead.
            ProgrammMenueTexte[0,0,1] = "öffnet eine Form von der Anwendung 1";
            ProgrammMenueTexte[0,1,0] = "&Basisprogramm !";
            ProgrammMenueTexte[0,1,1] = "öffnet eine Form des Basisprogramms";
            // Position 2 is the entry whose status text names a submenu for configuring the forms.
            // The captions and status texts for that submenu are held separately, in
            // KonfigurationsMenueTexte.
            ProgrammMenueTexte[0,2,0] = "&Konfiguration";
            ProgrammMenueTexte[0,2,1] = "zeigt ein Untermenü zur Konfiguration der Formen";
            // Position 3's status text describes switching the run state of the opened
            // applications. The caption names both states, "Pause / Start", in a single entry
            // rather than in two items.
            ProgrammMenueTexte[0,3,0] = "Alle &Pause / Start !";
            ProgrammMenueTexte[0,3,1] = "wechselt den Ablaufstatus der geöffneten Anwendungen";
            // Positions 4 and 5 are both ending actions, but their status texts separate them.
            // Position 4 ends all running applications, while position 5 ends the form-management
            // program itself.
            ProgrammMenueTexte[0,4,0] = "Alle &Formen Schließen !";
            ProgrammMenueTexte[0,4,1] = "Beendet alle laufenden Anwendungen";
            ProgrammMenueTexte[0,5,0] = "&Ende !";
            ProgrammMenueTexte[0,5,1] = "Beendet das Formen-Verwaltungsprogramm";
            // Englisch
            ProgrammMenueTexte[1,0,0] = "&Application 1 !";
            // The English row keeps the German order of six items, so an item position chosen once
            // stays valid for every language. For example, [1,5,0] is "&End !" and [0,5,0] is
            // "&Ende !".
            ProgrammMenueTexte[1,0,1] = "opens a form of the Application 1";
            ProgrammMenueTexte[1,1,0] = "&Basis-Program !";
            ProgrammMenueTexte[1,1,1] = "opens a form of the Basis-Program";
            ProgrammMenueTexte[1,2,0] = "&Configuration";
            // The English caption for position 2 also lacks the trailing " !", matching its German
            // counterpart as the submenu entry.
            ProgrammMenueTexte[1,2,1] = "shows a submenu to the configuration of the forms";
            ProgrammMenueTexte[1,3,0] = "&Pause / Start all !";
            ProgrammMenueTexte[1,3,1] = "changes the course-status of the opened applications";
            ProgrammMenueTexte[1,4,0] = "Close all &Forms !";
            ProgrammMenueTexte[1,4,1] = "Finishes all running applications";
            ProgrammMenueTexte[1,5,0] = "&End !";
            ProgrammMenueTexte[1,5,1] = "Finishes the management-program of the forms";
            // Spanisch
            ProgrammMenueTexte[2,0,0] = "¡&Aplicación 1 !";
            // The Spanish captions at positions 0 and 1 open with "¡". The '&' therefore comes
            // after that mark and directly before the intended letter, instead of at the start of
            // the string.
            ProgrammMenueTexte[2,0,1] = "abre una forma de la Aplicación 1";
            ProgrammMenueTexte[2,1,0] = "¡Programa de la &Base !";
            ProgrammMenueTexte[2,1,1] = "abre una forma de la Programa de la base";
            ProgrammMenueTexte[2,2,0] = "&Configuración";
            ProgrammMenueTexte[2,2,1] = "las muestras un submenu a la configuración de las formas";
            // The Spanish position 3 caption keeps the "/" separating the two run states, as the
            // German and English rows do.
            ProgrammMenueTexte[2,3,0] = "&Pausa / Salida todos !";
            ProgrammMenueTexte[2,3,1] = "los cambios el curso-estado de las aplicaciones abiertas";
            ProgrammMenueTexte[2,4,0] = "Cerrar toda &Formas !";
            ProgrammMenueTexte[2,4,1] = "los acabados todas las aplicaciones del funcionamiento";
            ProgrammMenueTexte[2,5,0] = "&Fin !";
            ProgrammMenueTexte[2,5,1] = "los acabados el dirección programa de las formas";
            // Portugiesisch
            ProgrammMenueTexte[3,0,0] = "&Aplicação 1 !";
            // Portuguese row: the same six positions with translated captions and status texts.
            // The status texts follow the order of the German row.
            ProgrammMenueTexte[3,0,1] = "abre uma forma da Aplicação 1";
            ProgrammMenueTexte[3,1,0] = "Programa de &Base !";
            ProgrammMenueTexte[3,1,1] = "abre uma forma da Programa de base";
            ProgrammMenueTexte[3,2,0] = "&Configuração";
            ProgrammMenueTexte[3,2,1] = "mostrar um submenu para a configuração das formas";
            // The Portuguese position 3 caption names the pause and start states in one entry,
            // like the other rows.
            ProgrammMenueTexte[3,3,0] = "&Pausa / Começa tudo !";
            ProgrammMenueTexte[3,3,1] = "mudanças o curso-estado das aplicações abertas";
            ProgrammMenueTexte[3,4,0] = "Feche todo o &Formas !";
            ProgrammMenueTexte[3,4,1] = "Fim todas as aplicações de corrida";
            ProgrammMenueTexte[3,5,0] = "Fim !";
            ProgrammMenueTexte[3,5,1] = "Fim o administração programa das formas";
            // Italienisch
            ProgrammMenueTexte[4,0,0] = "&Applicazione 1 !";
            // Italian row. The '&' letters come from the Italian words, so position 4 marks T in
            // "&Tutti" where German marks F.
            ProgrammMenueTexte[4,0,1] = "apre una forma della Applicazione 1";
            ProgrammMenueTexte[4,1,0] = "Programma di &Base !";
            ProgrammMenueTexte[4,1,1] = "apre una forma della Programma di base";
            ProgrammMenueTexte[4,2,0] = "&Configurazione";
            ProgrammMenueTexte[4,2,1] = "mostrate un menu sub alla configurazione delle forme";
            ProgrammMenueTexte[4,3,0] = "&Pausa / Start tutti !";
            ProgrammMenueTexte[4,3,1] = "cambi la corso-status delle applicaziones aperte";
            // Italian position 4's status text describes ending applications, which matches the
            // meaning of position 4 in the German row.
            ProgrammMenueTexte[4,4,0] = "&Tutti forme chiudere !";
            ProgrammMenueTexte[4,4,1] = "Fini tutte le applicaziones di gestione";
            ProgrammMenueTexte[4,5,0] = "&Fine !";
            ProgrammMenueTexte[4,5,1] = "Fini la gestione programma delle forme";
            // Französisch
            ProgrammMenueTexte[5,0,0] = "&Application 1 !";
            // French row. After position 5 below, all 72 entries of ProgrammMenueTexte (6×6×2) are
            // assigned.
            ProgrammMenueTexte[5,0,1] = "ouvre une forme de la Application 1";
            ProgrammMenueTexte[5,1,0] = "Programme de &Base !";
            ProgrammMenueTexte[5,1,1] = "ouvre une forme de la Programme de base";
            ProgrammMenueTexte[5,2,0] = "&Configuration";
            ProgrammMenueTexte[5,2,1] = "montrez un sous-menu à la configuration des formes";
            ProgrammMenueTexte[5,3,0] = "&Pause / Départ tout !";
            ProgrammMenueTexte[5,3,1] = "les changements le cours statut des utilisations ouvertes";
            // French position 4 caption has no trailing " !", unlike the same position in the
            // other rows. The code that reads this array sees only the string as stored.
            ProgrammMenueTexte[5,4,0] = "Fermez &toute Formes";
            ProgrammMenueTexte[5,4,1] = "Les finitions toutes les applications de la course";
            ProgrammMenueTexte[5,5,0] = "&Fin !";
            ProgrammMenueTexte[5,5,1] = "Les finitions la management programme des formes";
            #endregion
            #region // Konfigurations-Menüpunkte
            // Deutsch
            KonfigurationsMenueTexte[0,0,0] = "&Wiederherstellen !";
            // KonfigurationsMenueTexte was created as [6,7,2], so it holds seven items per
            // language. By its status text, position 0 reactivates the last configuration.
            KonfigurationsMenueTexte[0,0,1] = "reaktiviert die letzte Konfiguration";
            // The position 1 caption spells out its counts: one form each of three applications.
            // Its status text says it first closes all open forms. Traced through the texts,
            // choosing it leaves 1+1+1 = 3 forms open.
            KonfigurationsMenueTexte[0,1,0] = "&1 x Anw1, 1 x Anw2, 1 x Anw3";
            KonfigurationsMenueTexte[0,1,1] = "schließt alle offenen Formen und startet je einmal Anw1, Anw2 und Anw3";
            // Captions at positions 2–4 begin with "+ ", and their status texts describe forms
            // added to those already open. Position 1, by contrast, starts by closing everything.
            // Following the texts, position 1 and then position 2 give 3 + (2+2) = 7 forms.
            KonfigurationsMenueTexte[0,2,0] = "+ &2 x Anw1, 2 x Anw2";
            KonfigurationsMenueTexte[0,2,1] = "startet zusätzlich je zweimal Anw1 und Anw2";
            // Positions 3 and 4 each add four forms of a single application, application 1 and
            // application 2 respectively. Their access keys differ: A at position 3 and 4 at
            // position 4.
            KonfigurationsMenueTexte[0,3,0] = "+ 4 x &Anwendung 1";
            KonfigurationsMenueTexte[0,3,1] = "öffnet weitere vier Formen der Anwendung 1";
            KonfigurationsMenueTexte[0,4,0] = "+ &4 x Anwendung 2";
            KonfigurationsMenueTexte[0,4,1] = "startet weitere vier Formen der Anwendung 2";
            // Positions 5 and 6 end in "..." and their status texts describe a dialog for picking
            // a folder. Position 5 is for loading a configuration and position 6 for saving one.
            KonfigurationsMenueTexte[0,5,0] = "&Laden ...";
            KonfigurationsMenueTexte[0,5,1] = "öffnet eine Dialogform zur Auswahl eines Ordners mit einer Theater-Konfiguration";
            KonfigurationsMenueTexte[0,6,0] = "&Speichern ...";
            KonfigurationsMenueTexte[0,6,1] = "öffnet eine Dialogform zur Auswahl eines Ordners für die Theater-Konfiguration";
            // Englisch
            KonfigurationsMenueTexte[1,0,0] = "&Restore !";
            // English row: the captions abbreviate the application names as App1–App3, while the
            // status texts at positions 2–4 use the full names.
            KonfigurationsMenueTexte[1,0,1] = "reactivates the last configuration";
            KonfigurationsMenueTexte[1,1,0] = "&1 x App1, 1 x App2, 1 x App3";
            KonfigurationsMenueTexte[1,1,1] = "closes all open forms and starts per once App1, App2 and App3";
            KonfigurationsMenueTexte[1,2,0] = "+ &2 x App1, 2 x App2";
            KonfigurationsMenueTexte[1,2,1] = "starts additionally per two times Application 1 and Application 2";
            KonfigurationsMenueTexte[1,3,0] = "+ 4 x &Application 1";
            KonfigurationsMenueTexte[1,3,1] = "opens further four forms of Application 1";
            KonfigurationsMenueTexte[1,4,0] = "+ &4 x Application 2";
            KonfigurationsMenueTexte[1,4,1] = "starts further four forms of Application 2";
            // The English load/save captions keep the "..." suffix of the German ones. Positions 5
            // and 6 thus mean the same in every row.
            KonfigurationsMenueTexte[1,5,0] = "&Load ...";
            KonfigurationsMenueTexte[1,5,1] = "opens a dialogform to the selection of a directory with a theater configuration";
            KonfigurationsMenueTexte[1,6,0] = "&Save ...";
            KonfigurationsMenueTexte[1,6,1] = "opens a dialogform to the selection of a directory for the theater configuration";
            // Spanisch
            KonfigurationsMenueTexte[2,0,0] = "&Restaurar !";
            // Spanish row, first index 2: the seven positions in the German order, with translated
            // captions and status texts.
            KonfigurationsMenueTexte[2,0,1] = "reactiva la última configuración";
            KonfigurationsMenueTexte[2,1,0] = "&1 x Apl1, 1 x Apl2, 1 x Apl3";
            KonfigurationsMenueTexte[2,1,1] = "los cierres todas las formas abiertas y salidas por una vez las Apl1, Apl2 y Apl3";
            KonfigurationsMenueTexte[2,2,0] = "+ &2 x Apl1, 2 x Apl2";
            KonfigurationsMenueTexte[2,2,1] = "las salidas adicionalmente por dos veces Aplicación 1 y Aplicación 2";
            // Spanish position 3 caption: the code stores this string as it stands, and any '&'
            // placement is taken from the literal text alone.
            KonfigurationsMenueTexte[2,3,0] = "+ 4 x Aplicación 1";
            KonfigurationsMenueTexte[2,3,1] = "abre más allá cuatro formas de Aplicación 1";
            KonfigurationsMenueTexte[2,4,0] = "+ &4 x Aplicación 2";
            KonfigurationsMenueTexte[2,4,1] = "empieza más allá cuatro formas de Aplicación 2";
            KonfigurationsMenueTexte[2,5,0] = "&Cargar ...";
            KonfigurationsMenueTexte[2,5,1] = "abre un diálogo-forma a la selección de un directorio con una teatro configuración";
            KonfigurationsMenueTexte[2,6,0] = "&Memorizar ...";
            KonfigurationsMenueTexte[2,6,1] = "abre un diálogo-forma a la selección de un directorio para la teatro configuración";
            // Portugiesisch
            KonfigurationsMenueTexte[3,0,0] = "&Restabelecer !";
            // Portuguese row, first index 3: seven items with the same positions as in German.
            KonfigurationsMenueTexte[3,0,1] = "reactiva a última configuração";
            KonfigurationsMenueTexte[3,1,0] = "&1 x Apl1, 1 x Apl2, 1 x Apl3";
            KonfigurationsMenueTexte[3,1,1] = "fins todas as formas abertas e começos por uma vez Apl1, Apl2 e Apl3";
            KonfigurationsMenueTexte[3,2,0] = "+ &2 x Apl1, 2 x Apl2";
            KonfigurationsMenueTexte[3,2,1] = "começos adicionalmente por dois tempos Aplicação 1 e Aplicação 2";
            KonfigurationsMenueTexte[3,3,0] = "+ 4 x &Aplicação 1";
            KonfigurationsMenueTexte[3,3,1] = "abre avançam quatro formas de Aplicação 1";
            KonfigurationsMenueTexte[3,4,0] = "+ &4 x Aplicação 2";
            KonfigurationsMenueTexte[3,4,1] = "mais adiante quatro formas de Aplicação 2 será começado";
            KonfigurationsMenueTexte[3,5,0] = "&Carregar ...";
            KonfigurationsMenueTexte[3,5,1] = "abre um diálogo-forma à selecção de um directório com uma teatro configuração";
            KonfigurationsMenueTexte[3,6,0] = "&Armazenar ...";
            KonfigurationsMenueTexte[3,6,1] = "abre um diálogo-forma à selecção de um directório para a teatro configuração";
            // Italienisch
            KonfigurationsMenueTexte[4,0,0] = "&Ristabilire !";
            // Italian row, first index 4: seven items with the same positions as in German.
            KonfigurationsMenueTexte[4,0,1] = "riattiva l'ultima configurazione";
            KonfigurationsMenueTexte[4,1,0] = "&1 x App1, 1 x App2, 1 x App3";
            KonfigurationsMenueTexte[4,1,1] = "chiude tutte le forme aperte ed inizi per una volta App1, App2 e App3";
            KonfigurationsMenueTexte[4,2,0] = "+ &2 x App1, 2 x App2";
            KonfigurationsMenueTexte[4,2,1] = "inizi inoltre per due tempi Applicazione 1 e Applicazione 2";
            KonfigurationsMenueTexte[4,3,0] = "+ 4 x &Applicazione 1";
            KonfigurationsMenueTexte[4,3,1] = "apre favorisce quattro forme di Applicazione 1";
            KonfigurationsMenueTexte[4,4,0] = "+ &4 x Applicazione 2";
            KonfigurationsMenueTexte[4,4,1] = "Avvia gli ulteriori quattro forme di Applicazione 2";
            KonfigurationsMenueTexte[4,5,0] = "&Caricare ...";
            KonfigurationsMenueTexte[4,5,1] = "apre una dialogo-forma alla selezione di un elenco con una teatro configurazione";
            KonfigurationsMenueTexte[4,6,0] = "&Memorizzare ...";
            KonfigurationsMenueTexte[4,6,1] = "apre una dialogo-forma alla selezione di un elenco per la teatro configurazione";
            // Franzsösisch
            KonfigurationsMenueTexte[5,0,0] = "&Restaurer !";
            // French row, first index 5. After position 6 below, all 84 entries of
            // KonfigurationsMenueTexte (6×7×2) are set.
            KonfigurationsMenueTexte[5,0,1] = "réactive la dernière configuration";
            KonfigurationsMenueTexte[5,1,0] = "&1 x App1, 1 x App2, 1 x App3";
            KonfigurationsMenueTexte[5,1,1] = "les fins toutes les formes ouvertes et débuts par une fois App1, App2 et App3";
            KonfigurationsMenueTexte[5,2,0] = "+ &2 x App1, 2 x App2";
            KonfigurationsMenueTexte[5,2,1] = "démarrez en outre par deux des temps Application 1 et Application 2";
            KonfigurationsMenueTexte[5,3,0] = "+ 4 x &Application 1";
            KonfigurationsMenueTexte[5,3,1] = "ouvre avancent quatre formes de Application 1";
            KonfigurationsMenueTexte[5,4,0] = "+ &4 x Application 2";
            KonfigurationsMenueTexte[5,4,1] = "commence quatre jeux de Application 2 plus loin";
            // French position 5 caption, the load entry, again ends in "...", consistent with
            // position 5 in the other rows.
            KonfigurationsMenueTexte[5,5,0] = "&Ramène ...";
            KonfigurationsMenueTexte[5,5,1] = "ouvre une dialogue forme à la sélection d'un répertoire avec une configuration de théâtre";
            KonfigurationsMenueTexte[5,6,0] = "&Sauvegarde ...";
            KonfigurationsMenueTexte[5,6,1] = "ouvre une dialogue forme à la sélection d'un répertoire pour la configuration de théâtre";
            #endregion
            #region // Formen-Menüpunkte
            // Deutsch
            FormenMenueTexte[0,0,0] = "Überla&ppend";
            // FormenMenueTexte was created as [6,8,2], so it holds eight items per language. By
            // their status texts, positions 0–2 arrange all forms in three ways: overlapping, side
            // by side and one above another.
            FormenMenueTexte[0,0,1] = "ordnet alle Formen überlappend an";
            FormenMenueTexte[0,1,0] = "&Nebeneinander";
            FormenMenueTexte[0,1,1] = "ordnet alle Formen nebeneinader an";
            FormenMenueTexte[0,2,0] = "Ü&bereinander";
            FormenMenueTexte[0,2,1] = "ordnet alle Formen übereinander an";
            // Position 3's status text describes showing or hiding the status bar, so one entry
            // covers both states.
            FormenMenueTexte[0,3,0] = "&Statusleiste";
            FormenMenueTexte[0,3,1] = "zeigt oder verdeckt die Statusleiste";
            // Positions 4 and 5 form a pair: 4 shrinks all forms to title bars, and 5 brings back
            // the previous arrangement.
            FormenMenueTexte[0,4,0] = "Alle &Verkleinern";
            FormenMenueTexte[0,4,1] = "verkleinert alle Formen zu Titelleisten";
            FormenMenueTexte[0,5,0] = "Alle &Wiederherstellen";
            FormenMenueTexte[0,5,1] = "stellt die vorhergehende Anordnung der Formen wieder her";
            // Positions 6 and 7 both close forms. Position 6 closes only the active form, while
            // position 7 ends all running programs and closes every form.
            FormenMenueTexte[0,6,0] = "S&chließen !";
            FormenMenueTexte[0,6,1] = "schließt die aktive Form";
            FormenMenueTexte[0,7,0] = "Alle Sc&hließen !";
            FormenMenueTexte[0,7,1] = "beendet alle laufenden Programme und schließt alle Formen";
            // Englisch
            FormenMenueTexte[1,0,0] = "&Cascade";
            // The English captions for positions 0–2 use the common window-arrangement words
            // Cascade, Vertical and Horizontal. By position they match the German overlapping,
            // side-by-side and stacked entries.
            FormenMenueTexte[1,0,1] = "arranges all forms overlapping";
            FormenMenueTexte[1,1,0] = "&Vertical";
            FormenMenueTexte[1,1,1] = "arranges all forms side by side";
            FormenMenueTexte[1,2,0] = "&Horizontal";
            FormenMenueTexte[1,2,1] = "arranges all forms one on the other";
            FormenMenueTexte[1,3,0] = "&Status bar";
            FormenMenueTexte[1,3,1] = "shows or removes the status bar";
            FormenMenueTexte[1,4,0] = "&Minimize all";
            FormenMenueTexte[1,4,1] = "reduces all forms to title-bars";
            FormenMenueTexte[1,5,0] = "&Restore all";
            FormenMenueTexte[1,5,1] = "restores the preceding order of the forms again";
            FormenMenueTexte[1,6,0] = "C&lose !";
            // The English status text for position 6 describes ending the active program as well
            // as closing its form. The German row only mentions closing the active form.
            FormenMenueTexte[1,6,1] = "finishes the active program and closes the form";
            FormenMenueTexte[1,7,0] = "Close &all !";
            FormenMenueTexte[1,7,1] = "finishes all started programs and closes all forms";
            // Spanisch
            FormenMenueTexte[2,0,0] = "&Cascada";
            // Spanish row, first index 2: eight items in the same order, with the arrangement
            // captions at positions 0–2.
            FormenMenueTexte[2,0,1] = "coloca todo el formas solapando";
            FormenMenueTexte[2,1,0] = "&Vertical";
            FormenMenueTexte[2,1,1] = "coloca todas las formas lado a lado";
            FormenMenueTexte[2,2,0] = "&Horizontal";
            FormenMenueTexte[2,2,1] = "coloca todas las formas uno adelante el otro";
            FormenMenueTexte[2,3,0] = "&Estados listón";
            FormenMenueTexte[2,3,1] = "muestras o quita los estados listón";
            FormenMenueTexte[2,4,0] = "&Minimice todos";
            FormenMenueTexte[2,4,1] = "reduce todos los formas a título-listón";
            FormenMenueTexte[2,5,0] = "&Restauran todos";
            FormenMenueTexte[2,5,1] = "restaura el orden precedente de los formas de nuevo";
            FormenMenueTexte[2,6,0] = "C&errar !";
            FormenMenueTexte[2,6,1] = "los acabados el programa activado y cierra el forma";
            FormenMenueTexte[2,7,0] = "&Todos cerrar !";
            FormenMenueTexte[2,7,1] = "los acabados todos empezaron los programas y cierran todos los formas";
            // Portugiesisch
            FormenMenueTexte[3,0,0] = "&Cascata";
            // Portuguese row, first index 3: eight items in the same order.
            FormenMenueTexte[3,0,1] = "organiza todo o formas sobrepondo";
            FormenMenueTexte[3,1,0] = "&Vertical";
            FormenMenueTexte[3,1,1] = "organiza todas as formas lado a lado";
            FormenMenueTexte[3,2,0] = "&Horizontal";
            FormenMenueTexte[3,2,1] = "organiza todas as formas um no outro";
            FormenMenueTexte[3,3,0] = "&Estados trancam";
            FormenMenueTexte[3,3,1] = "mostrar ou removem os estados trancam";
            FormenMenueTexte[3,4,0] = "&Minimize tudo";
            FormenMenueTexte[3,4,1] = "reduz todos os formas a título-barra";
            FormenMenueTexte[3,5,0] = "&Restabeleça tudo";
            FormenMenueTexte[3,5,1] = "restabelece a ordem precedendo dos formas novamente";
            FormenMenueTexte[3,6,0] = "&Fechar !";
            FormenMenueTexte[3,6,1] = "fim o programa ativado e fecha o forma";
            FormenMenueTexte[3,7,0] = "&Tudo fechar !";
            FormenMenueTexte[3,7,1] = "fim tudo começaram programas e fecham todos os formas";
            // Italienisch
            FormenMenueTexte[4,0,0] = "&Sovrappone";
            // Italian row, first index 4. Here positions 0–2 use descriptive phrases instead of
            // Cascade/Vertical/Horizontal, but they keep the same meanings by position.
            FormenMenueTexte[4,0,1] = "sistema ogni forme ricoprire";
            FormenMenueTexte[4,1,0] = "&Fianco a fianco";
            FormenMenueTexte[4,1,1] = "sistema tutte le forme parteggiano da lato";
            FormenMenueTexte[4,2,0] = "&Uno sotto l'altro";
            FormenMenueTexte[4,2,1] = "sistema tutte le forme uno sull'altre";
            FormenMenueTexte[4,3,0] = "Status &lista";
            FormenMenueTexte[4,3,1] = "indica o lontanamente la lista di status";
            FormenMenueTexte[4,4,0] = "&Minimizzi tutti";
            FormenMenueTexte[4,4,1] = "riduce tutte le forme alla lista di titolo";
            FormenMenueTexte[4,5,0] = "&Restaurez tutti";
            FormenMenueTexte[4,5,1] = "ripristina di nuovo l'ordine precedente delle forme";
            FormenMenueTexte[4,6,0] = "&Chiudere !";
            FormenMenueTexte[4,6,1] = "fini il programma attivato e chiude la forma";
            FormenMenueTexte[4,7,0] = "&Tutti chiudere !";
            FormenMenueTexte[4,7,1] = "fini tutti avviarono programmi e chiudono tutte le forme";
            // Französisch
            FormenMenueTexte[5,0,0] = "&Cascade";
            // French row, first index 5. After position 7 below, all 96 entries of
            // FormenMenueTexte (6×8×2) are set.
            FormenMenueTexte[5,0,1] = "arrange tout le formes se chevaucher";
            FormenMenueTexte[5,1,0] = "&Vertical";
            FormenMenueTexte[5,1,1] = "arrange toutes les formes côte à côte";
            FormenMenueTexte[5,2,0] = "&Horizontal";
            FormenMenueTexte[5,2,1] = "arrange toutes les formes un sur l'autre";
            FormenMenueTexte[5,3,0] = "B&ordure de statut";
            FormenMenueTexte[5,3,1] = "montrez ou éloigne la bordure de statut";
            FormenMenueTexte[5,4,0] = "&Minimisez tout";
            FormenMenueTexte[5,4,1] = "réduit toutes les formes pour intituler des barres";
            FormenMenueTexte[5,5,0] = "&Restaurez tout";
            FormenMenueTexte[5,5,1] = "restaure encore l'ordre précédent des formes";
            FormenMenueTexte[5,6,0] = "&Fermer !";
            FormenMenueTexte[5,6,1] = "les finitions le programme activé et ferme la forme";
            FormenMenueTexte[5,7,0] = "&Tous Fermer !";
            FormenMenueTexte[5,7,1] = "les finitions tout ont commencé des programmes et ferment toutes formes";
            #endregion
            #region // Hilfe-Menüpunkte
            // Deutsch
            HilfeMenueTexte[0,0,0] = "&Sprachen";
            // HilfeMenueTexte was created as [6,4,2]. Position 0 is the language entry, 1 the
            // introduction, 2 the menu-command explanations and 3 the about entry.
            HilfeMenueTexte[0,0,1] = "zeigt die Sprachen für die Programmbedienung";
            HilfeMenueTexte[0,1,0] = "&Einführung";
            HilfeMenueTexte[0,1,1] = "zeigt den Einführungstext des Verwaltungsprogramms";
            HilfeMenueTexte[0,2,0] = "&Menübefehle";
            HilfeMenueTexte[0,2,1] = "erläutert die Menübefehle des Verwaltungsprogramms";
            // Position 3's caption starts in lower case and ends in "...". The stored string is
            // used exactly as written.
            HilfeMenueTexte[0,3,0] = "&über...";
            HilfeMenueTexte[0,3,1] = "zeigt Informationen zum Verwaltungsprogramm";
            // Englisch
            HilfeMenueTexte[1,0,0] = "&Languages";
            // English row: four items in the German order.
            HilfeMenueTexte[1,0,1] = "shows the user languages of the management-programm";
            HilfeMenueTexte[1,1,0] = "&Introduction";
            HilfeMenueTexte[1,1,1] = "shows the introductory-text of the management-program";
            HilfeMenueTexte[1,2,0] = "&Menu commands";
            HilfeMenueTexte[1,2,1] = "expounds the menu-commands of the management-program";
            HilfeMenueTexte[1,3,0] = "&about...";
            HilfeMenueTexte[1,3,1] = "shows information to the management-program";
            // Spanisch
            HilfeMenueTexte[2,0,0] = "&Lenguas";
            // Spanish row: four items in the German order.
            HilfeMenueTexte[2,0,1] = "muestras los idiomas del usuario del dirección-programa";
            HilfeMenueTexte[2,1,0] = "&Introducción";
            HilfeMenueTexte[2,1,1] = "muestras el introductorio-texto del dirección-programa";
            HilfeMenueTexte[2,2,0] = "&Menú-órdenes";
            HilfeMenueTexte[2,2,1] = "expone los menú-órdenes del dirección-programa";
            HilfeMenueTexte[2,3,0] = "&sobre...";
            HilfeMenueTexte[2,3,1] = "muestras la información al dirección-programa";
            // Portugiesisch
            HilfeMenueTexte[3,0,0] = "&Línguas";
            // Portuguese row: four items in the German order.
            HilfeMenueTexte[3,0,1] = "mostrar os idiomas de usuário do administração-programa";
            HilfeMenueTexte[3,1,0] = "&Introdução";
            HilfeMenueTexte[3,1,1] = "mostrar o introdutório-texto do administração-programa";
            HilfeMenueTexte[3,2,0] = "&Cardápio-seleção";
            HilfeMenueTexte[3,2,1] = "expõe os cardápio-comandos do administração-programa";
            HilfeMenueTexte[3,3,0] = "&sobre...";
            HilfeMenueTexte[3,3,1] = "mostrar informação para o administração-programa";
            // Italienisch
            HilfeMenueTexte[4,0,0] = "&Lingue";
            // Italian row: four items in the German order.
            HilfeMenueTexte[4,0,1] = "mostrate le lingue per il servizio di gestione-programma";
            HilfeMenueTexte[4,1,0] = "&Introduzione";
            HilfeMenueTexte[4,1,1] = "mostrate il testo introduttivo del gestione-programma";
            HilfeMenueTexte[4,2,0] = "&Ordini di menu";
            HilfeMenueTexte[4,2,1] = "espone le menu-comando del gestione-programma";
            HilfeMenueTexte[4,3,0] = "&su...";
            HilfeMenueTexte[4,3,1] = "mostrate le informazioni sul gestione-programma";
            // Französisch
            HilfeMenueTexte[5,0,0] = "&Langues";
            // French row. After position 3 below, all 48 entries of HilfeMenueTexte (6×4×2) are
            // set.
            HilfeMenueTexte[5,0,1] = "montrez les langues pour le service de gestion programme";
            HilfeMenueTexte[5,1,0] = "&Introduction";
            HilfeMenueTexte[5,1,1] = "montrez le texte d'introduction du gestion programme";
            HilfeMenueTexte[5,2,0] = "&Ordres de menu";
            HilfeMenueTexte[5,2,1] = "expose les ordres minuscules du gestion programme";
            HilfeMenueTexte[5,3,0] = "&sur...";
            HilfeMenueTexte[5,3,1] = "montrez des informations au gestion programme";
            #endregion
            // Sprache
            #region // Deutsch
            SpracheMenueTexte[0,0,0] = "&Deutsch";
            // SpracheMenueTexte was created as [6,7,2]. Positions 0–5 list the languages in the
            // same order as the first index, so item k names language k; in every row, position 3
            // is Portuguese and first index 3 is Portuguese. The item position picked here can
            // therefore serve directly as the new first index.
            SpracheMenueTexte[0,0,1] = "wählt deutsch als Bedienersprache";
            SpracheMenueTexte[0,1,0] = "&Englisch";
            SpracheMenueTexte[0,1,1] = "wählt englisch als Bedienersprache";
            SpracheMenueTexte[0,2,0] = "&Spanisch";
            SpracheMenueTexte[0,2,1] = "wählt spanisch als Bedienersprache";
            SpracheMenueTexte[0,3,0] = "&Portugiesisch";
            SpracheMenueTexte[0,3,1] = "wählt portugiesisch als Bedienersprache";
            SpracheMenueTexte[0,4,0] = "&Italienisch";
            SpracheMenueTexte[0,4,1] = "wählt italienisch als Bedienersprache";
            SpracheMenueTexte[0,5,0] = "&Französisch";
            SpracheMenueTexte[0,5,1] = "wählt französisch als Bedienersprache";
            // Position 6 is not a language. Its status text describes showing the language choice
            // for the help text, whose entries are held in HtSpracheMenueTexte.
            SpracheMenueTexte[0,6,0] = "&Hilfetext";
            SpracheMenueTexte[0,6,1] = "zeigt die Sprachauswahl für den Hilfetext";
            #endregion
            #region // Englisch
            // In the English row, each language is named in English, not in its own name. The list
            // is therefore always written in the current interface language: row 1 gives
            // "&German", row 0 gives "&Deutsch".
            SpracheMenueTexte[1,0,0] = "&German";
            SpracheMenueTexte[1,0,1] = "selects german as user language";
            SpracheMenueTexte[1,1,0] = "&English";
            SpracheMenueTexte[1,1,1] = "selects english as user language";
            SpracheMenueTexte[1,2,0] = "&Spanish";
            SpracheMenueTexte[1,2,1] = "selects spanish as user language";
            SpracheMenueTexte[1,3,0] = "&Portuguese";
            SpracheMenueTexte[1,3,1] = "selects portuguese as user language";
            SpracheMenueTexte[1,4,0] = "&Italian";
            SpracheMenueTexte[1,4,1] = "selects italian as user language";
            SpracheMenueTexte[1,5,0] = "&French";
            SpracheMenueTexte[1,5,1] = "selects french as user language";
            // English position 6, "&Help text", keeps the help-text sub-choice at the same
            // position as in German.
            SpracheMenueTexte[1,6,0] = "&Help text";
            SpracheMenueTexte[1,6,1] = "shows the selection of the Help text languages";
            #endregion
            #region // Spanisch
            // Spanish row: language names are given in Spanish, at positions that match the
            // language index order.
            SpracheMenueTexte[2,0,0] = "&Alemán";
            SpracheMenueTexte[2,0,1] = "selecciona alemán como el idioma del usuario";
            SpracheMenueTexte[2,1,0] = "&Inglés";
            SpracheMenueTexte[2,1,1] = "selecciona inglés como el idioma del usuario";
            SpracheMenueTexte[2,2,0] = "&Español";
            SpracheMenueTexte[2,2,1] = "selecciona español como el idioma del usuario";
            SpracheMenueTexte[2,3,0] = "&Portugués";
            SpracheMenueTexte[2,3,1] = "selecciona portugués como el idioma del usuario";
            SpracheMenueTexte[2,4,0] = "&Italiano";
            SpracheMenueTexte[2,4,1] = "selecciona italiano como el idioma del usuario";
            SpracheMenueTexte[2,5,0] = "&Francés";
            SpracheMenueTexte[2,5,1] = "selecciona francés como el idioma del usuario";
            // In the Spanish position 6 caption, the '&' sits in the middle of the word. The
            // access key is Y, not the first letter.
            SpracheMenueTexte[2,6,0] = "A&yude el texto";
            SpracheMenueTexte[2,6,1] = "muestras la selección del idiomas de texto de ayuda";
            #endregion
            #region // Portugiesisch
            // Portuguese row: language names are given in Portuguese. Position 4's caption marks
            // the second letter, T, as its access key.
            SpracheMenueTexte[3,0,0] = "&Alemão";
            SpracheMenueTexte[3,0,1] = "seleciona o alemão como idioma de usuário";
            SpracheMenueTexte[3,1,0] = "&Inglês";
            SpracheMenueTexte[3,1,1] = "seleciona o inglês como idioma de usuário";
            SpracheMenueTexte[3,2,0] = "&Espanhol";
            SpracheMenueTexte[3,2,1] = "seleciona o espanhol como idioma de usuário";
            SpracheMenueTexte[3,3,0] = "&Português";
            SpracheMenueTexte[3,3,1] = "seleciona o português como idioma de usuário";
            SpracheMenueTexte[3,4,0] = "I&taliano";
            SpracheMenueTexte[3,4,1] = "seleciona o italiano como idioma de usuário";
            SpracheMenueTexte[3,5,0] = "&Francês";
            SpracheMenueTexte[3,5,1] = "seleciona o francês como idioma de usuário";
            SpracheMenueTexte[3,6,0] = "A&jude texto";
            SpracheMenueTexte[3,6,1] = "mostrar a seleção do idiomas de texto de ajuda";
             #endregion
            #region // Italienisch
            // Italian row: language names are given in Italian, at positions 0–5 in language index
            // order.
            SpracheMenueTexte[4,0,0] = "&Tedesco";
            SpracheMenueTexte[4,0,1] = "seleziona tedesco come lingua di utente";
            SpracheMenueTexte[4,1,0] = "&Inglese";
            SpracheMenueTexte[4,1,1] = "seleziona inglese come lingua di utente";
            SpracheMenueTexte[4,2,0] = "&Spagnolo";
            SpracheMenueTexte[4,2,1] = "seleziona spagnolo come lingua di utente";
            SpracheMenueTexte[4,3,0] = "&Portoghese";
            SpracheMenueTexte[4,3,1] = "seleziona portoghese come lingua di utente";
            SpracheMenueTexte[4,4,0] = "&Italiano";
            SpracheMenueTexte[4,4,1] = "seleziona italiano come lingua di utente";
            SpracheMenueTexte[4,5,0] = "&Francese";
            SpracheMenueTexte[4,5,1] = "seleziona francese come lingua di utente";
            SpracheMenueTexte[4,6,0] = "&Testo di aiuto";
            SpracheMenueTexte[4,6,1] = "mostrate la scelta lingue per il testo di aiuto";
            # endregion
            #region // Französisch
            // French row: the caption at position 1 marks N, the second letter, as its access key.
            // After this block all 84 entries of SpracheMenueTexte (6×7×2) are set.
            SpracheMenueTexte[5,0,0] = "&Allemand";
            SpracheMenueTexte[5,0,1] = "choisissez allemand comme la langue d'utilisateur";
            SpracheMenueTexte[5,1,0] = "A&nglais";
            SpracheMenueTexte[5,1,1] = "choisissez anglais comme la langue d'utilisateur";
            SpracheMenueTexte[5,2,0] = "&Espagnol";
            SpracheMenueTexte[5,2,1] = "choisissez espagnol comme la langue d'utilisateur";
            SpracheMenueTexte[5,3,0] = "&Portugais";
            SpracheMenueTexte[5,3,1] = "choisissez portugais comme la langue d'utilisateur";
            SpracheMenueTexte[5,4,0] = "&Italien";
            SpracheMenueTexte[5,4,1] = "choisissez italian comme la langue d'utilisateur";
            SpracheMenueTexte[5,5,0] = "&Français";
            SpracheMenueTexte[5,5,1] = "choisissez français comme la langue d'utilisateur";
            // French position 6, like the other rows, leads to the help-text language choice
            // rather than naming a language.
            SpracheMenueTexte[5,6,0] = "Aidez le &texte";
            SpracheMenueTexte[5,6,1] = "montrez le choix de langues pour le texte d'aideles";
            #endregion
            // HtSprache
            #region // Deutsch
            HtSpracheMenueTexte[0,0,0] = "&Deutsch";
            // HtSpracheMenueTexte was created as [6,7,2]. Positions 0–5 follow the language index
            // order, and each status text names a .chm file by a language suffix. The leading
            // "..." is part of the stored text; no full file name is built here.
            HtSpracheMenueTexte[0,0,1] = "zeigt den Hilfetext aus der Datei '..._Deutsch.chm' an";            
            HtSpracheMenueTexte[0,1,0] = "&Englisch";
            // The quoted file suffixes are English words, except '_Deutsch' at position 0. The
            // same six suffixes appear unchanged in every row; only the sentence around them is
            // translated.
            HtSpracheMenueTexte[0,1,1] = "zeigt den Hilfetext aus der Datei '..._English.chm' an";
            HtSpracheMenueTexte[0,2,0] = "&Spanisch";
            HtSpracheMenueTexte[0,2,1] = "zeigt den Hilfetext aus der Datei '..._Spanish.chm' an";
            HtSpracheMenueTexte[0,3,0] = "&Portugiesisch";
            HtSpracheMenueTexte[0,3,1] = "zeigt den Hilfetext aus der Datei '..._Portuguese.chm' an";
            HtSpracheMenueTexte[0,4,0] = "&Italienisch";
            HtSpracheMenueTexte[0,4,1] = "zeigt den Hilfetext aus der Datei '..._Italian.chm' an";
            HtSpracheMenueTexte[0,5,0] = "&Französisch";
            HtSpracheMenueTexte[0,5,1] = "zeigt den Hilfetext aus der Datei '..._French.chm' an";
            // Position 6 is the extra entry "other", whose status text names a file ending in
            // '_other.chm'. It sits where SpracheMenueTexte has its help-text entry, so both
            // arrays have seven items.
            HtSpracheMenueTexte[0,6,0] = "&andere";
            HtSpracheMenueTexte[0,6,1] = "zeigt den Hilfetext aus der Datei '..._other.chm' an";
            #endregion
            #region // Englisch
            // English row: the captions name the languages in English, while the quoted file
            // suffixes stay the same as in the German row.
            HtSpracheMenueTexte[1,0,0] = "&German";
            HtSpracheMenueTexte[1,0,1] = "views the help-text from the file '..._Deutsch.chm'";
            HtSpracheMenueTexte[1,1,0] = "&English";
            HtSpracheMenueTexte[1,1,1] = "views the help-text from the file '..._English.chm'";
            HtSpracheMenueTexte[1,2,0] = "&Spanish";
            HtSpracheMenueTexte[1,2,1] = "views the help-text from the file '..._Spanish.chm'";
            HtSpracheMenueTexte[1,3,0] = "&Portuguese";
            HtSpracheMenueTexte[1,3,1] = "views the help-text from the file '..._Portuguese.chm'";
            HtSpracheMenueTexte[1,4,0] = "&Italian";
            HtSpracheMenueTexte[1,4,1] = "views the help-text from the file '..._Italian.chm'";
            HtSpracheMenueTexte[1,5,0] = "&French";
            HtSpracheMenueTexte[1,5,1] = "views the help-text from the file '..._French.chm'";
            HtSpracheMenueTexte[1,6,0] = "&other";
            HtSpracheMenueTexte[1,6,1] = "views the help-text from the file '..._other.chm'";
            # endregion
            #region // Spanisch
            // Spanish row: the captions name the languages in Spanish, and the status texts still
            // quote the same file suffixes.
            HtSpracheMenueTexte[2,0,0] = "&Alemán";
            HtSpracheMenueTexte[2,0,1] = "muestra el texto de ayuda del archivo '..._Deutsch.chm'";
            HtSpracheMenueTexte[2,1,0] = "&Inglés";
            HtSpracheMenueTexte[2,1,1] = "muestra el texto de ayuda del archivo '..._English.chm'";
            HtSpracheMenueTexte[2,2,0] = "&Español";
            HtSpracheMenueTexte[2,2,1] = "muestra el texto de ayuda del archivo '..._Spanish.chm'";
            HtSpracheMenueTexte[2,3,0] = "&Portugués";
            HtSpracheMenueTexte[2,3,1] = "muestra el texto de ayuda del archivo '..._Portuguese.chm'";
            HtSpracheMenueTexte[2,4,0] = "&Italiano";
            HtSpracheMenueTexte[2,4,1] = "muestra el texto de ayuda del archivo '..._Italian.chm'";
            HtSpracheMenueTexte[2,5,0] = "&Francés";
            HtSpracheMenueTexte[2,5,1] = "muestra el texto de ayuda del archivo '..._French.chm'";
            HtSpracheMenueTexte[2,6,0] = "&otro";
            HtSpracheMenueTexte[2,6,1] = "muestra el texto de ayuda del archivo '..._other.chm'";
            #endregion
            #region // Portugiesisch
            // Portuguese row: the captions name the languages in Portuguese, with the same file
            // suffixes in the status texts.
            HtSpracheMenueTexte[3,0,0] = "&Alemão";                                                       
            HtSpracheMenueTexte[3,0,1] = "visões o ajuda-texto do arquivo '..._Deutsch.chm'";             
            HtSpracheMenueTexte[3,1,0] = "&Inglês";
            HtSpracheMenueTexte[3,1,1] = "visões o ajuda-texto do arquivo '..._English.chm'";             
            HtSpracheMenueTexte[3,2,0] = "&Espanhol";                                                     
            HtSpracheMenueTexte[3,2,1] = "visões o ajuda-texto do arquivo '..._Spanish.chm'";             
            HtSpracheMenueTexte[3,3,0] = "&Português";
            HtSpracheMenueTexte[3,3,1] = "visões o ajuda-texto do arquivo '..._Portuguese.chm'";          
            HtSpracheMenueTexte[3,4,0] = "I&taliano";
            HtSpracheMenueTexte[3,4,1] = "visões o ajuda-texto do arquivo '..._Italian.chm'";             
            HtSpracheMenueTexte[3,5,0] = "&Francês";
            HtSpracheMenueTexte[3,5,1] = "visões o ajuda-texto do arquivo '..._French.chm'";              
            HtSpracheMenueTexte[3,6,0] = "&outro";
            HtSpracheMenueTexte[3,6,1] = "visões o ajuda-texto do arquivo '..._other.chm'";
            #endregion
            #region // Italienisch
            // Italian row: the captions name the languages in Italian, with the same file suffixes
            // in the status texts.
            HtSpracheMenueTexte[4,0,0] = "&Tedesco";
            HtSpracheMenueTexte[4,0,1] = "viste l'aiutare-testo dall'archivio '..._Deutsch.chm'";
            HtSpracheMenueTexte[4,1,0] = "&Inglese";
            HtSpracheMenueTexte[4,1,1] = "viste l'aiutare-testo dall'archivio '..._English.chm'";
            HtSpracheMenueTexte[4,2,0] = "&Spagnolo";
            HtSpracheMenueTexte[4,2,1] = "viste l'aiutare-testo dall'archivio '..._Spanish.chm'";
            HtSpracheMenueTexte[4,3,0] = "&Portoghese";
            HtSpracheMenueTexte[4,3,1] = "viste l'aiutare-testo dall'archivio '..._Portuguese.chm'";
            HtSpracheMenueTexte[4,4,0] = "&Italiano";
            HtSpracheMenueTexte[4,4,1] = "viste l'aiutare-testo dall'archivio '..._Italian.chm'";
            HtSpracheMenueTexte[4,5,0] = "&Francese";
            HtSpracheMenueTexte[4,5,1] = "viste l'aiutare-testo dall'archivio '..._French.chm'";
            HtSpracheMenueTexte[4,6,0] = "&altro";
            HtSpracheMenueTexte[4,6,1] = "viste l'aiutare-testo dall'archivio '..._other.chm'";
            #endregion
            #region // Französisch
            // French row, the last block. Its position 6 assignment completes all 84 entries of
            // HtSpracheMenueTexte, so the constructor has by then set 36+72+84+96+48+84+84 = 504
            // strings across the seven arrays.
            HtSpracheMenueTexte[5,0,0] = "&Allemand";
            HtSpracheMenueTexte[5,0,1] = "montrez le texte d'aide du fichier '..._Deutsch.chm'";
            HtSpracheMenueTexte[5,1,0] = "A&nglais";
            HtSpracheMenueTexte[5,1,1] = "montrez le texte d'aide du fichier '..._English.chm'";
            HtSpracheMenueTexte[5,2,0] = "&Espagnol";
            HtSpracheMenueTexte[5,2,1] = "montrez le texte d'aide du fichier '..._Spanish.chm'";
            HtSpracheMenueTexte[5,3,0] = "&Portugais";
            HtSpracheMenueTexte[5,3,1] = "montrez le texte d'aide du fichier '..._Portuguese.chm'";
            HtSpracheMenueTexte[5,4,0] = "&Italien";
            HtSpracheMenueTexte[5,4,1] = "montrez le texte d'aide du fichier '..._Italian.chm'";
            HtSpracheMenueTexte[5,5,0] = "&Français";
            HtSpracheMenueTexte[5,5,1] = "montrez le texte d'aide du fichier '..._French.chm'";
            HtSpracheMenueTexte[5,6,0] = "&autre";
            // This is the final assignment. When the constructor returns, no slot in any of the
            // seven arrays is still null, provided no caller has overwritten one through the
            // public fields.
            HtSpracheMenueTexte[5,6,1] = "montrez le texte d'aide du fichier '..._other.chm'";
            #endregion
       }
    }
}
