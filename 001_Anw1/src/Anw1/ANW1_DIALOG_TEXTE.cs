/*
 * Holds all dialog and form texts of the application in six languages in rectangular string
 * arrays, and the constructor fills them once. A caller picks a text by index, not by key. The
 * first index of every array is the language: 0 German, 1 English, 2 Spanish, 3 Portuguese, 4
 * Italian and 5 French. The second index picks the control or text entry. In the three-dimensional
 * arrays, the last index picks the kind of text: 0 the caption, 1 the describing sentence and 2 an
 * optional extra help line. Any slot the constructor does not assign stays null.
 */
namespace Anw1;
/// <summary>
/// Sprach- und sprachenunabhängige Textausgabe für Dialoge und Formulare
/// </summary>
[CLSCompliant(true)]
public class ANW1_DIALOG_TEXTE
{

  /// <summary>
  /// weitere Programmtexte
  /// </summary>
  public string[,]    Dialogtexte=new string[6,5];

  /// <summary>
  /// Betriebsknöpfe
  /// </summary>
  public string[,,]   Basistexte=new string[6,3,2];

  /// <summary>
  /// Texte für Seite 1 (Programm)
  /// </summary>
  public string[,,]   Seite_1_Texte=new string[6,6,3];

  /// <summary>
  /// Texte für Seite 2 (Bildergrafik)
  /// </summary>
  public string[,,]   Seite_2_Texte=new string[6,4,3];

  /// <summary>
  /// Texte für Seite 3 (Bild-2-grafik)
  /// </summary>
  public string[,,]   Seite_3_Texte=new string[6,3,3];


