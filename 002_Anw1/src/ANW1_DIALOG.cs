/*
 * Shows a three-page settings dialog that edits the fields of the shared ANW1_GLOBALS object
 * directly, so each change applies while the dialog is still open. On Load, LoadHandler sets the
 * localized texts and runs Programm_Init, Grafik_Init and Grafik2_Init, which fill the controls
 * from the globals. While Anw1Dialog_Init is still false, these init methods also copy the current
 * values into the *_Alt fields; LoadHandler then sets the flag, so later init calls keep those
 * snapshots. OK keeps the live values, while Abbrechen writes the snapshots back and recomputes
 * the sizes. The ProgrammInit, GrafikInit and Grafik2Init flags make the change handlers return
 * while code, not the user, is setting control values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Media;
using Microsoft.DirectX;
using Windows.Devices.Sensors;

namespace Anw1
{
  // ------------------------------------
  [CLSCompliant(true)]
  public class ANW1_DIALOG : Form
  {
    // Öffentliche Felder, Anw1Dialog!
    //
    public zenraTra.BASIS_GLOBALS BGlobals;
    /// <summary>
    /// Shared application settings that the handlers read and write in place, including the *_Alt
    /// snapshots that Abbrechen restores.
    /// </summary>
    public ANW1_GLOBALS AGlobals;

    // Interne Felder und Datenstrukturen
    //
    private readonly ANW1_DIALOG_TEXTE A1DTexte;
    /// <summary>
    /// Zero-based row index into the text tables, taken from BGlobals.User_Language minus 1.
    /// </summary>
    private int userlang;
    /// <summary>
    /// Zero-based row index for help texts; LoadHandler falls back to userlang when it is above 5.
    /// </summary>
    private int helplang;

    /// <summary>
    /// True while Programm_Init writes control values, so Aufrufe_ScrollBar_ValueChanged does not
    /// copy them back into Soll_Wartezeit.
    /// </summary>
    private bool ProgrammInit;
    /// <summary>
    /// True while Grafik_Init fills the Grafik page, and also briefly inside
    /// Umgebungslicht_TextBox_LostFocus, so the light and sensor handlers ignore the resulting
    /// events.
    /// </summary>
    private bool GrafikInit;
    /// <summary>
    /// True while Grafik2_Init runs, so the Raumgroesse and Formgroesse handlers ignore the events
    /// raised by filling the controls.
    /// </summary>
    private bool Grafik2Init;

    // Bedienelemente
    //
    private ToolTip DialogToolTip;
    /// <summary>
    /// Holds the per-control help strings that Anw1_DIALOG_HelpRequested shows in a message box.
    /// </summary>
    private HelpProvider DialogHilfe;

    private Button OK;
    private Button Abbrechen;
    private Button Hilfe;
    private TabControl tabControl1;
    private TabPage Programm_TabPage;
    private TabPage Grafik_TabPage;
    private TabPage Grafik2_TabPage;
    private Button PauseButton;
    private GroupBox AufrufeGroupBox;
    private VScrollBar Aufrufe_ScrollBar;
    public Label AufrufeLabel;
    private Button InfoButton;
    /// <summary>
    /// Created once in Programm_Init and stopped and disposed in FormClosed; it ticks once a second
    /// to refresh AufrufeLabel.
    /// </summary>
    private System.Windows.Forms.Timer Anw1DlgSekTimer;
    /// <summary>
    /// Last count written to AufrufeLabel. Because it starts at 0, the label stays empty until
    /// BGlobals.AufrufFilterAnz first differs from 0.
    /// </summary>
    private int AufrufFilterAnzAlt;
    private GroupBox RaumgrafikGroupBox;
    private RadioButton RGMuster1RadioButton;
    private RadioButton RGMuster2RadioButton;
    private RadioButton RGFarbenRadioButton;
    private RadioButton RGdurchsichtigRadioButton;
    private RadioButton RGkeineRadioButton;
    private GroupBox Umgebungslicht_GroupBox;
    private VScrollBar Umgebungslicht_ScrollBar;
    private TextBox Umgebungslicht_TextBox;
    private CheckBox Umgebungslicht_CheckBox;

    private GroupBox Raumgroesse_GroupBox;
    private Label RGLabel_X;
    private Label RGLabel_Y;
    private Label RGLabel_Z;
    private CheckBox Formgroesse_checkBox;
    private VScrollBar Raumgroesse_Z_ScrollBar;
    private TextBox Raumgroesse_Z_TextBox;
    private VScrollBar Raumgroesse_Y_ScrollBar;
    private TextBox Raumgroesse_Y_TextBox;
    private VScrollBar Raumgroesse_X_ScrollBar;
    private TextBox Raumgroesse_X_TextBox;

    // Definition des externen Konstruktors
    //
    public ANW1_DIALOG(ANW1_GLOBALS Anw1Globals, zenraTra.BASIS_GLOBALS BasisGlobals)
    {
      AGlobals = Anw1Globals;
      BGlobals = BasisGlobals;

      A1DTexte = new ANW1_DIALOG_TEXTE();

      // Anwendungsabhängige Informationen
      //
      InitializeComponent();

      // All localization and value setup happens on Load rather than in the constructor, because
      // it needs Owner, which is only available once the form is shown.
      Load += new EventHandler(LoadHandler);
      FormClosed += new FormClosedEventHandler(ANW1_DIALOG_FormClosed);
      FormClosing += new FormClosingEventHandler(ANW1_DIALOG_FormClosing);
    }

    #region Vom Windows-Formular-Designer generierter Code

    /// <summary>
    /// Erforderliche Methode für die Designerunterstützung. Der Inhalt der
    /// Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
      OK = new Button();
      Abbrechen = new Button();
      Hilfe = new Button();

      tabControl1 = new TabControl();
      Programm_TabPage = new TabPage();
      AufrufeLabel = new Label();
      PauseButton = new Button();
      InfoButton = new Button();
      AufrufeGroupBox = new GroupBox();
      Aufrufe_ScrollBar = new VScrollBar();
      Grafik_TabPage = new TabPage();
      Umgebungslicht_GroupBox = new GroupBox();
      Umgebungslicht_ScrollBar = new VScrollBar();
      Umgebungslicht_TextBox = new TextBox();
      Umgebungslicht_CheckBox = new CheckBox();
      RaumgrafikGroupBox = new GroupBox();
      RGMuster1RadioButton = new RadioButton();
      RGMuster2RadioButton = new RadioButton();
      RGFarbenRadioButton = new RadioButton();
      RGdurchsichtigRadioButton = new RadioButton();
      RGkeineRadioButton = new RadioButton();
      Grafik2_TabPage = new TabPage();
      Raumgroesse_GroupBox = new GroupBox();
      RGLabel_Z = new Label();
      RGLabel_Y = new Label();
      Formgroesse_checkBox = new CheckBox();
      RGLabel_X = new Label();
      Raumgroesse_Z_ScrollBar = new VScrollBar();
      Raumgroesse_Z_TextBox = new TextBox();
      Raumgroesse_Y_ScrollBar = new VScrollBar();
      Raumgroesse_Y_TextBox = new TextBox();
      Raumgroesse_X_ScrollBar = new VScrollBar();
      Raumgroesse_X_TextBox = new TextBox();

      tabControl1.SuspendLayout();
      Programm_TabPage.SuspendLayout();
      AufrufeGroupBox.SuspendLayout();
      Grafik_TabPage.SuspendLayout();
      Umgebungslicht_GroupBox.SuspendLayout();
      RaumgrafikGroupBox.SuspendLayout();
      Grafik2_TabPage.SuspendLayout();
      Raumgroesse_GroupBox.SuspendLayout();
      SuspendLayout();

      //
      // OK
      //
      OK.Anchor = (((AnchorStyles.Bottom | AnchorStyles.Left)));
      OK.DialogResult = DialogResult.OK;
      OK.FlatStyle = FlatStyle.System;
      OK.Location = new Point(20, 218);
      OK.Name = "OK";
      OK.Size = new Size(75, 23);
      OK.TabIndex = 20;
      OK.Text = "OK";

      OK.Click += new EventHandler(OKButton_Click);

      //
      // Abbrechen
      //
      Abbrechen.Anchor = (((AnchorStyles.Bottom | AnchorStyles.Left)));
      Abbrechen.DialogResult = DialogResult.Cancel;
      Abbrechen.FlatStyle = FlatStyle.System;
      Abbrechen.Location = new Point(112, 218);
      Abbrechen.Name = "Abbrechen";
      Abbrechen.Size = new Size(75, 23);
      Abbrechen.TabIndex = 21;
      Abbrechen.Text = "Abbrechen";

      Abbrechen.Click += new EventHandler(AbbrechenButton_Click);
      //
      // Hilfe
      //
      Hilfe.Anchor = (((AnchorStyles.Bottom | AnchorStyles.Left)));
      Hilfe.DialogResult = DialogResult.Cancel;
      Hilfe.FlatStyle = FlatStyle.System;
      Hilfe.Location = new Point(204, 218);
      Hilfe.Name = "Hilfe";
      Hilfe.Size = new Size(75, 23);
      Hilfe.TabIndex = 21;
      Hilfe.Text = "Hilfe";

      Hilfe.Click += new EventHandler(HilfeButton_Click);

      //
      // tabControl1
      //
      tabControl1.Anchor = ((((AnchorStyles.Top | AnchorStyles.Bottom)
                  | AnchorStyles.Left)
                  | AnchorStyles.Right));
      tabControl1.Controls.Add(Programm_TabPage);
      tabControl1.Controls.Add(Grafik_TabPage);
      tabControl1.Controls.Add(Grafik2_TabPage);
      tabControl1.ItemSize = new Size(45, 18);
      tabControl1.Location = new Point(0, 0);
      tabControl1.Name = "tabControl1";
      tabControl1.SelectedIndex = 0;
      tabControl1.Size = new Size(344, 210);
      tabControl1.TabIndex = 23;
      //
      // Programm_TabPage
      //
      Programm_TabPage.Controls.Add(AufrufeLabel);
      Programm_TabPage.Controls.Add(PauseButton);
      Programm_TabPage.Controls.Add(InfoButton);
      Programm_TabPage.Controls.Add(AufrufeGroupBox);
      Programm_TabPage.Location = new Point(4, 22);
      Programm_TabPage.Name = "Programm_TabPage";
      Programm_TabPage.Size = new Size(336, 184);
      Programm_TabPage.TabIndex = 0;
      Programm_TabPage.Text = "Programm";
      //
      // AufrufeLabel
      //
      AufrufeLabel.Location = new Point(32, 80);
      AufrufeLabel.Name = "AufrufeLabel";
      AufrufeLabel.Size = new Size(78, 24);
      AufrufeLabel.TabIndex = 12;
      AufrufeLabel.TextAlign = ContentAlignment.MiddleCenter;

      //
      // PauseButton
      //
      PauseButton.Location = new Point(24, 16);
      PauseButton.Name = "PauseButton";
      PauseButton.Size = new Size(113, 38);
      PauseButton.TabIndex = 0;
      PauseButton.Text = "Pause / Start";

      PauseButton.Click += new EventHandler(PauseButton_Click);
      //
      // InfoButton
      //
      InfoButton.Anchor = (((AnchorStyles.Bottom | AnchorStyles.Right)));
      InfoButton.Location = new Point(246, 145);
      InfoButton.Name = "InfoButton";
      InfoButton.Size = new Size(75, 26);
      InfoButton.TabIndex = 20;
      InfoButton.Text = "über...";

      InfoButton.Click += new EventHandler(InfoButton_Click);

      //
      // AufrufeGroupBox
      //
      AufrufeGroupBox.Controls.Add(Aufrufe_ScrollBar);
      AufrufeGroupBox.Location = new Point(24, 64);
      AufrufeGroupBox.Name = "AufrufeGroupBox";
      AufrufeGroupBox.Size = new Size(113, 48);
      AufrufeGroupBox.TabIndex = 11;
      AufrufeGroupBox.TabStop = false;
      AufrufeGroupBox.Text = "Aufrufe / s";
      //
      // Aufrufe_ScrollBar
      //
      Aufrufe_ScrollBar.LargeChange = 1;
      Aufrufe_ScrollBar.Location = new Point(93, 16);
      Aufrufe_ScrollBar.Maximum = 25;
      Aufrufe_ScrollBar.Name = "Aufrufe_ScrollBar";
      Aufrufe_ScrollBar.Size = new Size(18, 30);
      Aufrufe_ScrollBar.TabIndex = 13;
      Aufrufe_ScrollBar.Value = 20;

      Aufrufe_ScrollBar.ValueChanged += new EventHandler(Aufrufe_ScrollBar_ValueChanged);

      //
      // Grafik_TabPage
      //
      Grafik_TabPage.Controls.Add(Umgebungslicht_GroupBox);
      Grafik_TabPage.Controls.Add(RaumgrafikGroupBox);
      Grafik_TabPage.Location = new Point(4, 22);
      Grafik_TabPage.Name = "Grafik_TabPage";
      Grafik_TabPage.Size = new Size(336, 184);
      Grafik_TabPage.TabIndex = 1;
      Grafik_TabPage.Text = "Grafik";
      //
      // Umgebungslicht_GroupBox
      //
      Umgebungslicht_GroupBox.Controls.Add(Umgebungslicht_ScrollBar);
      Umgebungslicht_GroupBox.Controls.Add(Umgebungslicht_TextBox);
      Umgebungslicht_GroupBox.Controls.Add(Umgebungslicht_CheckBox);
      Umgebungslicht_GroupBox.Location = new Point(170, 8);
      Umgebungslicht_GroupBox.Name = "Umgebungslicht_GroupBox";
      Umgebungslicht_GroupBox.RightToLeft = RightToLeft.No;
      Umgebungslicht_GroupBox.Size = new Size(140, 103);
      Umgebungslicht_GroupBox.TabIndex = 19;
      Umgebungslicht_GroupBox.TabStop = false;
      Umgebungslicht_GroupBox.Text = "Umgebungslicht";

      //
      // Umgebungslicht_ScrollBar
      //
      Umgebungslicht_ScrollBar.LargeChange = 1;
      Umgebungslicht_ScrollBar.Location = new Point(66, 27);
      Umgebungslicht_ScrollBar.Maximum = 999;
      Umgebungslicht_ScrollBar.Name = "Umgebungslicht_ScrollBar";
      Umgebungslicht_ScrollBar.Size = new Size(25, 20);
      Umgebungslicht_ScrollBar.TabIndex = 21;
      Umgebungslicht_ScrollBar.Value = 100;

      Umgebungslicht_ScrollBar.ValueChanged += new EventHandler(Umgebungslicht_ScrollBar_ValueChanged);
      //
      // Umgebungslicht_TextBox
      //
      Umgebungslicht_TextBox.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      Umgebungslicht_TextBox.Location = new Point(16, 25);
      Umgebungslicht_TextBox.MaxLength = 5;
      Umgebungslicht_TextBox.Name = "Umgebungslicht_TextBox";
      Umgebungslicht_TextBox.Size = new Size(77, 24);
      Umgebungslicht_TextBox.TabIndex = 20;

      Umgebungslicht_TextBox.LostFocus += new EventHandler(Umgebungslicht_TextBox_LostFocus);
      //
      // Umgebungslicht_CheckBox
      //
      Umgebungslicht_CheckBox.Appearance = Appearance.Button;
      Umgebungslicht_CheckBox.Location = new Point(16, 60);
      Umgebungslicht_CheckBox.Name = "Umgebungslicht_CheckBox";
      Umgebungslicht_CheckBox.Size = new Size(77, 30);
      Umgebungslicht_CheckBox.TabIndex = 22;
      Umgebungslicht_CheckBox.Text = "Sensor";
      Umgebungslicht_CheckBox.TextAlign = ContentAlignment.MiddleCenter;
      Umgebungslicht_CheckBox.UseVisualStyleBackColor = true;

      Umgebungslicht_CheckBox.CheckedChanged  += new EventHandler(GrafikDialogseite_CheckBox_Click);
      //
      // RaumgrafikGroupBox
      //
      RaumgrafikGroupBox.Controls.Add(RGMuster1RadioButton);
      RaumgrafikGroupBox.Controls.Add(RGMuster2RadioButton);
      RaumgrafikGroupBox.Controls.Add(RGFarbenRadioButton);
      RaumgrafikGroupBox.Controls.Add(RGdurchsichtigRadioButton);
      RaumgrafikGroupBox.Controls.Add(RGkeineRadioButton);
      RaumgrafikGroupBox.Location = new Point(16, 8);
      RaumgrafikGroupBox.Name = "RaumgrafikGroupBox";
      RaumgrafikGroupBox.Size = new Size(141, 163);
      RaumgrafikGroupBox.TabIndex = 15;
      RaumgrafikGroupBox.TabStop = false;
      RaumgrafikGroupBox.Text = "Raumgrafik";

      //
      // RGMuster1RadioButton
      //
      RGMuster1RadioButton.Location = new Point(16, 20);
      RGMuster1RadioButton.Name = "RGMuster1RadioButton";
      RGMuster1RadioButton.Size = new Size(108, 24);
      RGMuster1RadioButton.TabIndex = 1;
      RGMuster1RadioButton.TabStop = true;
      RGMuster1RadioButton.Text = "Pinsel";

      RGMuster1RadioButton.Click += new EventHandler(RGRadioButton_Click);

      //
      // RGMuster2RadioButton
      //
      RGMuster2RadioButton.Location = new Point(16, 44);
      RGMuster2RadioButton.Name = "RGMuster2RadioButton";
      RGMuster2RadioButton.Size = new Size(108, 24);
      RGMuster2RadioButton.TabIndex = 2;
      RGMuster2RadioButton.Text = "Muster";

      RGMuster2RadioButton.Click += new EventHandler(RGRadioButton_Click);

      //
      // RGFarbenRadioButton
      //
      RGFarbenRadioButton.Location = new Point(16, 68);
      RGFarbenRadioButton.Name = "RGFarbenRadioButton";
      RGFarbenRadioButton.Size = new Size(108, 24);
      RGFarbenRadioButton.TabIndex = 3;
      RGFarbenRadioButton.Text = "Farben";

      RGFarbenRadioButton.Click += new EventHandler(RGRadioButton_Click);

      //
      // RGdurchsichtigRadioButton
      //
      RGdurchsichtigRadioButton.Location = new Point(16, 92);
      RGdurchsichtigRadioButton.Name = "RGdurchsichtigRadioButton";
      RGdurchsichtigRadioButton.Size = new Size(108, 28);
      RGdurchsichtigRadioButton.TabIndex = 4;
      RGdurchsichtigRadioButton.Text = "durchsichtig";

      RGdurchsichtigRadioButton.Click += new EventHandler(RGRadioButton_Click);
      //
      // RGkeineRadioButton
      //
      RGkeineRadioButton.Location = new Point(16, 116);
      RGkeineRadioButton.Name = "RGkeineRadioButton";
      RGkeineRadioButton.Size = new Size(108, 28);
      RGkeineRadioButton.TabIndex = 5;
      RGkeineRadioButton.Text = "keine";

      RGkeineRadioButton.Click += new EventHandler(RGRadioButton_Click);
      //
      // Grafik2_TabPage
      //
      Grafik2_TabPage.Controls.Add(Raumgroesse_GroupBox);
      Grafik2_TabPage.Location = new Point(4, 22);
      Grafik2_TabPage.Name = "Grafik2_TabPage";
      Grafik2_TabPage.Size = new Size(336, 184);
      Grafik2_TabPage.TabIndex = 2;
      Grafik2_TabPage.Text = "Grafik 2";

      //
      // Raumgroesse_GroupBox
      //
      Raumgroesse_GroupBox.Controls.Add(RGLabel_Z);
      Raumgroesse_GroupBox.Controls.Add(RGLabel_Y);
      Raumgroesse_GroupBox.Controls.Add(Formgroesse_checkBox);
      Raumgroesse_GroupBox.Controls.Add(RGLabel_X);
      Raumgroesse_GroupBox.Controls.Add(Raumgroesse_Z_ScrollBar);
      Raumgroesse_GroupBox.Controls.Add(Raumgroesse_Z_TextBox);
      Raumgroesse_GroupBox.Controls.Add(Raumgroesse_Y_ScrollBar);
      Raumgroesse_GroupBox.Controls.Add(Raumgroesse_Y_TextBox);
      Raumgroesse_GroupBox.Controls.Add(Raumgroesse_X_ScrollBar);
      Raumgroesse_GroupBox.Controls.Add(Raumgroesse_X_TextBox);
      Raumgroesse_GroupBox.Location = new Point(16, 8);
      Raumgroesse_GroupBox.Name = "Raumgroesse_GroupBox";
      Raumgroesse_GroupBox.RightToLeft = RightToLeft.No;
      Raumgroesse_GroupBox.Size = new Size(135, 153);
      Raumgroesse_GroupBox.TabIndex = 4;
      Raumgroesse_GroupBox.TabStop = false;
      Raumgroesse_GroupBox.Text = "Raumgröße";
      //
      // RGLabel_Z
      //
      RGLabel_Z.AutoSize = true;
      RGLabel_Z.Location = new Point(92, 87);
      RGLabel_Z.Name = "RGLabel_Z";
      RGLabel_Z.Size = new Size(15, 16);
      RGLabel_Z.TabIndex = 38;
      RGLabel_Z.Text = "Z";
      //
      // RGLabel_Y
      //
      RGLabel_Y.AutoSize = true;
      RGLabel_Y.Location = new Point(92, 57);
      RGLabel_Y.Name = "RGLabel_Y";
      RGLabel_Y.Size = new Size(16, 16);
      RGLabel_Y.TabIndex = 35;
      RGLabel_Y.Text = "Y";
      //
      // Formgroesse_checkBox
      //
      Formgroesse_checkBox.Appearance = Appearance.Button;
      Formgroesse_checkBox.Location = new Point(8, 120);
      Formgroesse_checkBox.Name = "Formgroesse_checkBox";
      Formgroesse_checkBox.Size = new Size(111, 24);
      Formgroesse_checkBox.TabIndex = 38;
      Formgroesse_checkBox.Text = "Formgröße";
      Formgroesse_checkBox.TextAlign = ContentAlignment.MiddleCenter;
      Formgroesse_checkBox.UseVisualStyleBackColor = true;

      Formgroesse_checkBox.CheckedChanged += new EventHandler(Grafik2Dialogseite_CheckBox_Click);
      //
      // RGLabel_X
      //
      RGLabel_X.AutoSize = true;
      RGLabel_X.Location = new Point(92, 27);
      RGLabel_X.Name = "RGLabel_X";
      RGLabel_X.Size = new Size(15, 16);
      RGLabel_X.TabIndex = 32;
      RGLabel_X.Text = "X";
      //
      // Raumgroesse_Z_ScrollBar
      //
      Raumgroesse_Z_ScrollBar.LargeChange = 1;
      Raumgroesse_Z_ScrollBar.Location = new Point(60, 85);
      Raumgroesse_Z_ScrollBar.Maximum = 12;
      Raumgroesse_Z_ScrollBar.Minimum = 1;
      Raumgroesse_Z_ScrollBar.Name = "Raumgroesse_Z_ScrollBar";
      Raumgroesse_Z_ScrollBar.Size = new Size(25, 20);
      Raumgroesse_Z_ScrollBar.TabIndex = 37;
      Raumgroesse_Z_ScrollBar.Value = 3;

      Raumgroesse_Z_ScrollBar.ValueChanged += new EventHandler(Raumgroesse_ScrollBar_ValueChanged);
      //
      // Raumgroesse_Z_TextBox
      //
      Raumgroesse_Z_TextBox.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      Raumgroesse_Z_TextBox.Location = new Point(27, 83);
      Raumgroesse_Z_TextBox.MaxLength = 2;
      Raumgroesse_Z_TextBox.Name = "Raumgroesse_Z_TextBox";
      Raumgroesse_Z_TextBox.Size = new Size(60, 24);
      Raumgroesse_Z_TextBox.TabIndex = 36;

      Raumgroesse_Z_TextBox.LostFocus += new EventHandler(Raumgroesse_TextBox_LostFocus);
      //
      // Raumgroesse_Y_ScrollBar
      //
      Raumgroesse_Y_ScrollBar.LargeChange = 1;
      Raumgroesse_Y_ScrollBar.Location = new Point(60, 55);
      Raumgroesse_Y_ScrollBar.Maximum = 12;
      Raumgroesse_Y_ScrollBar.Minimum = 1;
      Raumgroesse_Y_ScrollBar.Name = "Raumgroesse_Y_ScrollBar";
      Raumgroesse_Y_ScrollBar.Size = new Size(25, 20);
      Raumgroesse_Y_ScrollBar.TabIndex = 34;
      Raumgroesse_Y_ScrollBar.Value = 3;

      Raumgroesse_Y_ScrollBar.ValueChanged += new EventHandler(Raumgroesse_ScrollBar_ValueChanged);
      //
      // Raumgroesse_Y_TextBox
      //
      Raumgroesse_Y_TextBox.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      Raumgroesse_Y_TextBox.Location = new Point(27, 53);
      Raumgroesse_Y_TextBox.MaxLength = 2;
      Raumgroesse_Y_TextBox.Name = "Raumgroesse_Y_TextBox";
      Raumgroesse_Y_TextBox.Size = new Size(60, 24);
      Raumgroesse_Y_TextBox.TabIndex = 33;

      Raumgroesse_Y_TextBox.LostFocus += new EventHandler(Raumgroesse_TextBox_LostFocus);
      //
      // Raumgroesse_X_ScrollBar
      //
      Raumgroesse_X_ScrollBar.LargeChange = 1;
      Raumgroesse_X_ScrollBar.Location = new Point(60, 25);
      Raumgroesse_X_ScrollBar.Maximum = 12;
      Raumgroesse_X_ScrollBar.Minimum = 1;
      Raumgroesse_X_ScrollBar.Name = "Raumgroesse_X_ScrollBar";
      Raumgroesse_X_ScrollBar.Size = new Size(25, 20);
      Raumgroesse_X_ScrollBar.TabIndex = 31;
      Raumgroesse_X_ScrollBar.Value = 3;

      Raumgroesse_X_ScrollBar.ValueChanged += new EventHandler(Raumgroesse_ScrollBar_ValueChanged);
      //
      // Raumgroesse_X_TextBox
      //
      Raumgroesse_X_TextBox.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      Raumgroesse_X_TextBox.Location = new Point(27, 23);
      Raumgroesse_X_TextBox.MaxLength = 2;
      Raumgroesse_X_TextBox.Name = "Raumgroesse_X_TextBox";
      Raumgroesse_X_TextBox.Size = new Size(60, 24);
      Raumgroesse_X_TextBox.TabIndex = 30;

      Raumgroesse_X_TextBox.LostFocus += new EventHandler(Raumgroesse_TextBox_LostFocus);
      //
      // ANW1_DIALOG
      //
      AcceptButton = OK;
      AutoScaleBaseSize = new Size(6, 15);
      CancelButton = Abbrechen;
      ClientSize = new Size(344, 251);
      Controls.Add(tabControl1);
      Controls.Add(OK);
      Controls.Add(Hilfe);
      Controls.Add(Abbrechen);
      Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      HelpButton = true;
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "ANW1_DIALOG";
      ShowInTaskbar = false;
      StartPosition = FormStartPosition.CenterScreen;
      Text = "Anwendung 1-Einstellungen";

      HelpRequested += new HelpEventHandler(Anw1_DIALOG_HelpRequested);

      tabControl1.ResumeLayout(false);
      Programm_TabPage.ResumeLayout(false);
      AufrufeGroupBox.ResumeLayout(false);
      Grafik_TabPage.ResumeLayout(false);
      Umgebungslicht_GroupBox.ResumeLayout(false);
      Umgebungslicht_GroupBox.PerformLayout();
      RaumgrafikGroupBox.ResumeLayout(false);
      Grafik2_TabPage.ResumeLayout(false);
      Raumgroesse_GroupBox.ResumeLayout(false);
      Raumgroesse_GroupBox.PerformLayout();
      ResumeLayout(false);
    }

    #endregion

    /// <summary>
    /// Runs on Load, and can also be called from other threads, in which case it re-posts itself
    /// through BeginInvoke and returns. The page inits run before Anw1Dialog_Init is set to true,
    /// so this is the moment the Cancel snapshots are taken.
    /// </summary>
    public void LoadHandler(object dialog, EventArgs e)
    {
      try
      {
        if (InvokeRequired)
        {
          BeginInvoke(new LoadHandlerDelegate(LoadHandler), new object[] { dialog, e });
          return;
        }

        // Initialisierung
        //
        userlang = BGlobals.User_Language - 1;
        helplang = BGlobals.Help_Language - 1;
        // For example, Help_Language 7 gives helplang 6, which has no help-text row here, so the
        // user language row is used instead.
        if (helplang > 5) helplang = userlang;

        // DialogToolTip is null only on the first call, so restoring the last page, taking the
        // owner's icon and creating the tooltip and help provider happen once. Owner must be set,
        // or the exception is logged below.
        if (DialogToolTip == null)
        {
          tabControl1.SelectedIndex = AGlobals.Anw1DialogSeite;
          Icon = Owner.Icon;
          DialogToolTip = new ToolTip();
          DialogToolTip.AutoPopDelay = 5000;
          DialogToolTip.InitialDelay = 500;
          DialogToolTip.ReshowDelay = 500;
          DialogToolTip.ShowAlways = true;
          DialogHilfe = new HelpProvider();
        }

        // The title is a localized prefix followed by the owner window's title.
        Text = A1DTexte.Dialogtexte[userlang, 0] + Owner.Text;
        Programm_TabPage.Text = A1DTexte.Dialogtexte[userlang, 1];
        Grafik_TabPage.Text = A1DTexte.Dialogtexte[userlang, 2];
        Grafik2_TabPage.Text = A1DTexte.Dialogtexte[userlang, 3];
        OK.Text = A1DTexte.Basistexte[userlang, 0, 0];
        DialogToolTip.SetToolTip(OK, A1DTexte.Basistexte[userlang, 0, 1]);
        Abbrechen.Text = A1DTexte.Basistexte[userlang, 1, 0];
        DialogToolTip.SetToolTip(Abbrechen, A1DTexte.Basistexte[userlang, 1, 1]);
        Hilfe.Text = A1DTexte.Basistexte[userlang, 2, 0];
        DialogToolTip.SetToolTip(Hilfe, A1DTexte.Basistexte[userlang, 2, 1]);

        // Both flags are true, so each page fills its controls and its texts.
        Programm_Init(true, true);
        Grafik_Init(true, true);
        Grafik2_Init(true, true);
        AGlobals.Anw1Dialog_Init = true;
      }
      catch (Exception ex)
      {
        // Exceptions are logged through Ausnahmeprotokollierung and not rethrown, so the dialog
        // still opens with whatever was set before the failure.
        BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
      }
    }

    // EventHandlers
    //
    private void Anw1_DIALOG_HelpRequested(object sender, HelpEventArgs hea)
    {
      // Chooses the control whose help is shown. With no mouse button down, as with F1, this is
      // the active control. With a button down over the current page, it is the child under the
      // pointer, or that child's own child if the inner one has a nonempty help string. Otherwise
      // it is the form-level child at the event's mouse position.
      Control c = null, c1;
      string helpstring;
      TabPage p = tabControl1.SelectedTab;

      // Feststellen des aktuellen Control des ToolTip
      //
      Point p1 = p.PointToClient(Control.MousePosition);

      if (Control.MouseButtons == 0)
      {
        c = ActiveControl;
      }
      else if (p.ClientRectangle.Contains(p1))
      {
        try
        {
          // If there is no child under the pointer, c is null and the next line throws; the empty
          // catch swallows that, and c keeps the value reached so far.
          c = p.GetChildAtPoint(p1);
          p1 = c.PointToClient(Control.MousePosition);
          c1 = c.GetChildAtPoint(p1);
          helpstring = DialogHilfe.GetHelpString(c1);
          if (helpstring.Length > 0) c = c1;
        }
        catch
        {
        }
      }
      else
      {
        p1 = this.PointToClient(hea.MousePos);
        c = GetChildAtPoint(p1);
      }

      // Shows the control's help string, or the generic Dialogtexte text when it is empty. If the
      // lookup throws, the generic text is shown only when some control was found.
      try
      {
        helpstring = DialogHilfe.GetHelpString(c);
        if (helpstring.Length > 0)
          MessageBox.Show(helpstring, ANW1_TEXTE.ProjektTexte[helplang, 0], MessageBoxButtons.OK, MessageBoxIcon.Information);
        else
          MessageBox.Show(A1DTexte.Dialogtexte[helplang, 4], ANW1_TEXTE.ProjektTexte[helplang, 0], MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
      catch
      {
        if (c != null)
          MessageBox.Show(A1DTexte.Dialogtexte[helplang, 4], ANW1_TEXTE.ProjektTexte[helplang, 0], MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
      // Marks the request as handled so no further help processing takes place.
      hea.Handled = true;
    }

    protected void ANW1_DIALOG_FormClosing(object dialog, FormClosingEventArgs e)
    {
      // Clears the application's reference to this dialog so it is not used after closing.
      AGlobals.Anw1.A1Dialog = null;
      // However the dialog closes, the next opening takes fresh Cancel snapshots.
      AGlobals.Anw1Dialog_Init = false;
    }

    protected void ANW1_DIALOG_FormClosed(object dialog, FormClosedEventArgs e)
    {
      try
      {
        // Runs after the form has closed and releases the timer, tooltip, help provider and the
        // form itself; any exception, for example a timer that was never created, is logged.
        Anw1DlgSekTimer.Stop();
        Anw1DlgSekTimer.Tick -= new EventHandler(AufrufeSekTimer);
        Anw1DlgSekTimer.Dispose();
        Anw1DlgSekTimer = null;

        DialogToolTip.Dispose();
        DialogHilfe.Dispose();
        Dispose();
      }
      catch (Exception ex)
      {
        BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
      }
    }

    /// <summary>
    /// OK restores nothing, because every edit was already applied live; it only remembers the
    /// current tab for the next opening and clears the snapshot flag.
    /// </summary>
    private void OKButton_Click(object sender, EventArgs e)  // OK
    {
      try
      {
        AGlobals.Anw1DialogSeite = tabControl1.SelectedIndex;
        AGlobals.Anw1Dialog_Init = false;

        Close();
      }
      catch (Exception ex)
      {
        BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
      }
    }

    private void AbbrechenButton_Click(object sender, EventArgs e)  // Abbrechen
    {
      try
      {
        // The restore is bracketed by ThreadSynchroStart and ThreadSynchroEnde, and the end call
        // sits in finally so it runs even if restoring throws.
        BGlobals.BPrj.ThreadSynchroStart();

        // Writes back the values that the page inits copied when the dialog loaded.
        AGlobals.Soll_Wartezeit = AGlobals.Soll_Wartezeit_Alt;

        AGlobals.Raumgrafik = AGlobals.Raumgrafik_Alt;
        AGlobals.Umgebungslichtwert = AGlobals.Umgebungslichtwert_Alt;
        AGlobals.Lichtsensor_aktiv = AGlobals.Lichtsensor_aktiv_Alt;
        // A sensor switched on in this session is released again, as the check box does.
        if (!AGlobals.Lichtsensor_aktiv)
          BGlobals.BPrj.Lichtsensor_Exit();

        // Room size and the Formgroesse switch are restored together, and Groessen(true) below
        // applies them.
        AGlobals.Raumfaktor = AGlobals.Raumfaktor_Alt;
        AGlobals.Formgroesse_aktiv = AGlobals.Formgroesse_aktiv_Alt;

        AGlobals.Anw1Dialog_Init = false;

        AGlobals.Anw1.EProcs.Groessen(true);
      }
      catch (Exception ex)
      {
        BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
      }
      finally
      {
        // Close is in finally, so Abbrechen closes the dialog even when restoring fails.
        Close();
        BGlobals.BPrj.ThreadSynchroEnde();
      }
    }

    // Hilfeaufruf
    //
    private void HilfeButton_Click(object sender, EventArgs e)
    {
      // Opens the help topic for the selected page in the help file matching Help_Language 1 to 7;
      // any other value opens nothing. At most one of the three page checks can match.
      TabPage aktpage = tabControl1.SelectedTab;

      if (ReferenceEquals(aktpage, Programm_TabPage))
        switch (BGlobals.Help_Language)
        {
          case 1:
            Help.ShowHelp(this, "Anw1_5_0_Deutsch.chm", "html/Programm_Dialogseite.htm");
            break;
          case 2:
            Help.ShowHelp(this, "Anw1_5_0_English.chm", "html/Programm_Dialogseite.htm");
            break;
          case 3:
            Help.ShowHelp(this, "Anw1_5_0_Spanish.chm", "html/Programm_Dialogseite.htm");
            break;
          case 4:
            Help.ShowHelp(this, "Anw1_5_0_Portuguese.chm", "html/Programm_Dialogseite.htm");
            break;
          case 5:
            Help.ShowHelp(this, "Anw1_5_0_Italian.chm", "html/Programm_Dialogseite.htm");
            break;
          case 6:
            Help.ShowHelp(this, "Anw1_5_0_French.chm", "html/Programm_Dialogseite.htm");
            break;
          case 7:
            Help.ShowHelp(this, "Anw1_5_0_other.chm", "html/Programm_Dialogseite.htm");
            break;
        };
      if (ReferenceEquals(aktpage, Grafik_TabPage))
        switch (BGlobals.Help_Language)
        {
          case 1:
            Help.ShowHelp(this, "Anw1_5_0_Deutsch.chm", "html/Grafik_Dialogseite.htm");
            break;
          case 2:
            Help.ShowHelp(this, "Anw1_5_0_English.chm", "html/Grafik_Dialogseite.htm");
            break;
          case 3:
            Help.ShowHelp(this, "Anw1_5_0_Spanish.chm", "html/Grafik_Dialogseite.htm");
            break;
          case 4:
            Help.ShowHelp(this, "Anw1_5_0_Portuguese.chm", "html/Grafik_Dialogseite.htm");
            break;
          case 5:
            Help.ShowHelp(this, "Anw1_5_0_Italian.chm", "html/Grafik_Dialogseite.htm");
            break;
          case 6:
            Help.ShowHelp(this, "Anw1_5_0_French.chm", "html/Grafik_Dialogseite.htm");
            break;
          case 7:
            Help.ShowHelp(this, "Anw1_5_0_other.chm", "html/Grafik_Dialogseite.htm");
            break;
        }
      if (ReferenceEquals(aktpage, Grafik2_TabPage))
        switch (BGlobals.Help_Language)
        {
          case 1:
            Help.ShowHelp(this, "Anw1_5_0_Deutsch.chm", "html/Grafik2_Dialogseite.htm");
            break;
          case 2:
            Help.ShowHelp(this, "Anw1_5_0_English.chm", "html/Grafik2_Dialogseite.htm");
            break;
          case 3:
            Help.ShowHelp(this, "Anw1_5_0_Spanish.chm", "html/Grafik2_Dialogseite.htm");
            break;
          case 4:
            Help.ShowHelp(this, "Anw1_5_0_Portuguese.chm", "html/Grafik2_Dialogseite.htm");
            break;
          case 5:
            Help.ShowHelp(this, "Anw1_5_0_Italian.chm", "html/Grafik2_Dialogseite.htm");
            break;
          case 6:
            Help.ShowHelp(this, "Anw1_5_0_French.chm", "html/Grafik2_Dialogseite.htm");
            break;
          case 7:
            Help.ShowHelp(this, "Anw1_5_0_other.chm", "html/Grafik2_Dialogseite.htm");
            break;
        }
    }
    #region Programm

    // Interne Metoden
    //
    public void Programm_Init(bool Kontrollen_Init, bool Text_Init)
    {
      // Fills the Programm page and takes no snapshot once Anw1Dialog_Init is set. ProgrammInit
      // stays true throughout, so setting the scroll bar does not write Soll_Wartezeit back.
      try
      {
        if (InvokeRequired)
        {
          BeginInvoke(new DialogDelegate(Programm_Init), new object[] { Kontrollen_Init, Text_Init });
          return;
        }

        ProgrammInit = true;

        // The timer is created only once per dialog instance, so repeated init calls do not add
        // more Tick handlers.
        if (Anw1DlgSekTimer == null)
        {
          Anw1DlgSekTimer = new System.Windows.Forms.Timer();
          Anw1DlgSekTimer.Interval = 1000;
          Anw1DlgSekTimer.Tick += new EventHandler(AufrufeSekTimer);
          Anw1DlgSekTimer.Start();
        }

        // The scroll bar range is 0 to 25. A Soll_Wartezeit outside that range makes the setter
        // throw, and the exception is logged in the catch.
        Aufrufe_ScrollBar.Value = AGlobals.Soll_Wartezeit;

        if (Text_Init)
        {
          PauseButton.Text = A1DTexte.Seite_1_Texte[userlang, 0, 0];
          DialogToolTip.SetToolTip(PauseButton, A1DTexte.Seite_1_Texte[userlang, 0, 1]);
          AufrufeGroupBox.Text = A1DTexte.Seite_1_Texte[userlang, 1, 0];
          DialogToolTip.SetToolTip(AufrufeLabel, A1DTexte.Seite_1_Texte[userlang, 1, 1]);
          // The help string uses helplang while the tooltips use userlang. SetShowHelp(false)
          // stops the HelpProvider from showing it by itself, so only Anw1_DIALOG_HelpRequested
          // displays it.
          DialogHilfe.SetHelpString(AufrufeLabel, A1DTexte.Seite_1_Texte[helplang, 1, 2]);
          DialogHilfe.SetShowHelp(AufrufeLabel, false);
          InfoButton.Text = A1DTexte.Seite_1_Texte[userlang, 5, 0];
          DialogToolTip.SetToolTip(InfoButton, A1DTexte.Seite_1_Texte[userlang, 5, 1]);
        }

        // The snapshot is taken only during the first load, before LoadHandler sets
        // Anw1Dialog_Init.
        if (!AGlobals.Anw1Dialog_Init) AGlobals.Soll_Wartezeit_Alt = AGlobals.Soll_Wartezeit;
    
        ProgrammInit = false;
      }
      catch (Exception ex)
      {
        BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
        // The flag is also reset on failure, so the page's handlers are not left switched off.
        ProgrammInit = false;
      }
    }

    /// <summary>
    /// Rewrites the label only when the count has changed, which avoids a repaint every second.
    /// </summary>
    private void AufrufeSekTimer(object obj, EventArgs ea)
    {
      if (AufrufFilterAnzAlt != BGlobals.AufrufFilterAnz)
      {
        AufrufeLabel.Text = BGlobals.AufrufFilterAnz.ToString();
        AufrufFilterAnzAlt = BGlobals.AufrufFilterAnz;
      }
    }

    // EventHandlers
    //
    private void Aufrufe_ScrollBar_ValueChanged(object sender, EventArgs e)
    {
      // The scroll value becomes Soll_Wartezeit as it is; for example, the default position 20
      // sets 20.
      if (ProgrammInit) return;
      AGlobals.Soll_Wartezeit = Aufrufe_ScrollBar.Value;
    }

    private void PauseButton_Click(object sender, EventArgs e)
    {
      // Pause / Start clicks the first program menu item, so the dialog and the menu run the same
      // code.
      BGlobals.ProgrammMenueItems[0].PerformClick();
    }

    private void InfoButton_Click(object sender, EventArgs e)
    {
      // The about button clicks the fourth help menu item.
      BGlobals.HilfeMenueItems[3].PerformClick();
    }

    #endregion


    #region Grafik

    // Interne Metoden
    //
    public void Grafik_Init(bool Kontrollen_Init, bool Text_Init)
    {
      // Fills the Grafik page. Raumgrafik values 0 to 4 select the five radio buttons in order,
      // and any other value leaves them unchanged.
      try
      {
        if (InvokeRequired)
        {
          BeginInvoke(new DialogDelegate(Grafik_Init), new object[] { Kontrollen_Init, Text_Init });
          return;
        }

        GrafikInit = true;

        if (Kontrollen_Init)
        {
          switch (AGlobals.Raumgrafik)
          {
            case 0:
              RGMuster1RadioButton.Checked = true;
              break;
            case 1:
              RGMuster2RadioButton.Checked = true;
              break;
            case 2:
              RGFarbenRadioButton.Checked = true;
              break;
            case 3:
              RGdurchsichtigRadioButton.Checked = true;
              break;
            case 4:
              RGkeineRadioButton.Checked = true;
              break;
          };
          // Setting Checked raises CheckedChanged, but GrafikInit is true, so the sensor is
          // neither started nor stopped here.
          Umgebungslicht_CheckBox.Checked = AGlobals.Lichtsensor_aktiv;
          Umgebungslicht_TextBox.Text = AGlobals.Umgebungslichtwert.ToString();
          // The scroll bar is clamped to its maximum of 999, while the text box shows the full
          // value; for example, 1500 shows as 1500 with the bar at 999.
          if (AGlobals.Umgebungslichtwert <= Umgebungslicht_ScrollBar.Maximum)
            Umgebungslicht_ScrollBar.Value = AGlobals.Umgebungslichtwert;
          else
            Umgebungslicht_ScrollBar.Value = Umgebungslicht_ScrollBar.Maximum;
        }

        if (Text_Init)
        {
          RaumgrafikGroupBox.Text = A1DTexte.Seite_2_Texte[userlang, 0, 0];
          DialogToolTip.SetToolTip(RaumgrafikGroupBox, A1DTexte.Seite_2_Texte[userlang, 0, 1]);

          RGMuster1RadioButton.Text = ANW1_MENUE_TEXTE.RaumgrafikMenueTexte[userlang, 0, 0];
          DialogToolTip.SetToolTip(RGMuster1RadioButton, ANW1_MENUE_TEXTE.RaumgrafikMenueTexte[userlang, 0, 1]);
          RGMuster2RadioButton.Text = ANW1_MENUE_TEXTE.RaumgrafikMenueTexte[userlang, 1, 0];
          DialogToolTip.SetToolTip(RGMuster2RadioButton, ANW1_MENUE_TEXTE.RaumgrafikMenueTexte[userlang, 1, 1]);
          RGFarbenRadioButton.Text = ANW1_MENUE_TEXTE.RaumgrafikMenueTexte[userlang, 2, 0];
          DialogToolTip.SetToolTip(RGFarbenRadioButton, ANW1_MENUE_TEXTE.RaumgrafikMenueTexte[userlang, 2, 1]);
          RGdurchsichtigRadioButton.Text = ANW1_MENUE_TEXTE.RaumgrafikMenueTexte[userlang, 3, 0];
          DialogToolTip.SetToolTip(RGdurchsichtigRadioButton, ANW1_MENUE_TEXTE.RaumgrafikMenueTexte[userlang, 3, 1]);
          RGkeineRadioButton.Text = ANW1_MENUE_TEXTE.RaumgrafikMenueTexte[userlang, 4, 0];
          DialogToolTip.SetToolTip(RGkeineRadioButton, ANW1_MENUE_TEXTE.RaumgrafikMenueTexte[userlang, 4, 1]);

          Umgebungslicht_GroupBox.Text = A1DTexte.Seite_2_Texte[userlang, 2, 0];
          DialogToolTip.SetToolTip(Umgebungslicht_GroupBox, A1DTexte.Seite_2_Texte[userlang, 2, 1]);
          Umgebungslicht_CheckBox.Text = A1DTexte.Seite_2_Texte[userlang, 3, 0];
          DialogToolTip.SetToolTip(Umgebungslicht_CheckBox, A1DTexte.Seite_2_Texte[userlang, 3, 1]);
        }

        // Snapshots for Abbrechen, taken only on the first load.
        if (!AGlobals.Anw1Dialog_Init)
        {
          AGlobals.Raumgrafik_Alt = AGlobals.Raumgrafik;
          AGlobals.Umgebungslichtwert_Alt = AGlobals.Umgebungslichtwert;
          AGlobals.Lichtsensor_aktiv_Alt = AGlobals.Lichtsensor_aktiv;
        }

        GrafikInit = false;
      }
      catch (Exception ex)
      {
        BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
        GrafikInit = false;
      }
    }

    // EventHandlers
    //
    private void RGRadioButton_Click(object sender, EventArgs e)
    {
      // Finds the checked radio button, with 2 as the value when none is checked, and clicks the
      // matching Raumgrafik menu item so the menu code applies the choice. Click is not raised
      // when Grafik_Init sets Checked, so no init guard is needed here.
      int radiobuttonindex = 2;

      if (RGMuster1RadioButton.Checked)
        radiobuttonindex = 0;
      else if (RGMuster2RadioButton.Checked)
        radiobuttonindex = 1;
      else if (RGFarbenRadioButton.Checked)
        radiobuttonindex = 2;
      else if (RGdurchsichtigRadioButton.Checked)
        radiobuttonindex = 3;
      else if (RGkeineRadioButton.Checked)
        radiobuttonindex = 4;

      AGlobals.RaumgrafikMenueItems[radiobuttonindex].PerformClick();
    }

    private void GrafikDialogseite_CheckBox_Click(object sender, EventArgs e)
    {
      // This handles CheckedChanged, so it also fires when code changes Checked; the GrafikInit
      // guard filters out changes made during init.
      if (GrafikInit) return;

      try
      {
        BGlobals.BPrj.ThreadSynchroStart();

        if (ReferenceEquals(sender as CheckBox, Umgebungslicht_CheckBox))
        {
          AGlobals.Lichtsensor_aktiv = Umgebungslicht_CheckBox.Checked;
          if (AGlobals.Lichtsensor_aktiv == true)
          {
            // If the sensor cannot be started, the flag and the box are reset. Resetting Checked
            // raises CheckedChanged again, so this handler runs a nested time with the box
            // unchecked and calls Lichtsensor_Exit before the message appears.
            if (BGlobals.BPrj.Lichtsensor_Init() == false)
            {
              AGlobals.Lichtsensor_aktiv = Umgebungslicht_CheckBox.Checked = false;
              SystemSounds.Question.Play();
              MessageBox.Show(ANW1_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 0], ANW1_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 0], MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
          }
          else
            BGlobals.BPrj.Lichtsensor_Exit();
        }

      }
      catch (Exception ex)
      {
        SystemSounds.Hand.Play();
        BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
      }
      finally
      {
        BGlobals.BPrj.ThreadSynchroEnde();
      }
    }

    private void Umgebungslicht_TextBox_LostFocus(object sender, EventArgs e)
    {
      int iold;
      int inew;

      // Returns during init, or when the text parses to the value already set. Text that does not
      // parse goes on and is rejected below.
      if (GrafikInit || (int.TryParse(Umgebungslicht_TextBox.Text, out inew) && AGlobals.Umgebungslichtwert == inew)) return;

      iold = AGlobals.Umgebungslichtwert;

      try
      {
        BGlobals.BPrj.ThreadSynchroStart();

        // Non-numeric or too-large text makes Convert.ToInt32 throw, and a negative value throws
        // explicitly. In both cases the catch restores the previous value and text; for example,
        // entering -5 restores the old number.
        AGlobals.Umgebungslichtwert = Convert.ToInt32(Umgebungslicht_TextBox.Text);
        if (AGlobals.Umgebungslichtwert < 0) throw new ArithmeticException();
        // Set for every accepted new value, as the scroll bar handler also does.
        AGlobals.neuer_Umgebungslichtwert = true;

        // GrafikInit is raised so that moving the scroll bar does not re-enter
        // Umgebungslicht_ScrollBar_ValueChanged.
        GrafikInit = true;
        // Values at or above 999 put the bar at 999; for example, 5000 is stored as 5000 but shows
        // the bar at its maximum.
        if (AGlobals.Umgebungslichtwert < Umgebungslicht_ScrollBar.Maximum)
          Umgebungslicht_ScrollBar.Value = AGlobals.Umgebungslichtwert;
        else
          Umgebungslicht_ScrollBar.Value = Umgebungslicht_ScrollBar.Maximum;

        AGlobals.Anw1.EProcs.Raumgrafik(false);
        GrafikInit = false;
      }
      catch (Exception)
      {
        SystemSounds.Hand.Play();
        AGlobals.Umgebungslichtwert = iold;
        Umgebungslicht_TextBox.Text = iold.ToString();
      }
      finally
      {
        BGlobals.BPrj.ThreadSynchroEnde();
      }
    }

    private void Umgebungslicht_ScrollBar_ValueChanged(object sender, EventArgs e)
    {
      // Returns during init or when the bar already matches the stored value. Setting the text box
      // below does not raise LostFocus, so the two handlers do not loop. This handler has no
      // catch, so exceptions reach the caller after ThreadSynchroEnde.
      if (GrafikInit || AGlobals.Umgebungslichtwert == Umgebungslicht_ScrollBar.Value) return;

      try
      {
        BGlobals.BPrj.ThreadSynchroStart();

        AGlobals.Umgebungslichtwert = Umgebungslicht_ScrollBar.Value;
        AGlobals.neuer_Umgebungslichtwert = true;
        Umgebungslicht_TextBox.Text = AGlobals.Umgebungslichtwert.ToString();
        AGlobals.Anw1.EProcs.Raumgrafik(false);
      }
      finally
      {
        BGlobals.BPrj.ThreadSynchroEnde();
      }
    }
    #endregion


    #region Grafik2

    // Interne Metoden
    //
    public void Grafik2_Init(bool Kontrollen_Init, bool Text_Init)
    {
      // Fills the Grafik2 page. When Formgroesse is active, only the Z controls stay enabled.
      try
      {
        if (InvokeRequired)
        {
          BeginInvoke(new DialogDelegate(Grafik2_Init), new object[] { Kontrollen_Init, Text_Init });
          return;
        }

        Grafik2Init = true;

        if (Kontrollen_Init)
        {
          // Each axis scroll bar covers 1 to 12, so larger factors are shown in the text box but
          // clamp the bar to 12.
          Raumgroesse_X_TextBox.Text = AGlobals.Raumfaktor.X.ToString();
          if (AGlobals.Raumfaktor.X <= Raumgroesse_X_ScrollBar.Maximum)
            Raumgroesse_X_ScrollBar.Value = AGlobals.Raumfaktor.X;
          else
            Raumgroesse_X_ScrollBar.Value = Raumgroesse_X_ScrollBar.Maximum;
          Raumgroesse_Y_TextBox.Text = AGlobals.Raumfaktor.Y.ToString();
          if (AGlobals.Raumfaktor.Y <= Raumgroesse_Y_ScrollBar.Maximum)
            Raumgroesse_Y_ScrollBar.Value = AGlobals.Raumfaktor.Y;
          else
            Raumgroesse_Y_ScrollBar.Value = Raumgroesse_Y_ScrollBar.Maximum;
          Raumgroesse_Z_TextBox.Text = AGlobals.Raumfaktor.Z.ToString();
          if (AGlobals.Raumfaktor.Z <= Raumgroesse_Z_ScrollBar.Maximum)
            Raumgroesse_Z_ScrollBar.Value = AGlobals.Raumfaktor.Z;
          else
            Raumgroesse_Z_ScrollBar.Value = Raumgroesse_Z_ScrollBar.Maximum;
          // Checked is set while Grafik2Init is true, so the enabled states are applied here
          // directly and not by the handler.
          Formgroesse_checkBox.Checked = AGlobals.Formgroesse_aktiv;
          if (Formgroesse_checkBox.Checked == true)
          {
            Raumgroesse_X_TextBox.Enabled = Raumgroesse_Y_TextBox.Enabled = false;
            Raumgroesse_X_ScrollBar.Enabled = Raumgroesse_Y_ScrollBar.Enabled = false;
          }
          else
          {
            Raumgroesse_X_TextBox.Enabled = Raumgroesse_Y_TextBox.Enabled = true;
            Raumgroesse_X_ScrollBar.Enabled = Raumgroesse_Y_ScrollBar.Enabled = true;
          }
        }

        if (Text_Init)
        {
          Raumgroesse_GroupBox.Text = A1DTexte.Seite_3_Texte[userlang, 0, 0];
          DialogToolTip.SetToolTip(Raumgroesse_GroupBox, A1DTexte.Seite_3_Texte[userlang, 0, 1]);
          Formgroesse_checkBox.Text = A1DTexte.Seite_3_Texte[userlang, 1, 0];
          DialogToolTip.SetToolTip(Formgroesse_checkBox, A1DTexte.Seite_3_Texte[userlang, 1, 1]);
        }

        // Snapshots for Abbrechen, taken only on the first load.
        if (!AGlobals.Anw1Dialog_Init)
        {
          AGlobals.Formgroesse_aktiv_Alt = AGlobals.Formgroesse_aktiv;
          AGlobals.Raumfaktor_Alt = AGlobals.Raumfaktor;
        }

        Grafik2Init = false;
      }
      catch (Exception ex)
      {
        BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
        Grafik2Init = false;
      }
    }

    // EventHandlers
    //
    private void Grafik2Dialogseite_CheckBox_Click(object sender, EventArgs e)
    {
      // Switches Formgroesse on or off, enables or disables the X and Y controls to match, and
      // recomputes the sizes with Groessen(false).
      if (Grafik2Init) return;

      try
      {
        BGlobals.BPrj.ThreadSynchroStart();

        if (ReferenceEquals(sender as CheckBox, Formgroesse_checkBox))
        {
          if (Formgroesse_checkBox.Checked == true)
          {
            AGlobals.Formgroesse_aktiv = true;
            Raumgroesse_X_TextBox.Enabled = Raumgroesse_Y_TextBox.Enabled = false;
            Raumgroesse_X_ScrollBar.Enabled = Raumgroesse_Y_ScrollBar.Enabled = false;
          }
          else
          {
            AGlobals.Formgroesse_aktiv = false;
            Raumgroesse_X_TextBox.Enabled = Raumgroesse_Y_TextBox.Enabled = true;
            Raumgroesse_X_ScrollBar.Enabled = Raumgroesse_Y_ScrollBar.Enabled = true;
          }

          // Repaints the X and Y scroll bars in their new enabled state.
          Raumgroesse_X_ScrollBar.Invalidate();
          Raumgroesse_Y_ScrollBar.Invalidate();
          AGlobals.Anw1.EProcs.Groessen(false);
        }

      }
      catch (Exception ex)
      {
        SystemSounds.Hand.Play();
        BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
      }
      finally
      {
        BGlobals.BPrj.ThreadSynchroEnde();
      }
    }

    private void Raumgroesse_TextBox_LostFocus(object sender, EventArgs e)
    {
      zenraTra.BASIS_GLOBALS.Point3D oldpoint;
      int ix, iy, iz;

      // Returns during init, or when all three boxes parse to the current Raumfaktor, so leaving
      // an unchanged box does nothing.
      if (Grafik2Init || (int.TryParse(Raumgroesse_X_TextBox.Text, out ix) && int.TryParse(Raumgroesse_Y_TextBox.Text, out iy) && int.TryParse(Raumgroesse_Z_TextBox.Text, out iz)
          && AGlobals.Raumfaktor.X == ix && AGlobals.Raumfaktor.Y == iy && AGlobals.Raumfaktor.Z == iz)) return;

      oldpoint = AGlobals.Raumfaktor;

      try
      {
        BGlobals.BPrj.ThreadSynchroStart();
        TextBox tb = (TextBox)sender;
        // Only the sender's box is range-checked, from 1 to 25; non-numeric or out-of-range text
        // jumps to the catch. For example, 30 typed into X restores all three boxes, while 20 is
        // accepted with the bar clamped at 12.
        int itemp = Convert.ToInt32(tb.Text);
        if (itemp < 1 || itemp > 25) throw new NotSupportedException();
        
        if (ReferenceEquals(tb, Raumgroesse_X_TextBox))
        {
          AGlobals.Raumfaktor.X = Convert.ToInt32(Raumgroesse_X_TextBox.Text);
          if (AGlobals.Raumfaktor.X <= Raumgroesse_X_ScrollBar.Maximum)

            Raumgroesse_X_ScrollBar.Value = AGlobals.Raumfaktor.X;
          else
            Raumgroesse_X_ScrollBar.Value = Raumgroesse_X_ScrollBar.Maximum;
        }
        else if (ReferenceEquals(tb, Raumgroesse_Y_TextBox))
        {
          AGlobals.Raumfaktor.Y = Convert.ToInt32(Raumgroesse_Y_TextBox.Text);
          if (AGlobals.Raumfaktor.Y <= Raumgroesse_Y_ScrollBar.Maximum)
            Raumgroesse_Y_ScrollBar.Value = AGlobals.Raumfaktor.Y;
          else
            Raumgroesse_Y_ScrollBar.Value = Raumgroesse_Y_ScrollBar.Maximum;
        }
        else if (ReferenceEquals(tb, Raumgroesse_Z_TextBox))
        {
          AGlobals.Raumfaktor.Z = Convert.ToInt32(Raumgroesse_Z_TextBox.Text);
          if (AGlobals.Raumfaktor.Z <= Raumgroesse_Z_ScrollBar.Maximum)
            Raumgroesse_Z_ScrollBar.Value = AGlobals.Raumfaktor.Z;
          else
            Raumgroesse_Z_ScrollBar.Value = Raumgroesse_Z_ScrollBar.Maximum;
        }

        AGlobals.Anw1.EProcs.Groessen(false);
      }
      catch (Exception)
      {
        SystemSounds.Hand.Play();
        // Restores the whole factor and all three boxes to the state from before this edit.
        AGlobals.Raumfaktor = oldpoint;
        Raumgroesse_X_TextBox.Text = oldpoint.X.ToString();
        Raumgroesse_Y_TextBox.Text = oldpoint.Y.ToString();
        Raumgroesse_Z_TextBox.Text = oldpoint.Z.ToString();
      }
      finally
      {
        BGlobals.BPrj.ThreadSynchroEnde();
      }
    }

    private void Raumgroesse_ScrollBar_ValueChanged(object sender, EventArgs e)
    {
      // Returns during init, or when all three bars already match Raumfaktor, as happens after
      // LostFocus has set a bar to the typed value.
      if (Grafik2Init || (AGlobals.Raumfaktor.X == Raumgroesse_X_ScrollBar.Value && AGlobals.Raumfaktor.Y == Raumgroesse_Y_ScrollBar.Value && AGlobals.Raumfaktor.Z == Raumgroesse_Z_ScrollBar.Value)) return;

      try
      {
        BGlobals.BPrj.ThreadSynchroStart();

        // Writes only the axis of the scroll bar that changed and mirrors it into its text box;
        // the designer limits each bar to 1 to 12.
        VScrollBar sb = (VScrollBar)sender;
        int itemp = sb.Value;

        if (ReferenceEquals(sb, Raumgroesse_X_ScrollBar))
        {
          AGlobals.Raumfaktor.X = itemp;
          Raumgroesse_X_TextBox.Text = itemp.ToString();
        }
        else if (ReferenceEquals(sb, Raumgroesse_Y_ScrollBar))
        {
          AGlobals.Raumfaktor.Y = itemp;
          Raumgroesse_Y_TextBox.Text = itemp.ToString();
        }
        else if (ReferenceEquals(sb, Raumgroesse_Z_ScrollBar))
        {
          AGlobals.Raumfaktor.Z = itemp;
          Raumgroesse_Z_TextBox.Text = itemp.ToString();
        }

        AGlobals.Anw1.EProcs.Groessen(false);
      }
      finally
      {
        BGlobals.BPrj.ThreadSynchroEnde();
      }
    }
    #endregion

    /// <summary>
    /// These delegate types let LoadHandler and the page init methods re-post themselves to the UI
    /// thread through BeginInvoke.
    /// </summary>
    private delegate void LoadHandlerDelegate(object obj, EventArgs ea);
    private delegate void DialogDelegate(bool Kontrollen_Init, bool Text_Init);
  }
}