  /// <summary>
  /// Konstruktor für die Dialog-Texte (sprachabhängig)
  /// </summary>
  public ANW1_DIALOG_TEXTE()
  {
    //Dialoge allgemein - DE
      Dialogtexte[0,0]="Einstellungen ";
      // Entries 1 to 3 of Dialogtexte name the three settings pages, in the same order as the
      // field comments of Seite_1_Texte, Seite_2_Texte and Seite_3_Texte. Entry 0 ends with a
      // space, so an appended page name stays separated from it; for example, [0,0] followed by
      // [0,1] reads "Einstellungen Programm".
      Dialogtexte[0,1]="Programm";
      Dialogtexte[0,2]="Grafik";
      Dialogtexte[0,3]="Grafik 2";
      // Entry 4 is the general help message for a selection that has no help text of its own. Its
      // embedded \n characters split it into lines, and the double \n leaves an empty line before
      // the mouse-pointer hint, so the text only looks right where line breaks are honoured.
      Dialogtexte[0,4]="für diese Dialogauswahl steht kein"
                    +"\nerweiterter Hilfetext zur Verfügung."
                    +"\n\nBitte verwenden Sie die Kontexthilfe"
                    +"\nmit dem Mauszeiger.";

    //Dialoge allgemein - EN
      Dialogtexte[1,0]="Adjustments ";
      // Each language block repeats the same five indices of Dialogtexte. A block that skipped one
      // would leave a null in that slot, so a new entry has to be added to all six blocks.
      Dialogtexte[1,1]="Program";
      Dialogtexte[1,2]="Graphic";
      Dialogtexte[1,3]="Graphic 2";
      Dialogtexte[1,4]="no extended help-text is available"
                    +"\nfor this dialog-selection."
                    +"\n\nPlease use the context-help"
                    +"\nwith the mouse-pointer.";

    //Dialoge allgemein - ES
      Dialogtexte[2,0]="Los ajustes de la ";
      // Spanish is at index 2, and its prefix at [2,0] also ends with a space so that a page name
      // can follow it.
      Dialogtexte[2,1]="Programa";
      Dialogtexte[2,2]="Gráfico";
      Dialogtexte[2,3]="Gráfico 2";
      Dialogtexte[2,4]="ningún ayuda-texto extendido está disponible"
                    +"\npara este diálogo-selección."
                    +"\n\nPor favor use el contexto-ayuda"
                    +"\ncon el ratón-indicador.";

    //Dialoge allgemein - PT
      Dialogtexte[3,0]="Ajustes de ";
      // Portuguese is at index 3 and Italian at index 4, so any code that turns a chosen language
      // into an index must follow exactly this order.
      Dialogtexte[3,1]="Programa";
      Dialogtexte[3,2]="Gráfico";
      Dialogtexte[3,3]="Gráfico 2";
      Dialogtexte[3,4]="nenhum ajuda-texto estendido está disponível"
                    +"\npara esta diálogo-seleção."
                    +"\n\nPor favor use o contexto-ajuda"
                    +"\ncom o rato-ponteiro.";

    //Dialoge allgemein - IT
      Dialogtexte[4,0]="Rettifiche di ";
      Dialogtexte[4,1]="Programma";
      Dialogtexte[4,2]="Grafico";
      Dialogtexte[4,3]="Grafico 2";
      Dialogtexte[4,4]="nessun aiutare-testo steso è disponibile"
                    +"\nper questa dialogo-selezione."
                    +"\n\nPer favore usi la contesto-aiuto"
                    +"\ncon la topo-cursore.";

    //Dialoge allgemein - FR
      Dialogtexte[5,0]="Les ajustements de la ";
      // French, at index 5, is the last language. Adding a language means enlarging the first
      // dimension of all five arrays, because each is fixed at 6 there, and index 6 would throw
      // IndexOutOfRangeException.
      Dialogtexte[5,1]="Programme";
      Dialogtexte[5,2]="Graphique";
      Dialogtexte[5,3]="Graphique 2";
      Dialogtexte[5,4]="aucun aide texte étendu n'est disponible"
                    +"\npour cette dialogue sélection."
                    +"\n\nS'il vous plaît utilisez la contexte aide"
                    +"\navec le souris chien d'arrêt.";



    //Basistexte - DE
      Basistexte[0,0,0]="OK";
      // In Basistexte, the second index picks one of three buttons (0 OK, 1 cancel, 2 help), and
      // the last index holds 0 the caption and 1 the explanatory sentence. There is no third text,
      // which matches the array's size of 2 in that dimension.
      Basistexte[0,0,1]="schließt den Dialog und behält alle Änderungen";

      Basistexte[0,1,0]="Abbrechen";
      Basistexte[0,1,1]="schließt den Dialog und verwirft alle Änderungen";

      // The help button's sentence refers to the current page, while the page-independent fallback
      // message is kept separately in Dialogtexte[x,4].
      Basistexte[0,2,0]="Hilfe";
      Basistexte[0,2,1]="aktiviert den Hilfetext für diese Dialogseite";

    //Basistexte - EN
      Basistexte[1,0,0]="OK";
      Basistexte[1,0,1]="closes the dialog and keeps all alterations";

      Basistexte[1,1,0]="Cancel";
      Basistexte[1,1,1]="closes the dialog and discards all alterations";

      Basistexte[1,2,0]="Help";
      Basistexte[1,2,1]="activates the help-text for this dialog-side";

    //Basistexte - ES
      Basistexte[2,0,0]="OK";
      Basistexte[2,0,1]="los cierres el diálogo y guarda todas las alteraciones";

      Basistexte[2,1,0]="Cancelar";
      Basistexte[2,1,1]="los cierres el diálogo y desechos todas las alteraciones";

      Basistexte[2,2,0]="Ayuda";
      Basistexte[2,2,1]="activa el ayuda-texto para este diálogo-lado";

    //Basistexte - PT
      Basistexte[3,0,0]="OK";
      Basistexte[3,0,1]="fins o diálogo e guardar todas as alterações";

      Basistexte[3,1,0]="Cancelar";
      Basistexte[3,1,1]="fins o diálogo e descarta todas as alterações";

      Basistexte[3,2,0]="Ajuda";
      Basistexte[3,2,1]="ativa o ajuda-texto para este diálogo-lado";

    //Basistexte - IT
      Basistexte[4,0,0]="OK";
      Basistexte[4,0,1]="chiude il dialogo e tiene tutte le modifiche";

      Basistexte[4,1,0]="Annullare";
      Basistexte[4,1,1]="chiude il dialogo e scarta tutte le modifiche";

      Basistexte[4,2,0]="Aiuto";
      Basistexte[4,2,1]="attiva l'aiutare-testo per questo dialogo-lato";

    //Basistexte - FR
      Basistexte[5,0,0]="OK";
      Basistexte[5,0,1]="les fins le dialogue et conserver toutes les modifications";

      Basistexte[5,1,0]="Annuler";
      Basistexte[5,1,1]="les fins le dialogue et abandonne toutes les modifications";

      Basistexte[5,2,0]="Aide";
      Basistexte[5,2,1]="active l'aide texte pour ce dialogue côté";



    //Seite_1

    //Seite_1 - DE
      Seite_1_Texte[0,0,0]="&Pause / Start";
      // Seite_1_Texte has six entries per language, and every one of them is assigned in all six
      // blocks. Like most captions in this class, the caption at index 0 carries an ampersand
      // before its first letter.
      Seite_1_Texte[0,0,1]="unterbricht oder startet den Ablauf der Anwendung";

      // Entry 1 is the calls-per-second label. It is the only entry on any of the three pages
      // whose third text slot is filled: [x,1,2] adds the spin-box hint, while [x,y,2] stays null
      // for every other entry.
      Seite_1_Texte[0,1,0]="Aufrufe / s";
      Seite_1_Texte[0,1,1]="zeigt die Anzahl der Aufrufe der Anwendung\ninnerhalb einer Sekunde (-> ?-Hilfe)";
      Seite_1_Texte[0,1,2]="Mit den Drehfeldern kann diese verändert werden.\nBei höheren Werten wird der Spielablauf verbessert.";
      // Entries 2 to 4 hold just a lone "&" as caption and "-" as description in every language.
      // So every index from 0 to 5 of Seite_1_Texte has text in its first two slots, and none of
      // those reads as null.
      Seite_1_Texte[0,2,0]="&";
      Seite_1_Texte[0,2,1]="-";

      Seite_1_Texte[0,3,0]="&";
      Seite_1_Texte[0,3,1]="-";

      Seite_1_Texte[0,4,0]="&";
      Seite_1_Texte[0,4,1]="-";

      // Entry 5 is the last of the six, the about command, whose description refers to the
      // application by name in each language.
      Seite_1_Texte[0,5,0]="&über...";
      Seite_1_Texte[0,5,1]="zeigt Informationen über die Anwendung 1";

    //Seite_1 - EN
      Seite_1_Texte[1,0,0]="&Pause / Start";
      Seite_1_Texte[1,0,1]="interrupts or starts the course of the application";

      Seite_1_Texte[1,1,0]="Calls / s";
      Seite_1_Texte[1,1,1]="shows the number of the calls of the\napplication within a second (-> ?-Help)";
      Seite_1_Texte[1,1,2]="This can be changed with the spin boxes.\nThe gameplay is improved with higher values.";
      Seite_1_Texte[1,2,0]="&";
      Seite_1_Texte[1,2,1]="-";

      Seite_1_Texte[1,3,0]="&";
      Seite_1_Texte[1,3,1]="-";

      Seite_1_Texte[1,4,0]="&";
      Seite_1_Texte[1,4,1]="-";

      Seite_1_Texte[1,5,0]="&about...";
      Seite_1_Texte[1,5,1]="displays informations about the Application 1";

    //Seite_1 - ES
      Seite_1_Texte[2,0,0]="&Pausa / Salida";
      Seite_1_Texte[2,0,1]="interrupciones o salidas el curso de la aplicación";

      Seite_1_Texte[2,1,0]="Llamadas / s";
      Seite_1_Texte[2,1,1]="las vistas el número de las llamamientos de la\naplicación dentro de un segundo (-> ?-Ayuda)";
      Seite_1_Texte[2,1,2]="Esto se puede cambiar con las casillas de giro.\nLa jugabilidad se mejora con valores más altos.";
      Seite_1_Texte[2,2,0]="&";
      Seite_1_Texte[2,2,1]="-";

      Seite_1_Texte[2,3,0]="&";
      Seite_1_Texte[2,3,1]="-";

      Seite_1_Texte[2,4,0]="&";
      Seite_1_Texte[2,4,1]="-";

      Seite_1_Texte[2,5,0]="&sobre...";
      Seite_1_Texte[2,5,1]="las informaciones de los despliegues sobre la Aplicación 1";

    //Seite_1 - PT
      Seite_1_Texte[3,0,0]="&Pausa / Começo";
      Seite_1_Texte[3,0,1]="interrompe ou começa o curso da aplicação";

      Seite_1_Texte[3,1,0]="Chamadas / s";
      Seite_1_Texte[3,1,1]="visões o número das chamadas da aplicação\ndentro de um segundo (-> ?-Ajuda)";
      Seite_1_Texte[3,1,2]="Isso pode ser alterado com os campos rotativos.\nCom valores mais altos, a jogabilidade é melhorada.";
      Seite_1_Texte[3,2,0]="&";
      Seite_1_Texte[3,2,1]="-";

      Seite_1_Texte[3,3,0]="&";
      Seite_1_Texte[3,3,1]="-";

      Seite_1_Texte[3,4,0]="&";
      Seite_1_Texte[3,4,1]="-";

      Seite_1_Texte[3,5,0]="&sobre...";
      Seite_1_Texte[3,5,1]="informations de exibições sobre a Aplicação 1";

    //Seite_1 - IT
      Seite_1_Texte[4,0,0]="&Pausa / Start";
      Seite_1_Texte[4,0,1]="interruzioni o avvia il corso della Applicazione";

      Seite_1_Texte[4,1,0]="Chiamate / s";
      Seite_1_Texte[4,1,1]="viste il numero delle chiamate della applicazione\nall'interno di un secondo (-> ?-Aiuto)";
      Seite_1_Texte[4,1,2]="Questo può essere modificato con i campi rotanti.\nCon valori più alti, il gioco risulta migliorato.";
      Seite_1_Texte[4,2,0]="&";
      Seite_1_Texte[4,2,1]="-";

      Seite_1_Texte[4,3,0]="&";
      Seite_1_Texte[4,3,1]="-";

      Seite_1_Texte[4,4,0]="&";
      Seite_1_Texte[4,4,1]="-";

      Seite_1_Texte[4,5,0]="&circa...";
      Seite_1_Texte[4,5,1]="informations delle mostre sulla Applicazione 1";

    //Seite_1 - FR
      Seite_1_Texte[5,0,0]="&Pause / Départ";
      Seite_1_Texte[5,0,1]="interruptions ou débuts le cours de la application";

      Seite_1_Texte[5,1,0]="Les appels / s";
      Seite_1_Texte[5,1,1]="les vues le nombre des appels de la application\ndans une seconde (-> ?-Aide)";
      Seite_1_Texte[5,1,2]="Cela peut être modifié avec les champs tournants.\nAvec des valeurs plus élevées, la jouabilité est améliorée.";
      Seite_1_Texte[5,2,0]="&";
      Seite_1_Texte[5,2,1]="-";

      Seite_1_Texte[5,3,0]="&";
      Seite_1_Texte[5,3,1]="-";

      Seite_1_Texte[5,4,0]="&";
      Seite_1_Texte[5,4,1]="-";

      Seite_1_Texte[5,5,0]="&au sujet de...";
      Seite_1_Texte[5,5,1]="informations des expositions au sujet de la Application 1";

    //Seite_2

    //Seite_2 - DE
      Seite_2_Texte[0,0,0]="Raumgrafik";
      // Seite_2_Texte has four entries per language: 0 the background-graphic choice, 1 an entry
      // with empty caption and description, 2 the ambient-light setting and 3 the sensor option.
      Seite_2_Texte[0,0,1]="bestimmt die Auswahl der Hintergrundgrafik";

      // Entry 1 is assigned empty strings rather than left unset, so reading it gives "" and not
      // null. Its third slot, like the third slot of every Seite_2_Texte entry, is never assigned
      // and stays null.
      Seite_2_Texte[0,1,0]="";
      Seite_2_Texte[0,1,1]="";

      // The ambient-light entry and the sensor entry that follows both describe the room's light
      // intensity, one as a setting and one as a sensor reading when a sensor is available.
      Seite_2_Texte[0,2,0]="Umgebungslicht";
      Seite_2_Texte[0,2,1]="diese Einstellung bestimmt die Lichtstärke für den Raum";
      Seite_2_Texte[0,3,0]="&Sensor";
      Seite_2_Texte[0,3,1]="wenn vorhanden, bestimmt ein Sensor die Lichtstärke für den Raum";

    //Seite_2 - EN
      Seite_2_Texte[1,0,0]="Room-graphic";
      Seite_2_Texte[1,0,1]="determines the selection of the background graphic";

      Seite_2_Texte[1,1,0]="";
      Seite_2_Texte[1,1,1]="";

      Seite_2_Texte[1,2,0]="Ambient light";
      Seite_2_Texte[1,2,1]="this setting determines the light intensity for the room";
      Seite_2_Texte[1,3,0]="&Sensor";
      Seite_2_Texte[1,3,1]="if available, a sensor determines the light intensity for the room";

    //Seite_2 - ES
      Seite_2_Texte[2,0,0]="Espacio-gráfico";
      Seite_2_Texte[2,0,1]="determina la selección del gráfico del fondo";

      Seite_2_Texte[2,1,0]="";
      Seite_2_Texte[2,1,1]="";

      Seite_2_Texte[2,2,0]="Luz ambiental";
      Seite_2_Texte[2,2,1]="este ajuste determina la intensidad de la luz para el espacio";
      Seite_2_Texte[2,3,0]="&Sensor";
      Seite_2_Texte[2,3,1]="si está disponible, un sensor determina la intensidad de la luz para el espacio";

    //Seite_2 - PT
      Seite_2_Texte[3,0,0]="Espaço-gráfico";
      Seite_2_Texte[3,0,1]="determina a seleção do gráfico de fundo";

      Seite_2_Texte[3,1,0]="";
      Seite_2_Texte[3,1,1]="";

      Seite_2_Texte[3,2,0]="Luz ambiental";
      Seite_2_Texte[3,2,1]="essa configuração determina a intensidade da luz para o espaço";
      Seite_2_Texte[3,3,0]="&Sensor";
      Seite_2_Texte[3,3,1]="se estiver disponível, um sensor para determinar a intensidade de luz para o espaço";

    //Seite_2 - IT
      Seite_2_Texte[4,0,0]="Spazio-grafico";
      Seite_2_Texte[4,0,1]="determina la selezione dello sfondo grafico";

      Seite_2_Texte[4,1,0]="";
      Seite_2_Texte[4,1,1]="";

      Seite_2_Texte[4,2,0]="Luce ambientale";
      Seite_2_Texte[4,2,1]="Questa impostazione determina l'intensità della luce per lo spazio";
      Seite_2_Texte[4,3,0]="&Sensor";
      Seite_2_Texte[4,3,1]="se disponibile, un sensore determina l'intensità della luce per lo spazio";

    //Seite_2 - FR
      Seite_2_Texte[5,0,0]="Espace-graphique";
      Seite_2_Texte[5,0,1]="détermine le choix de graphique d'arrière-plan";

      Seite_2_Texte[5,1,0]="";
      Seite_2_Texte[5,1,1]="";

      Seite_2_Texte[5,2,0]="Lumière ambiante";
      Seite_2_Texte[5,2,1]="ce réglage détermine l'intensité lumineuse de l'espace";
      // In the French block, the sensor caption is written without an ampersand, unlike the sensor
      // captions of the other five languages.
      Seite_2_Texte[5,3,0]="Capteur";
      Seite_2_Texte[5,3,1]="si disponible, un capteur détermine l'intensité lumineuse de l'espace";

    //Seite_3

    //Seite_3 - DE
      Seite_3_Texte[0,0,0]="Raumgröße";
      // Seite_3_Texte has three entries per language: 0 room size and depth, 1 the form-size
      // option and 2 empty caption and description. Its third text slot is never assigned, so
      // [x,y,2] is null throughout this array.
      Seite_3_Texte[0,0,1]="bestimmt die Größe und Tiefe des Raumes";

      Seite_3_Texte[0,1,0]="&Formgröße";
      Seite_3_Texte[0,1,1]="die XY-Raumgröße ist die Formgröße";

      Seite_3_Texte[0,2,0]="";
      Seite_3_Texte[0,2,1]="";

    //Seite_3 - EN
      Seite_3_Texte[1,0,0]="Room size";
      Seite_3_Texte[1,0,1]="determines the size and depth of the room";

      Seite_3_Texte[1,1,0]="&Form size";
      Seite_3_Texte[1,1,1]="the XY room size is the form size";

      Seite_3_Texte[1,2,0]="";
      Seite_3_Texte[1,2,1]="";

    //Seite_3 - ES
      Seite_3_Texte[2,0,0]="Espacio tamaño";
      Seite_3_Texte[2,0,1]="Determina el tamaño y la profundidad del espacio";

      Seite_3_Texte[2,1,0]="&Forma tamaño";
      Seite_3_Texte[2,1,1]="el tamaño XY del espacio es el tamaño de la forma";

      Seite_3_Texte[2,2,0]="";
      Seite_3_Texte[2,2,1]="";

    //Seite_3 - PT
      Seite_3_Texte[3,0,0]="Espaço tamanho";
      Seite_3_Texte[3,0,1]="determina o tamanho e a profundidade do espaço";

      Seite_3_Texte[3,1,0]="&Forma tamanho";
      Seite_3_Texte[3,1,1]="o tamanho XY do espaço é o tamanho da forma";

      Seite_3_Texte[3,2,0]="";
      Seite_3_Texte[3,2,1]="";

    //Seite_3 - IT
      Seite_3_Texte[4,0,0]="Spazio dimens.";
      Seite_3_Texte[4,0,1]="determina la dimensione e la profondità dello spazio";

      Seite_3_Texte[4,1,0]="&Forma dimens.";
      Seite_3_Texte[4,1,1]="la dimensione XY dello spazio è la dimensione della forma";

      Seite_3_Texte[4,2,0]="";
      Seite_3_Texte[4,2,1]="";

    //Seite_3 - FR
      Seite_3_Texte[5,0,0]="Taille de l'espace";
      Seite_3_Texte[5,0,1]="détermine la taille et la profondeur de l'espace";

      // In French, the ampersand of the form-size caption sits in the middle, before "forme",
      // rather than at the start as in the other languages.
      Seite_3_Texte[5,1,0]="Taille de &forme";
      Seite_3_Texte[5,1,1]="la taille XY de l'espace est la taille de la forme";

      Seite_3_Texte[5,2,0]="";
      // This is the last assignment of the constructor, which does nothing else. All six languages
      // are loaded together, so switching language only needs a different first index, not a new
      // instance.
      Seite_3_Texte[5,2,1]="";
  }//Dialogtexte

}//class ANW1_DIALOG_TEXTE
