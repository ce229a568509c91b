/*
 * Settings dialog for application 1 with three tab pages: call rate, pause and info on the first,
 * room graphic style and ambient light on the second, room size and form size on the third. Each
 * edit is written straight into the shared ANW1_GLOBALS object and takes effect at once, either by
 * calling EProcs, by starting or stopping the light sensor, or by clicking the matching menu item.
 * The graphic handlers and the Cancel handler do this between ThreadSynchroStart and
 * ThreadSynchroEnde. On the first load, the three page Init methods copy the current values into
 * the _Alt fields; Anw1Dialog_Init, set to true afterwards, protects those copies. Cancel writes
 * the copies back and OK keeps the live values. Three flags mark a page being filled from code, so
 * the change handlers ignore the events this raises.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Media;

namespace Anw1
{
    /// <summary>
    /// Repräsentiert das Anwendungsdialogfenster
    /// </summary>

    [CLSCompliant(true)]
    public class ANW1_DIALOG : Form
    {
        /// <summary>
        /// globale Projekt-Unabhängige Variablen
        /// </summary>

        public zenraTra.BASIS_GLOBALS
            BGlobals;

        /// <summary>
        /// globale Project-Abhängige Variablen
        /// </summary>

        public ANW1_GLOBALS
            AGlobals;

        /// <summary>
        /// Textvariablen für die Anwendungsmenüs
        /// </summary>

        readonly ANW1_DIALOG_TEXTE
            A1DTexte;

        /// <summary>
        /// aktuelle Benutzersprache
        /// </summary>

        int
            userlang;

        /// <summary>
        /// aktuelle Hilfesprache
        /// </summary>

        int
            helplang;

        /// <summary>
        /// Kennung: Programm-Init-Handler in Betrieb 
        /// </summary>

        bool
            ProgrammInit;

        /// <summary>
        /// Kennung: Grafik-Init-Handler in Betrieb 
        /// </summary>

        bool
            GrafikInit;

        /// <summary>
        /// Kennung: Grafik2-Init-Handler in Betrieb 
        /// </summary>

        bool
            Grafik2Init;

        // Variable des Gestaltungscodes

        private System.Windows.Forms.ToolTip
            DialogToolTip;

        /// <summary>
        /// Created together with DialogToolTip on the first load. In this class only AufrufeLabel
        /// is given a help string, which Anw1_DIALOG_HelpRequested reads back and shows in a
        /// message box.
        /// </summary>
        private System.Windows.Forms.HelpProvider
            DialogHilfe;

        /// <summary>
        /// Applies nothing itself: every value is already live in AGlobals, so OKButton_Click only
        /// remembers the tab page and closes.
        /// </summary>
        private System.Windows.Forms.Button OK;

        /// <summary>
        /// Also the form's CancelButton, so Esc reaches AbbrechenButton_Click as well, which writes
        /// the _Alt snapshots back.
        /// </summary>
        private System.Windows.Forms.Button Abbrechen;

        /// <summary>
        /// Opens the compiled help file for the selected tab page through HilfeButton_Click.
        /// </summary>
        private System.Windows.Forms.Button Hilfe;

        private System.Windows.Forms.TabControl tabControl1;

        private System.Windows.Forms.TabPage Programm_TabPage;

        private System.Windows.Forms.TabPage Grafik_TabPage;

        private System.Windows.Forms.TabPage Grafik2_TabPage;

        private System.Windows.Forms.Button PauseButton;

        private System.Windows.Forms.GroupBox AufrufeGroupBox;

        /// <summary>
        /// Edits Soll_Wartezeit directly, in the range 0 to 25 with LargeChange 1; Programm_Init's
        /// assignment from Soll_Wartezeit throws when the stored value lies outside that range.
        /// </summary>
        private System.Windows.Forms.VScrollBar Aufrufe_ScrollBar;

        /// <summary>
        /// Anzeige der aktuellen Aufrufe pro Sekunde
        /// </summary>

        public System.Windows.Forms.Label AufrufeLabel;

        private System.Windows.Forms.Button InfoButton;

        /// <summary>
        /// Sekundentimer für Statistiken
        /// </summary>

        private System.Windows.Forms.Timer
            Anw1DlgSekTimer;

        /// <summary>
        /// letzte Anzahl von Programmaufrufen in einem Zeitmessintervall
        /// </summary>

        int AufrufFilterAnzAlt;

        private System.Windows.Forms.GroupBox RaumgrafikGroupBox;

        /// <summary>
        /// The five Raumgrafik radio buttons stand for the values 0 to 4 in this order, both in
        /// Grafik_Init and in RGRadioButton_Click.
        /// </summary>
        private System.Windows.Forms.RadioButton RGMuster1RadioButton;

        private System.Windows.Forms.RadioButton RGMuster2RadioButton;

        private System.Windows.Forms.RadioButton RGFarbenRadioButton;

        private System.Windows.Forms.RadioButton RGdurchsichtigRadioButton;

        private System.Windows.Forms.RadioButton RGkeineRadioButton;

        private System.Windows.Forms.GroupBox Umgebungslicht_GroupBox;

        /// <summary>
        /// Range 0 to 999, while Umgebungslichtwert may be larger; a larger value shows as 999 here
        /// and in full in the text box.
        /// </summary>
        private System.Windows.Forms.VScrollBar Umgebungslicht_ScrollBar;

        private System.Windows.Forms.TextBox Umgebungslicht_TextBox;

        private System.Windows.Forms.CheckBox Umgebungslicht_CheckBox;

        private System.Windows.Forms.GroupBox Raumgroesse_GroupBox;

        private System.Windows.Forms.Label RGLabel_X;

        private System.Windows.Forms.Label RGLabel_Y;

        private System.Windows.Forms.Label RGLabel_Z;

        /// <summary>
        /// When checked, the X and Y size inputs are disabled and only Z stays editable.
        /// </summary>
        private System.Windows.Forms.CheckBox Formgroesse_checkBox;

        private System.Windows.Forms.VScrollBar Raumgroesse_Z_ScrollBar;

        private System.Windows.Forms.TextBox Raumgroesse_Z_TextBox;

        private System.Windows.Forms.VScrollBar Raumgroesse_Y_ScrollBar;

        private System.Windows.Forms.TextBox Raumgroesse_Y_TextBox;

        /// <summary>
        /// The X, Y and Z bars run from 1 to 12; a larger Raumfaktor component is shown in full in
        /// its text box and as 12 on its bar.
        /// </summary>
        private System.Windows.Forms.VScrollBar Raumgroesse_X_ScrollBar;

        private System.Windows.Forms.TextBox Raumgroesse_X_TextBox;

        /// <summary>
        /// Konstruktor des Klasse <see cref="ANW1_DIALOG"/> 
        /// </summary>
        /// <param name="Anw1Globals">globale Projekt-Abhängige Variablen</param>
        /// <param name="BasisGlobals">globale Projekt-Unabhängige Variablen der Basisanwendung</param>

        public ANW1_DIALOG(ANW1_GLOBALS Anw1Globals, zenraTra.BASIS_GLOBALS BasisGlobals)
        {
            // Both globals are stored before InitializeComponent, and the control handlers read
            // them whenever they fire.
            AGlobals
                = Anw1Globals;

            BGlobals
                = BasisGlobals;

            A1DTexte
                = new ANW1_DIALOG_TEXTE();

            // InitializeComponent sets each scroll bar's Value before attaching its ValueChanged
            // handler, so the designer defaults of 20, 100 and 3 never reach AGlobals.
            InitializeComponent();

            // The controls are filled from the globals only when the form loads; LoadHandler reads
            // Owner for the icon and the title.
            Load
                += LoadHandler;
            // FormClosing clears the back reference and the init flag, and FormClosed then
            // releases the timer, tooltip, help provider and form.
            FormClosed
                += ANW1_DIALOG_FormClosed;
            FormClosing
                += ANW1_DIALOG_FormClosing;
        }

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>

        private void InitializeComponent()
        {
            this.OK = new System.Windows.Forms.Button();
            this.Abbrechen = new System.Windows.Forms.Button();
            this.Hilfe = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.Programm_TabPage = new System.Windows.Forms.TabPage();
            this.AufrufeLabel = new System.Windows.Forms.Label();
            this.PauseButton = new System.Windows.Forms.Button();
            this.InfoButton = new System.Windows.Forms.Button();
            this.AufrufeGroupBox = new System.Windows.Forms.GroupBox();
            this.Aufrufe_ScrollBar = new System.Windows.Forms.VScrollBar();
            this.Grafik_TabPage = new System.Windows.Forms.TabPage();
            this.Umgebungslicht_GroupBox = new System.Windows.Forms.GroupBox();
            this.Umgebungslicht_ScrollBar = new System.Windows.Forms.VScrollBar();
            this.Umgebungslicht_TextBox = new System.Windows.Forms.TextBox();
            this.Umgebungslicht_CheckBox = new System.Windows.Forms.CheckBox();
            this.RaumgrafikGroupBox = new System.Windows.Forms.GroupBox();
            this.RGMuster1RadioButton = new System.Windows.Forms.RadioButton();
            this.RGMuster2RadioButton = new System.Windows.Forms.RadioButton();
            this.RGFarbenRadioButton = new System.Windows.Forms.RadioButton();
            this.RGdurchsichtigRadioButton = new System.Windows.Forms.RadioButton();
            this.RGkeineRadioButton = new System.Windows.Forms.RadioButton();
            this.Grafik2_TabPage = new System.Windows.Forms.TabPage();
            this.Raumgroesse_GroupBox = new System.Windows.Forms.GroupBox();
            this.RGLabel_Z = new System.Windows.Forms.Label();
            this.RGLabel_Y = new System.Windows.Forms.Label();
            this.Formgroesse_checkBox = new System.Windows.Forms.CheckBox();
            this.RGLabel_X = new System.Windows.Forms.Label();
            this.Raumgroesse_Z_ScrollBar = new System.Windows.Forms.VScrollBar();
            this.Raumgroesse_Z_TextBox = new System.Windows.Forms.TextBox();
            this.Raumgroesse_Y_ScrollBar = new System.Windows.Forms.VScrollBar();
            this.Raumgroesse_Y_TextBox = new System.Windows.Forms.TextBox();
            this.Raumgroesse_X_ScrollBar = new System.Windows.Forms.VScrollBar();
            this.Raumgroesse_X_TextBox = new System.Windows.Forms.TextBox();
            this.tabControl1.SuspendLayout();
            this.Programm_TabPage.SuspendLayout();
            this.AufrufeGroupBox.SuspendLayout();
            this.Grafik_TabPage.SuspendLayout();
            this.Umgebungslicht_GroupBox.SuspendLayout();
            this.RaumgrafikGroupBox.SuspendLayout();
            this.Grafik2_TabPage.SuspendLayout();
            this.Raumgroesse_GroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // OK
            // 
            this.OK.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.OK.Location = new System.Drawing.Point(20, 218);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(75, 23);
            this.OK.TabIndex = 20;
            this.OK.Text = "OK";
            this.OK.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // Abbrechen
            // 
            this.Abbrechen.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.Abbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Abbrechen.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Abbrechen.Location = new System.Drawing.Point(112, 218);
            this.Abbrechen.Name = "Abbrechen";
            this.Abbrechen.Size = new System.Drawing.Size(75, 23);
            this.Abbrechen.TabIndex = 21;
            this.Abbrechen.Text = "Abbrechen";
            this.Abbrechen.Click += new System.EventHandler(this.AbbrechenButton_Click);
            // 
            // Hilfe
            // 
            this.Hilfe.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.Hilfe.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Hilfe.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Hilfe.Location = new System.Drawing.Point(204, 218);
            this.Hilfe.Name = "Hilfe";
            this.Hilfe.Size = new System.Drawing.Size(75, 23);
            this.Hilfe.TabIndex = 21;
            this.Hilfe.Text = "Hilfe";
            this.Hilfe.Click += new System.EventHandler(this.HilfeButton_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.Programm_TabPage);
            this.tabControl1.Controls.Add(this.Grafik_TabPage);
            this.tabControl1.Controls.Add(this.Grafik2_TabPage);
            this.tabControl1.ItemSize = new System.Drawing.Size(45, 18);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(344, 210);
            this.tabControl1.TabIndex = 23;
            // 
            // Programm_TabPage
            // 
            this.Programm_TabPage.Controls.Add(this.AufrufeLabel);
            this.Programm_TabPage.Controls.Add(this.PauseButton);
            this.Programm_TabPage.Controls.Add(this.InfoButton);
            this.Programm_TabPage.Controls.Add(this.AufrufeGroupBox);
            this.Programm_TabPage.Location = new System.Drawing.Point(4, 22);
            this.Programm_TabPage.Name = "Programm_TabPage";
            this.Programm_TabPage.Size = new System.Drawing.Size(336, 184);
            this.Programm_TabPage.TabIndex = 0;
            this.Programm_TabPage.Text = "Programm";
            // 
            // AufrufeLabel
            // 
            this.AufrufeLabel.Location = new System.Drawing.Point(32, 80);
            this.AufrufeLabel.Name = "AufrufeLabel";
            this.AufrufeLabel.Size = new System.Drawing.Size(78, 24);
            this.AufrufeLabel.TabIndex = 12;
            this.AufrufeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PauseButton
            // 
            this.PauseButton.Location = new System.Drawing.Point(24, 16);
            this.PauseButton.Name = "PauseButton";
            this.PauseButton.Size = new System.Drawing.Size(113, 38);
            this.PauseButton.TabIndex = 0;
            this.PauseButton.Text = "Pause / Start";
            this.PauseButton.Click += new System.EventHandler(this.PauseButton_Click);
            // 
            // InfoButton
            // 
            this.InfoButton.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom);
            this.InfoButton.Location = new System.Drawing.Point(246, 145);
            this.InfoButton.Name = "InfoButton";
            this.InfoButton.Size = new System.Drawing.Size(75, 26);
            this.InfoButton.TabIndex = 20;
            this.InfoButton.Text = "über...";
            this.InfoButton.Click += new System.EventHandler(this.InfoButton_Click);
            // 
            // AufrufeGroupBox
            // 
            this.AufrufeGroupBox.Controls.Add(this.Aufrufe_ScrollBar);
            this.AufrufeGroupBox.Location = new System.Drawing.Point(24, 64);
            this.AufrufeGroupBox.Name = "AufrufeGroupBox";
            this.AufrufeGroupBox.Size = new System.Drawing.Size(113, 48);
            this.AufrufeGroupBox.TabIndex = 11;
            this.AufrufeGroupBox.TabStop = false;
            this.AufrufeGroupBox.Text = "Aufrufe / s";
            // 
            // Aufrufe_ScrollBar
            // 
            this.Aufrufe_ScrollBar.LargeChange = 1;
            this.Aufrufe_ScrollBar.Location = new System.Drawing.Point(93, 16);
            this.Aufrufe_ScrollBar.Maximum = 25;
            this.Aufrufe_ScrollBar.Name = "Aufrufe_ScrollBar";
            this.Aufrufe_ScrollBar.Size = new System.Drawing.Size(18, 30);
            this.Aufrufe_ScrollBar.TabIndex = 13;
            this.Aufrufe_ScrollBar.Value = 20;
            this.Aufrufe_ScrollBar.ValueChanged += new System.EventHandler(this.Aufrufe_ScrollBar_ValueChanged);
            // 
            // Grafik_TabPage
            // 
            this.Grafik_TabPage.Controls.Add(this.Umgebungslicht_GroupBox);
            this.Grafik_TabPage.Controls.Add(this.RaumgrafikGroupBox);
            this.Grafik_TabPage.Location = new System.Drawing.Point(4, 22);
            this.Grafik_TabPage.Name = "Grafik_TabPage";
            this.Grafik_TabPage.Size = new System.Drawing.Size(336, 184);
            this.Grafik_TabPage.TabIndex = 1;
            this.Grafik_TabPage.Text = "Grafik";
            // 
            // Umgebungslicht_GroupBox
            // 
            this.Umgebungslicht_GroupBox.Controls.Add(this.Umgebungslicht_ScrollBar);
            this.Umgebungslicht_GroupBox.Controls.Add(this.Umgebungslicht_TextBox);
            this.Umgebungslicht_GroupBox.Controls.Add(this.Umgebungslicht_CheckBox);
            this.Umgebungslicht_GroupBox.Location = new System.Drawing.Point(170, 8);
            this.Umgebungslicht_GroupBox.Name = "Umgebungslicht_GroupBox";
            this.Umgebungslicht_GroupBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Umgebungslicht_GroupBox.Size = new System.Drawing.Size(140, 103);
            this.Umgebungslicht_GroupBox.TabIndex = 19;
            this.Umgebungslicht_GroupBox.TabStop = false;
            this.Umgebungslicht_GroupBox.Text = "Umgebungslicht";
            // 
            // Umgebungslicht_ScrollBar
            // 
            this.Umgebungslicht_ScrollBar.LargeChange = 1;
            this.Umgebungslicht_ScrollBar.Location = new System.Drawing.Point(66, 27);
            this.Umgebungslicht_ScrollBar.Maximum = 999;
            this.Umgebungslicht_ScrollBar.Name = "Umgebungslicht_ScrollBar";
            this.Umgebungslicht_ScrollBar.Size = new System.Drawing.Size(25, 20);
            this.Umgebungslicht_ScrollBar.TabIndex = 21;
            this.Umgebungslicht_ScrollBar.Value = 100;
            this.Umgebungslicht_ScrollBar.ValueChanged += new System.EventHandler(this.Umgebungslicht_ScrollBar_ValueChanged);
            // 
            // Umgebungslicht_TextBox
            // 
            this.Umgebungslicht_TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.Umgebungslicht_TextBox.Location = new System.Drawing.Point(16, 25);
            this.Umgebungslicht_TextBox.MaxLength = 5;
            this.Umgebungslicht_TextBox.Name = "Umgebungslicht_TextBox";
            this.Umgebungslicht_TextBox.Size = new System.Drawing.Size(77, 24);
            this.Umgebungslicht_TextBox.TabIndex = 20;
            this.Umgebungslicht_TextBox.LostFocus += new System.EventHandler(this.Umgebungslicht_TextBox_LostFocus);
            // 
            // Umgebungslicht_CheckBox
            // 
            this.Umgebungslicht_CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.Umgebungslicht_CheckBox.Location = new System.Drawing.Point(16, 60);
            this.Umgebungslicht_CheckBox.Name = "Umgebungslicht_CheckBox";
            this.Umgebungslicht_CheckBox.Size = new System.Drawing.Size(77, 30);
            this.Umgebungslicht_CheckBox.TabIndex = 22;
            this.Umgebungslicht_CheckBox.Text = "Sensor";
            this.Umgebungslicht_CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Umgebungslicht_CheckBox.UseVisualStyleBackColor = true;
            this.Umgebungslicht_CheckBox.CheckedChanged += new System.EventHandler(this.GrafikDialogseite_CheckBox_Click);
            // 
            // RaumgrafikGroupBox
            // 
            this.RaumgrafikGroupBox.Controls.Add(this.RGMuster1RadioButton);
            this.RaumgrafikGroupBox.Controls.Add(this.RGMuster2RadioButton);
            this.RaumgrafikGroupBox.Controls.Add(this.RGFarbenRadioButton);
            this.RaumgrafikGroupBox.Controls.Add(this.RGdurchsichtigRadioButton);
            this.RaumgrafikGroupBox.Controls.Add(this.RGkeineRadioButton);
            this.RaumgrafikGroupBox.Location = new System.Drawing.Point(16, 8);
            this.RaumgrafikGroupBox.Name = "RaumgrafikGroupBox";
            this.RaumgrafikGroupBox.Size = new System.Drawing.Size(141, 163);
            this.RaumgrafikGroupBox.TabIndex = 15;
            this.RaumgrafikGroupBox.TabStop = false;
            this.RaumgrafikGroupBox.Text = "Raumgrafik";
            // 
            // RGMuster1RadioButton
            // 
            this.RGMuster1RadioButton.Location = new System.Drawing.Point(16, 20);
            this.RGMuster1RadioButton.Name = "RGMuster1RadioButton";
            this.RGMuster1RadioButton.Size = new System.Drawing.Size(108, 24);
            this.RGMuster1RadioButton.TabIndex = 1;
            this.RGMuster1RadioButton.TabStop = true;
            this.RGMuster1RadioButton.Text = "Pinsel";
            this.RGMuster1RadioButton.Click += new System.EventHandler(this.RGRadioButton_Click);
            // 
            // RGMuster2RadioButton
            // 
            this.RGMuster2RadioButton.Location = new System.Drawing.Point(16, 44);
            this.RGMuster2RadioButton.Name = "RGMuster2RadioButton";
            this.RGMuster2RadioButton.Size = new System.Drawing.Size(108, 24);
            this.RGMuster2RadioButton.TabIndex = 2;
            this.RGMuster2RadioButton.Text = "Muster";
            this.RGMuster2RadioButton.Click += new System.EventHandler(this.RGRadioButton_Click);
            // 
            // RGFarbenRadioButton
            // 
            this.RGFarbenRadioButton.Location = new System.Drawing.Point(16, 68);
            this.RGFarbenRadioButton.Name = "RGFarbenRadioButton";
            this.RGFarbenRadioButton.Size = new System.Drawing.Size(108, 24);
            this.RGFarbenRadioButton.TabIndex = 3;
            this.RGFarbenRadioButton.Text = "Farben";
            this.RGFarbenRadioButton.Click += new System.EventHandler(this.RGRadioButton_Click);
            // 
            // RGdurchsichtigRadioButton
            // 
            this.RGdurchsichtigRadioButton.Location = new System.Drawing.Point(16, 92);
            this.RGdurchsichtigRadioButton.Name = "RGdurchsichtigRadioButton";
            this.RGdurchsichtigRadioButton.Size = new System.Drawing.Size(108, 28);
            this.RGdurchsichtigRadioButton.TabIndex = 4;
            this.RGdurchsichtigRadioButton.Text = "durchsichtig";
            this.RGdurchsichtigRadioButton.Click += new System.EventHandler(this.RGRadioButton_Click);
            // 
            // RGkeineRadioButton
            // 
            this.RGkeineRadioButton.Location = new System.Drawing.Point(16, 116);
            this.RGkeineRadioButton.Name = "RGkeineRadioButton";
            this.RGkeineRadioButton.Size = new System.Drawing.Size(108, 28);
            this.RGkeineRadioButton.TabIndex = 5;
            this.RGkeineRadioButton.Text = "keine";
            this.RGkeineRadioButton.Click += new System.EventHandler(this.RGRadioButton_Click);
            // 
            // Grafik2_TabPage
            // 
            this.Grafik2_TabPage.Controls.Add(this.Raumgroesse_GroupBox);
            this.Grafik2_TabPage.Location = new System.Drawing.Point(4, 22);
            this.Grafik2_TabPage.Name = "Grafik2_TabPage";
            this.Grafik2_TabPage.Size = new System.Drawing.Size(336, 184);
            this.Grafik2_TabPage.TabIndex = 2;
            this.Grafik2_TabPage.Text = "Grafik 2";
            // 
            // Raumgroesse_GroupBox
            // 
            this.Raumgroesse_GroupBox.Controls.Add(this.RGLabel_Z);
            this.Raumgroesse_GroupBox.Controls.Add(this.RGLabel_Y);
            this.Raumgroesse_GroupBox.Controls.Add(this.Formgroesse_checkBox);
            this.Raumgroesse_GroupBox.Controls.Add(this.RGLabel_X);
            this.Raumgroesse_GroupBox.Controls.Add(this.Raumgroesse_Z_ScrollBar);
            this.Raumgroesse_GroupBox.Controls.Add(this.Raumgroesse_Z_TextBox);
            this.Raumgroesse_GroupBox.Controls.Add(this.Raumgroesse_Y_ScrollBar);
            this.Raumgroesse_GroupBox.Controls.Add(this.Raumgroesse_Y_TextBox);
            this.Raumgroesse_GroupBox.Controls.Add(this.Raumgroesse_X_ScrollBar);
            this.Raumgroesse_GroupBox.Controls.Add(this.Raumgroesse_X_TextBox);
            this.Raumgroesse_GroupBox.Location = new System.Drawing.Point(16, 8);
            this.Raumgroesse_GroupBox.Name = "Raumgroesse_GroupBox";
            this.Raumgroesse_GroupBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Raumgroesse_GroupBox.Size = new System.Drawing.Size(135, 153);
            this.Raumgroesse_GroupBox.TabIndex = 4;
            this.Raumgroesse_GroupBox.TabStop = false;
            this.Raumgroesse_GroupBox.Text = "Raumgröße";
            // 
            // RGLabel_Z
            // 
            this.RGLabel_Z.AutoSize = true;
            this.RGLabel_Z.Location = new System.Drawing.Point(92, 87);
            this.RGLabel_Z.Name = "RGLabel_Z";
            this.RGLabel_Z.Size = new System.Drawing.Size(15, 16);
            this.RGLabel_Z.TabIndex = 38;
            this.RGLabel_Z.Text = "Z";
            // 
            // RGLabel_Y
            // 
            this.RGLabel_Y.AutoSize = true;
            this.RGLabel_Y.Location = new System.Drawing.Point(92, 57);
            this.RGLabel_Y.Name = "RGLabel_Y";
            this.RGLabel_Y.Size = new System.Drawing.Size(16, 16);
            this.RGLabel_Y.TabIndex = 35;
            this.RGLabel_Y.Text = "Y";
            // 
            // Formgroesse_checkBox
            // 
            this.Formgroesse_checkBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.Formgroesse_checkBox.Location = new System.Drawing.Point(8, 120);
            this.Formgroesse_checkBox.Name = "Formgroesse_checkBox";
            this.Formgroesse_checkBox.Size = new System.Drawing.Size(111, 24);
            this.Formgroesse_checkBox.TabIndex = 38;
            this.Formgroesse_checkBox.Text = "Formgröße";
            this.Formgroesse_checkBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Formgroesse_checkBox.UseVisualStyleBackColor = true;
            this.Formgroesse_checkBox.CheckedChanged += new System.EventHandler(this.Grafik2Dialogseite_CheckBox_Click);
            // 
            // RGLabel_X
            // 
            this.RGLabel_X.AutoSize = true;
            this.RGLabel_X.Location = new System.Drawing.Point(92, 27);
            this.RGLabel_X.Name = "RGLabel_X";
            this.RGLabel_X.Size = new System.Drawing.Size(15, 16);
            this.RGLabel_X.TabIndex = 32;
            this.RGLabel_X.Text = "X";
            // 
            // Raumgroesse_Z_ScrollBar
            // 
            this.Raumgroesse_Z_ScrollBar.LargeChange = 1;
            this.Raumgroesse_Z_ScrollBar.Location = new System.Drawing.Point(60, 85);
            this.Raumgroesse_Z_ScrollBar.Maximum = 12;
            this.Raumgroesse_Z_ScrollBar.Minimum = 1;
            this.Raumgroesse_Z_ScrollBar.Name = "Raumgroesse_Z_ScrollBar";
            this.Raumgroesse_Z_ScrollBar.Size = new System.Drawing.Size(25, 20);
            this.Raumgroesse_Z_ScrollBar.TabIndex = 37;
            this.Raumgroesse_Z_ScrollBar.Value = 3;
            this.Raumgroesse_Z_ScrollBar.ValueChanged += new System.EventHandler(this.Raumgroesse_ScrollBar_ValueChanged);
            // 
            // Raumgroesse_Z_TextBox
            // 
            this.Raumgroesse_Z_TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.Raumgroesse_Z_TextBox.Location = new System.Drawing.Point(27, 83);
            this.Raumgroesse_Z_TextBox.MaxLength = 2;
            this.Raumgroesse_Z_TextBox.Name = "Raumgroesse_Z_TextBox";
            this.Raumgroesse_Z_TextBox.Size = new System.Drawing.Size(60, 24);
            this.Raumgroesse_Z_TextBox.TabIndex = 36;
            this.Raumgroesse_Z_TextBox.LostFocus += new System.EventHandler(this.Raumgroesse_TextBox_LostFocus);
            // 
            // Raumgroesse_Y_ScrollBar
            // 
            this.Raumgroesse_Y_ScrollBar.LargeChange = 1;
            this.Raumgroesse_Y_ScrollBar.Location = new System.Drawing.Point(60, 55);
            this.Raumgroesse_Y_ScrollBar.Maximum = 12;
            this.Raumgroesse_Y_ScrollBar.Minimum = 1;
            this.Raumgroesse_Y_ScrollBar.Name = "Raumgroesse_Y_ScrollBar";
            this.Raumgroesse_Y_ScrollBar.Size = new System.Drawing.Size(25, 20);
            this.Raumgroesse_Y_ScrollBar.TabIndex = 34;
            this.Raumgroesse_Y_ScrollBar.Value = 3;
            this.Raumgroesse_Y_ScrollBar.ValueChanged += new System.EventHandler(this.Raumgroesse_ScrollBar_ValueChanged);
            // 
            // Raumgroesse_Y_TextBox
            // 
            this.Raumgroesse_Y_TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.Raumgroesse_Y_TextBox.Location = new System.Drawing.Point(27, 53);
            this.Raumgroesse_Y_TextBox.MaxLength = 2;
            this.Raumgroesse_Y_TextBox.Name = "Raumgroesse_Y_TextBox";
            this.Raumgroesse_Y_TextBox.Size = new System.Drawing.Size(60, 24);
            this.Raumgroesse_Y_TextBox.TabIndex = 33;
            this.Raumgroesse_Y_TextBox.LostFocus += new System.EventHandler(this.Raumgroesse_TextBox_LostFocus);
            // 
            // Raumgroesse_X_ScrollBar
            // 
            this.Raumgroesse_X_ScrollBar.LargeChange = 1;
            this.Raumgroesse_X_ScrollBar.Location = new System.Drawing.Point(60, 25);
            this.Raumgroesse_X_ScrollBar.Maximum = 12;
            this.Raumgroesse_X_ScrollBar.Minimum = 1;
            this.Raumgroesse_X_ScrollBar.Name = "Raumgroesse_X_ScrollBar";
            this.Raumgroesse_X_ScrollBar.Size = new System.Drawing.Size(25, 20);
            this.Raumgroesse_X_ScrollBar.TabIndex = 31;
            this.Raumgroesse_X_ScrollBar.Value = 3;
            this.Raumgroesse_X_ScrollBar.ValueChanged += new System.EventHandler(this.Raumgroesse_ScrollBar_ValueChanged);
            // 
            // Raumgroesse_X_TextBox
            // 
            this.Raumgroesse_X_TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.Raumgroesse_X_TextBox.Location = new System.Drawing.Point(27, 23);
            this.Raumgroesse_X_TextBox.MaxLength = 2;
            this.Raumgroesse_X_TextBox.Name = "Raumgroesse_X_TextBox";
            this.Raumgroesse_X_TextBox.Size = new System.Drawing.Size(60, 24);
            this.Raumgroesse_X_TextBox.TabIndex = 30;
            this.Raumgroesse_X_TextBox.LostFocus += new System.EventHandler(this.Raumgroesse_TextBox_LostFocus);
            // 
            // ANW1_DIALOG
            // 
            this.AcceptButton = this.OK;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
            this.CancelButton = this.Abbrechen;
            this.ClientSize = new System.Drawing.Size(344, 251);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.Hilfe);
            this.Controls.Add(this.Abbrechen);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ANW1_DIALOG";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Anwendung 1-Einstellungen";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.Anw1_DIALOG_HelpRequested);
            this.tabControl1.ResumeLayout(false);
            this.Programm_TabPage.ResumeLayout(false);
            this.AufrufeGroupBox.ResumeLayout(false);
            this.Grafik_TabPage.ResumeLayout(false);
            this.Umgebungslicht_GroupBox.ResumeLayout(false);
            this.Umgebungslicht_GroupBox.PerformLayout();
            this.RaumgrafikGroupBox.ResumeLayout(false);
            this.Grafik2_TabPage.ResumeLayout(false);
            this.Raumgroesse_GroupBox.ResumeLayout(false);
            this.Raumgroesse_GroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Kontrollen und Texte des Formulars werden initialisiert 
        /// </summary>
        /// <param name="dialog">Formular</param>
        /// <param name="e">Ereignis</param>

        public void LoadHandler(
            object dialog,
            EventArgs e)
        {
            // Any exception, for example from a missing Owner or a language index outside the text
            // tables, is logged through Ausnahmeprotokollierung and leaves the dialog partly
            // filled.
            try
            {
                // When called from another thread, the handler reposts itself to the UI thread
                // with BeginInvoke and returns at once, so the work runs later and asynchronously.
                if (InvokeRequired)
                {
                    BeginInvoke(new LoadHandlerDelegate(LoadHandler),
                        new object[] { dialog, e });
                    return;
                }

                // User_Language and Help_Language count from 1, while the text tables are indexed
                // from 0, so language 1 becomes row 0.
                userlang
                    = BGlobals.User_Language - 1;

                helplang
                    = BGlobals.Help_Language - 1;

                // Help rows above 5 fall back to the user language. Help_Language 7, for example,
                // gives 6 and so uses userlang for texts, while HilfeButton_Click still picks the
                // "other" help file from the raw value 7.
                if (helplang > 5)
                    helplang = userlang;

                // DialogToolTip is null only on the first load, so the tab page, icon, tooltip and
                // help provider are set up once; later calls only refresh the texts.
                if (DialogToolTip == null)
                {
                    // Reopens the page that OKButton_Click stored when the dialog was last
                    // confirmed.
                    tabControl1.SelectedIndex
                        = AGlobals.Anw1DialogSeite;

                    // Throws if the dialog has no Owner; the catch below logs it, and the rest of
                    // the load is skipped.
                    Icon
                        = Owner.Icon;

                    // Tips show for 5000 ms and appear 500 ms after hovering and between controls;
                    // ShowAlways shows them even while the form is inactive.
                    DialogToolTip
                        = new ToolTip
                        {
                            AutoPopDelay = 5000,
                            InitialDelay = 500,
                            ReshowDelay = 500,
                            ShowAlways = true
                        };

                    DialogHilfe
                        = new HelpProvider();
                }

                // The title is the localized prefix followed by the owner's window title.
                Text
                    = A1DTexte.Dialogtexte[userlang, 0]
                    + Owner.Text;

                Programm_TabPage.Text
                    = A1DTexte.Dialogtexte[userlang, 1];

                Grafik_TabPage.Text
                    = A1DTexte.Dialogtexte[userlang, 2];

                Grafik2_TabPage.Text
                    = A1DTexte.Dialogtexte[userlang, 3];

                // Basistexte holds, for each of the three buttons, the caption in column 0 and the
                // tooltip in column 1.
                OK.Text
                    = A1DTexte.Basistexte[userlang, 0, 0];

                DialogToolTip.SetToolTip(OK,
                    A1DTexte.Basistexte[userlang, 0, 1]);

                Abbrechen.Text
                    = A1DTexte.Basistexte[userlang, 1, 0];

                DialogToolTip.SetToolTip(Abbrechen,
                    A1DTexte.Basistexte[userlang, 1, 1]);

                Hilfe.Text
                    = A1DTexte.Basistexte[userlang, 2, 0];

                DialogToolTip.SetToolTip(Hilfe,
                    A1DTexte.Basistexte[userlang, 2, 1]);

                // Fills all three pages with values and texts. Because Anw1Dialog_Init is still
                // false on the first load, each page also copies the current values into the _Alt
                // fields used by Cancel.
                Programm_Init(true, true);

                Grafik_Init(true, true);

                Grafik2_Init(true, true);

                // Set only after the three Init calls, so any later Init call no longer overwrites
                // the Cancel snapshots until the dialog closes.
                AGlobals.Anw1Dialog_Init
                    = true;
            }

            catch (Exception Exc)
            {
                BGlobals.BPrj
                    .Ausnahmeprotokollierung(Exc, true);
            }
        }

        /// <summary>
        /// Kontexthilfe zum Dialogfenster
        /// </summary>
        /// <param name="sender">Referenz auf Dialog</param>
        /// <param name="hea">Ereignis der Hilfeanforderung</param>

        private void Anw1_DIALOG_HelpRequested(
            object sender,
            HelpEventArgs hea)
        {
            // Ends up as the control whose help string is shown. If no control is found it stays
            // null, and the catch below then shows nothing.
            Control ctrl = null;

            // Mouse coordinates are taken relative to the selected page, because its controls are
            // positioned in its client area.
            var actpage = tabControl1.SelectedTab;
            var pos
                = actpage.PointToClient(MousePosition);

            // With no mouse button pressed the focused control is used; with a button pressed the
            // control under the mouse is searched for.
            if (MouseButtons == MouseButtons.None)
            {
                ctrl
                    = ActiveControl;
            }

            else
            {
                // Inside the page the search goes two levels deep. It first takes the page's child
                // under the mouse, then that control's child, which replaces it only if its help
                // string is non-empty; a failure on the way is swallowed and keeps whatever ctrl
                // holds.
                if (actpage.ClientRectangle.Contains(pos))
                {
                    try
                    {
                        ctrl = actpage.GetChildAtPoint(pos);

                        pos
                            = ctrl.PointToClient(MousePosition);

                        Control child
                            = ctrl.GetChildAtPoint(pos);

                        string s
                            = DialogHilfe.GetHelpString(child);
                        if (s.Length > 0)
                            ctrl = child;
                    }

                    catch { }
                }

                else
                {
                    // Outside the page, for example over OK, Abbrechen or Hilfe, the form's own
                    // child is used; MousePos is in screen coordinates and is converted first.
                    pos
                        = PointToClient(hea.MousePos);

                    ctrl
                        = GetChildAtPoint(pos);
                }
            }

            string str;

            try
            {
                // A non-empty string is shown; otherwise entry 4 of Dialogtexte in the help
                // language is shown, both under the project title.
                str = DialogHilfe.GetHelpString(ctrl);

                if (str.Length > 0)
                    MessageBox.Show
                        (str,
                        ANW1_TEXTE.ProjektTexte[helplang, 0],
                        MessageBoxButtons.OK, MessageBoxIcon.Information);

                else
                    MessageBox.Show
                        (A1DTexte.Dialogtexte[helplang, 4],
                        ANW1_TEXTE.ProjektTexte[helplang, 0],
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            catch
            {
                // Reached when the lookup or str.Length throws. The generic text appears only if a
                // control was found, so a click on empty space shows no box.
                if (ctrl != null)
                    MessageBox.Show(
                        A1DTexte.Dialogtexte[helplang, 4],
                        ANW1_TEXTE.ProjektTexte[helplang, 0],
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // Marks the request as handled so no further help processing runs for it.
            hea.Handled = true;
        }

        /// <summary>
        /// Dialogfenster wird geschlossen - Referenz auf das Dialogfenster wird gelöscht
        /// </summary>
        /// <param name="dialog">Referenz auf Dialog</param>
        /// <param name="e">Ereignis</param>

        protected void ANW1_DIALOG_FormClosing(
            object dialog,
            FormClosingEventArgs e)
        {
            // Clears the reference held in AGlobals.Anw1, so code holding AGlobals no longer
            // reaches this closing form through it.
            AGlobals
                .Anw1
                .A1Dialog
                = null;

            // However the dialog closes, the next opening takes fresh Cancel snapshots.
            AGlobals
                .Anw1Dialog_Init
                = false;
        }


        /// <summary>
        /// Dialogfenster wurde geschlossen - Timer, ToolTip, Hilfe und Dialog werden freigegeben
        /// </summary>
        /// <param name="dialog">Referenz auf Dialog</param>
        /// <param name="e">Ereignis</param>
        protected void ANW1_DIALOG_FormClosed(
            object dialog,
            FormClosedEventArgs e)
        {
            // The timer exists only if Programm_Init ran; otherwise Stop throws and the catch logs
            // it.
            try
            {
                // The timer is stopped and unhooked before disposal, so no later tick reaches
                // AufrufeSekTimer and its label.
                Anw1DlgSekTimer.Stop();
                Anw1DlgSekTimer.Tick
                    -= new EventHandler(this.AufrufeSekTimer);
                Anw1DlgSekTimer.Dispose();
                Anw1DlgSekTimer
                    = null;

                DialogToolTip.Dispose();
                DialogHilfe.Dispose();
                // Disposes the form itself once the closed event has released its helpers.
                Dispose();
            }
            catch (Exception Exc)
            {
                BGlobals.BPrj
                    .Ausnahmeprotokollierung(Exc, true);
            }
        }

        /// <summary>
        /// Reaktion auf den OK-Button: merkt die Dialogseite und setzt die Kennung für "Dialog in Betrieb" zurück
        /// </summary>
        /// <param name="sender">Referenz auf Button</param>
        /// <param name="e">Ereignis</param>

        private void OKButton_Click(
            object sender,
            EventArgs e)
        {
            try
            {
                // Stored for LoadHandler, which selects this page on the next first load.
                AGlobals
                   .Anw1DialogSeite
                   = tabControl1.SelectedIndex;

                // Lets the next opening take fresh Cancel snapshots. The values changed in this
                // session stay applied, because the control handlers already wrote them into
                // AGlobals.
                AGlobals
                   .Anw1Dialog_Init
                   = false;

                // Closing raises FormClosing, which clears A1Dialog and this flag a second time.
                Close();
            }

            catch (Exception Exc)
            {
                BGlobals.BPrj
                    .Ausnahmeprotokollierung(Exc, true);
            }
        }

        /// <summary>
        /// Reaktion auf den Abbrechen - Button: setzt alte Werte wieder ein
        /// änderungswerte die noch nicht wirksam geworden sind bzw. noch nicht mit OK bestätigt wurden werden 
        /// auf die letzten wirksamen oder bestätigten Werte zurückgestellt.
        /// </summary>
        /// <param name="sender">Referenz auf Button</param>
        /// <param name="e">Ereignis</param>

        private void AbbrechenButton_Click(
            object sender,
            EventArgs e)
        {
            try
            {
                // The whole restore runs inside the synchronisation bracket that the graphic
                // handlers also use; the finally block ends it even when a restore step throws.
                BGlobals
                    .BPrj
                    .ThreadSynchroStart();

                // Each setting gets back the value that the page Init methods copied on the first
                // load of this session.
                AGlobals
                    .Soll_Wartezeit
                    = AGlobals.Soll_Wartezeit_Alt;

                AGlobals
                    .Raumgrafik
                    = AGlobals.Raumgrafik_Alt;

                AGlobals
                    .Umgebungslichtwert
                    = AGlobals.Umgebungslichtwert_Alt;

                AGlobals
                    .Lichtsensor_aktiv
                    = AGlobals.Lichtsensor_aktiv_Alt;

                // A sensor switched on in this session is released again, as the check box does.
                if (!AGlobals.Lichtsensor_aktiv)
                    BGlobals.BPrj.Lichtsensor_Exit();

                // Raumfaktor and Formgroesse_aktiv are restored together before Groessen
                // recomputes from them.
                AGlobals
                    .Raumfaktor
                    = AGlobals.Raumfaktor_Alt;

                AGlobals
                   .Formgroesse_aktiv
                   = AGlobals.Formgroesse_aktiv_Alt;

                AGlobals
                   .Anw1Dialog_Init
                   = false;

                // Recomputes the sizes from the restored values, with the argument true, whereas
                // the dialog's own size handlers pass false.
                AGlobals
                    .Anw1
                    .EProcs
                    .Groessen(true);
            }

            catch (Exception Exc)
            {
                BGlobals.BPrj
                    .Ausnahmeprotokollierung(Exc, true);
            }

            finally
            {
                // Close runs even if a restore step threw, and the bracket is ended after it.
                Close();

                BGlobals
                    .BPrj
                    .ThreadSynchroEnde();
            }
        }


        /// <summary>
        /// Reaktion auf den Hilfe-Button: ruft den Hilfetext der Dialoge auf
        /// </summary>
        /// <param name="sender">Referenz auf Button</param>
        /// <param name="e">Ereignis</param>

        private void HilfeButton_Click(
            object sender,
            EventArgs e)
        {
            // Chooses the topic from the selected page and the help file from Help_Language 1 to
            // 7; any other language value, or a page not listed here, opens nothing.
            var thispage
                = tabControl1.SelectedTab;

            if (thispage == Programm_TabPage)
            {
                // Each page uses the same seven help files and differs only in the topic path.
                switch (BGlobals.Help_Language)
                {
                    case 1:
                        Help.ShowHelp
                            (this,
                            "Anw1_5_0_Deutsch.chm",
                            "html/Programm_Dialogseite.htm");
                        break;

                    case 2:
                        Help.ShowHelp
                            (this,
                            "Anw1_5_0_English.chm",
                            "html/Programm_Dialogseite.htm");
                        break;

                    case 3:
                        Help.ShowHelp
                            (this,
                            "Anw1_5_0_Spanish.chm",
                            "html/Programm_Dialogseite.htm");
                        break;

                    case 4:
                        Help.ShowHelp
                            (this,
                            "Anw1_5_0_Portuguese.chm",
                            "html/Programm_Dialogseite.htm");
                        break;

                    case 5:
                        Help.ShowHelp
                            (this,
                            "Anw1_5_0_Italian.chm",
                            "html/Programm_Dialogseite.htm");
                        break;

                    case 6:
                        Help.ShowHelp
                            (this,
                            "Anw1_5_0_French.chm",
                            "html/Programm_Dialogseite.htm");
                        break;

                    case 7:
                        Help.ShowHelp
                            (this,
                            "Anw1_5_0_other.chm",
                            "html/Programm_Dialogseite.htm");
                        break;
                }
            }

            else if (thispage == Grafik_TabPage)
            {
                switch (BGlobals.Help_Language)
                {
                    case 1:
                        Help.ShowHelp
                            (this,
                            "Anw1_5_0_Deutsch.chm",
                            "html/Grafik_Dialogseite.htm");
                        break;

                    case 2:
                        Help.ShowHelp
                            (this,
                            "Anw1_5_0_English.chm",
                            "html/Grafik_Dialogseite.htm");
                        break;

                    case 3:
                        Help.ShowHelp
                            (this,
                            "Anw1_5_0_Spanish.chm",
                            "html/Grafik_Dialogseite.htm");
                        break;

                    case 4:
                        Help.ShowHelp
                            (this,
                            "Anw1_5_0_Portuguese.chm",
                            "html/Grafik_Dialogseite.htm");
                        break;

                    case 5:
                        Help.ShowHelp
                            (this,
                            "Anw1_5_0_Italian.chm",
                            "html/Grafik_Dialogseite.htm");
                        break;

                    case 6:
                        Help.ShowHelp
                            (this,
                            "Anw1_5_0_French.chm",
                            "html/Grafik_Dialogseite.htm");
                        break;

                    case 7:
                        Help.ShowHelp
                            (this,
                            "Anw1_5_0_other.chm",
                            "html/Grafik_Dialogseite.htm");
                        break;
                }
            }

            else if (thispage == Grafik2_TabPage)
            {
                switch (BGlobals.Help_Language)
                {
                    case 1:
                        Help.ShowHelp
                            (this,
                            "Anw1_5_0_Deutsch.chm",
                            "html/Grafik2_Dialogseite.htm");
                        break;

                    case 2:
                        Help.ShowHelp
                            (this,
                            "Anw1_5_0_English.chm",
                            "html/Grafik2_Dialogseite.htm");
                        break;

                    case 3:
                        Help.ShowHelp
                            (this,
                            "Anw1_5_0_Spanish.chm",
                            "html/Grafik2_Dialogseite.htm");
                        break;

                    case 4:
                        Help.ShowHelp
                            (this,
                            "Anw1_5_0_Portuguese.chm",
                            "html/Grafik2_Dialogseite.htm");
                        break;

                    case 5:
                        Help.ShowHelp
                            (this,
                            "Anw1_5_0_Italian.chm",
                            "html/Grafik2_Dialogseite.htm");
                        break;

                    case 6:
                        Help.ShowHelp
                            (this,
                            "Anw1_5_0_French.chm",
                            "html/Grafik2_Dialogseite.htm");
                        break;

                    case 7:
                        Help.ShowHelp
                            (this,
                            "Anw1_5_0_other.chm",
                            "html/Grafik2_Dialogseite.htm");
                        break;
                }
            }
        }

        /// <summary>
        /// Programmseite des Dialogs wird initialisiert
        /// </summary>
        /// <param name="Kontrollen_Init">gesamter Init - Handler</param>
        /// <param name="Text_Init">nur Texte</param>

        public void Programm_Init(
            bool Kontrollen_Init,
            bool Text_Init)
        {
            // Any exception is logged and ProgrammInit is cleared again, so the scroll bar handler
            // does not stay muted.
            try
            {
                // Uses the same marshalling to the UI thread as LoadHandler.
                if (InvokeRequired)
                {
                    BeginInvoke(new DialogDelegate(Programm_Init),
                        new object[] { Kontrollen_Init, Text_Init });
                    return;
                }

                // While true, Aufrufe_ScrollBar_ValueChanged ignores the change raised by the
                // Value assignment below, so filling the page does not write back into
                // Soll_Wartezeit.
                ProgrammInit
                    = true;

                // Created on the first call only; FormClosed disposes it and sets it to null.
                if (Anw1DlgSekTimer == null)
                {
                    Anw1DlgSekTimer
                        = new System.Windows.Forms.Timer();

                    // An interval of 1000 ms matches the per-second count shown in AufrufeLabel.
                    Anw1DlgSekTimer.Interval
                        = 1000;

                    Anw1DlgSekTimer.Tick
                        += new EventHandler(this.AufrufeSekTimer);

                    Anw1DlgSekTimer.Start();
                }

                // Runs on every call, whatever Text_Init is. A Soll_Wartezeit outside 0 to 25
                // makes it throw; the texts below are then skipped and the catch logs the
                // exception.
                Aufrufe_ScrollBar.Value
                    = AGlobals.Soll_Wartezeit;

                if (Text_Init)
                {
                    // Seite_1_Texte rows are 0 for the Pause button, 1 for the calls group and
                    // label, and 5 for the info button; column 0 is the caption, 1 the tooltip and
                    // 2 the help string.
                    PauseButton.Text
                        = A1DTexte.Seite_1_Texte[userlang, 0, 0];

                    DialogToolTip.SetToolTip(PauseButton,
                        A1DTexte.Seite_1_Texte[userlang, 0, 1]);

                    AufrufeGroupBox.Text
                        = A1DTexte.Seite_1_Texte[userlang, 1, 0];

                    DialogToolTip.SetToolTip(AufrufeLabel,
                        A1DTexte.Seite_1_Texte[userlang, 1, 1]);

                    // The help string uses the help language, while captions and tooltips use the
                    // user language.
                    DialogHilfe.SetHelpString(AufrufeLabel,
                        A1DTexte.Seite_1_Texte[helplang, 1, 2]);

                    // Keeps the HelpProvider from showing the string by itself, so it is shown
                    // only through Anw1_DIALOG_HelpRequested.
                    DialogHilfe.SetShowHelp(AufrufeLabel,
                        false);

                    InfoButton.Text
                       = A1DTexte.Seite_1_Texte[userlang, 5, 0];

                    DialogToolTip.SetToolTip(InfoButton,
                       A1DTexte.Seite_1_Texte[userlang, 5, 1]);
                }

                // The snapshot for Cancel is taken only while the dialog is not yet marked as
                // initialised, that is, on the first load of a session.
                if (!AGlobals.Anw1Dialog_Init)
                    AGlobals.Soll_Wartezeit_Alt
                        = AGlobals.Soll_Wartezeit;

                ProgrammInit
                    = false;
            }

            catch (Exception Exc)
            {
                BGlobals.BPrj
                    .Ausnahmeprotokollierung(Exc, true);

                ProgrammInit
                    = false;
            }
        }


        /// <summary>
        /// Timerreaktion auf einen Tick des Anw1_Dialog-Timers alle 1000 Millisekunden:
        /// hat sich die Anzahl der Aufrufe pro Sekunde geändert, wird der Anzeigewert im 
        /// Anw1_Dialog auf den aktuellen Wert gesetzt.
        /// </summary>
        /// <param name="obj">Referenz auf Objekt</param>
        /// <param name="ea">Ereignis</param>

        private void AufrufeSekTimer(
            object obj,
            EventArgs ea)
        {
            // AufrufFilterAnzAlt starts at 0, so the label stays empty until the count first
            // differs from 0. After that it changes only when the count does; the sequence 20, 20,
            // 19 gives two updates.
            if (AufrufFilterAnzAlt
                != BGlobals.AufrufFilterAnz)
            {
                AufrufeLabel.Text
                    = BGlobals
                    .AufrufFilterAnz
                    .ToString();

                AufrufFilterAnzAlt
                    = BGlobals
                    .AufrufFilterAnz;
            }
        }


        /// <summary>
        /// Reaktion auf Änderung der Sollwartezeit zwischen Aufrufen
        /// </summary>
        /// <param name="sender">Referenz auf ScrollBar</param>
        /// <param name="e">Ereignis</param>

        private void Aufrufe_ScrollBar_ValueChanged(
            object sender,
            EventArgs e)
        {
            // Skips the change raised while Programm_Init fills the page.
            if (ProgrammInit)
                return;

            // Takes effect at once; the bar range keeps the value between 0 and 25.
            AGlobals
                .Soll_Wartezeit
                = Aufrufe_ScrollBar.Value;
        }


        /// <summary>
        /// Simulation des Pause/Start-Buttons im Hauptmenü der Basisanwendung.
        /// </summary>
        /// <param name="sender">Referenz auf Button</param>
        /// <param name="e">Ereignis</param>

        private void PauseButton_Click(
            object sender,
            EventArgs e)
        {
            // Clicks item 0 of the basis program menu, so pausing follows the same path as the
            // main menu.
            BGlobals
                .ProgrammMenueItems[0]
                .PerformClick();
        }

        /// <summary>
        /// Simulation des Über... - Dialogs der Basisanwendung
        /// </summary>
        /// <param name="sender">Referenz auf Button</param>
        /// <param name="e">Ereignis</param>

        private void InfoButton_Click(
            object sender,
            EventArgs e)
        {
            // Clicks item 3 of the basis help menu, so the same dialog opens as from the menu.
            BGlobals
                .HilfeMenueItems[3]
                .PerformClick();
        }

        /// <summary>
        /// Grafikseite des Dialogs wird initialisiert
        /// </summary>
        /// <param name="Kontrollen_Init">gesamter Init - Handler</param>
        /// <param name="Text_Init">nur Texte</param>

        public void Grafik_Init(
            bool Kontrollen_Init,
            bool Text_Init)
        {
            try
            {
                if (InvokeRequired)
                {
                    // Uses the same marshalling to the UI thread as Programm_Init.
                    BeginInvoke(new DialogDelegate(Grafik_Init),
                        new object[] { Kontrollen_Init, Text_Init });
                    return;
                }

                // While true, the sensor check box and ambient light handlers return at once, so
                // showing stored values neither starts the sensor nor redraws.
                GrafikInit
                    = true;

                if (Kontrollen_Init)
                {
                    // Raumgrafik values 0 to 4 check one of the five radio buttons; any other
                    // value leaves the previous check as it is. Setting Checked from code does not
                    // raise Click, so RGRadioButton_Click is not triggered.
                    switch (AGlobals.Raumgrafik)
                    {
                        case 0:
                            RGMuster1RadioButton
                                .Checked
                                = true;
                            break;

                        case 1:
                            RGMuster2RadioButton
                                .Checked
                                = true;
                            break;

                        case 2:
                            RGFarbenRadioButton
                                .Checked
                                = true;
                            break;

                        case 3:
                            RGdurchsichtigRadioButton
                                .Checked
                                = true;
                            break;

                        case 4:
                            RGkeineRadioButton
                                .Checked
                                = true;
                            break;
                    }

                    // Raises CheckedChanged, which GrafikDialogseite_CheckBox_Click ignores while
                    // GrafikInit is set.
                    Umgebungslicht_CheckBox
                        .Checked
                        = AGlobals.Lichtsensor_aktiv;

                    // The text box shows the full value, while the bar is capped at its Maximum of
                    // 999, so 1500 shows as 1500 in the box and 999 on the bar. A negative value
                    // makes the Value assignment throw, and the catch logs it.
                    Umgebungslicht_TextBox.Text
                        = AGlobals.Umgebungslichtwert.ToString();

                    if (AGlobals.Umgebungslichtwert
                        <= Umgebungslicht_ScrollBar.Maximum)
                        Umgebungslicht_ScrollBar.Value
                            = AGlobals.Umgebungslichtwert;

                    else
                        Umgebungslicht_ScrollBar.Value
                            = Umgebungslicht_ScrollBar.Maximum;
                }

                if (Text_Init)
                {
                    // Seite_2_Texte rows are 0 for the Raumgrafik group box, 2 for the light group
                    // box and 3 for the sensor check box.
                    RaumgrafikGroupBox.Text
                        = A1DTexte.Seite_2_Texte[userlang, 0, 0];

                    DialogToolTip.SetToolTip(RaumgrafikGroupBox,
                        A1DTexte.Seite_2_Texte[userlang, 0, 1]);

                    // The radio captions and tooltips come from the menu text table, so they read
                    // the same as the Raumgrafik menu items.
                    RGMuster1RadioButton.Text
                        = ANW1_MENUE_TEXTE.RaumgrafikMenueTexte[userlang, 0, 0];

                    DialogToolTip.SetToolTip(RGMuster1RadioButton,
                        ANW1_MENUE_TEXTE.RaumgrafikMenueTexte[userlang, 0, 1]);

                    RGMuster2RadioButton.Text
                        = ANW1_MENUE_TEXTE.RaumgrafikMenueTexte[userlang, 1, 0];

                    DialogToolTip.SetToolTip(RGMuster2RadioButton,
                        ANW1_MENUE_TEXTE.RaumgrafikMenueTexte[userlang, 1, 1]);

                    RGFarbenRadioButton.Text
                        = ANW1_MENUE_TEXTE.RaumgrafikMenueTexte[userlang, 2, 0];

                    DialogToolTip.SetToolTip(RGFarbenRadioButton,
                        ANW1_MENUE_TEXTE.RaumgrafikMenueTexte[userlang, 2, 1]);

                    RGdurchsichtigRadioButton.Text
                        = ANW1_MENUE_TEXTE.RaumgrafikMenueTexte[userlang, 3, 0];

                    DialogToolTip.SetToolTip(RGdurchsichtigRadioButton,
                        ANW1_MENUE_TEXTE.RaumgrafikMenueTexte[userlang, 3, 1]);

                    RGkeineRadioButton.Text
                        = ANW1_MENUE_TEXTE.RaumgrafikMenueTexte[userlang, 4, 0];

                    DialogToolTip.SetToolTip(RGkeineRadioButton,
                        ANW1_MENUE_TEXTE.RaumgrafikMenueTexte[userlang, 4, 1]);

                    Umgebungslicht_GroupBox.Text
                        = A1DTexte.Seite_2_Texte[userlang, 2, 0];

                    DialogToolTip.SetToolTip(Umgebungslicht_GroupBox,
                        A1DTexte.Seite_2_Texte[userlang, 2, 1]);

                    Umgebungslicht_CheckBox.Text
                        = A1DTexte.Seite_2_Texte[userlang, 3, 0];

                    DialogToolTip.SetToolTip(Umgebungslicht_CheckBox,
                        A1DTexte.Seite_2_Texte[userlang, 3, 1]);
                }

                // Takes the Cancel snapshots of the three graphic values on the first load only.
                if (!AGlobals.Anw1Dialog_Init)
                {
                    AGlobals
                        .Raumgrafik_Alt
                        = AGlobals.Raumgrafik;

                    AGlobals
                        .Umgebungslichtwert_Alt
                        = AGlobals.Umgebungslichtwert;

                    AGlobals
                        .Lichtsensor_aktiv_Alt
                        = AGlobals.Lichtsensor_aktiv;
                }
                // Cleared on both paths, so the handlers work again after a failed fill.
                GrafikInit = false;
            }

            catch (Exception Exc)
            {
                BGlobals.BPrj
                    .Ausnahmeprotokollierung(Exc, true);

                GrafikInit = false;
            }
        }

        /// <summary>
        /// Reaktion auf RadioButton der Raumgrafik: löst den entsprechenden Menüpunkt aus
        /// </summary>
        /// <param name="sender">Referenz auf den RadioButton</param>
        /// <param name="e">Ereignis</param>

        private void RGRadioButton_Click(
            object sender,
            EventArgs e)
        {
            // Starts at 2, so with no button checked the Farben item is clicked.
            int RaumgrafikIndex = 2;

            // The checked button maps to the same index order as in Grafik_Init.
            if (RGMuster1RadioButton.Checked)
                RaumgrafikIndex = 0;

            else if (RGMuster2RadioButton.Checked)
                RaumgrafikIndex = 1;

            else if (RGFarbenRadioButton.Checked)
                RaumgrafikIndex = 2;

            else if (RGdurchsichtigRadioButton.Checked)
                RaumgrafikIndex = 3;

            else if (RGkeineRadioButton.Checked)
                RaumgrafikIndex = 4;

            // The dialog does not set Raumgrafik itself; the change goes through the same menu
            // item a user would click.
            AGlobals
                .RaumgrafikMenueItems[RaumgrafikIndex]
                .PerformClick();
        }

        /// <summary>
        /// Reaktion auf CheckBox im Fenster Grafikseite
        /// </summary>
        /// <param name="sender">Referenz auf die CheckBox</param>
        /// <param name="e">Ereignis</param>

        private void GrafikDialogseite_CheckBox_Click(
            object sender,
            EventArgs e)
        {
            // Skips the CheckedChanged raised while Grafik_Init fills the page.
            if (GrafikInit)
                return;

            try
            {
                BGlobals
                    .BPrj
                    .ThreadSynchroStart();

                // The sender test selects the sensor check box, the only control wired to this
                // handler.
                if (sender == Umgebungslicht_CheckBox)
                {
                    AGlobals
                        .Lichtsensor_aktiv
                        = Umgebungslicht_CheckBox.Checked;

                    if (AGlobals.Lichtsensor_aktiv)
                    {
                        // If Lichtsensor_Init reports failure, the flag and the box are turned off
                        // again, a sound plays and a message in the user language is shown.
                        if (!BGlobals.BPrj.Lichtsensor_Init())
                        {
                            // Clearing Checked here raises CheckedChanged at once, so this handler
                            // runs again with Checked false and calls Lichtsensor_Exit inside the
                            // outer bracket before the message appears.
                            AGlobals.Lichtsensor_aktiv
                                = Umgebungslicht_CheckBox.Checked
                                = false;

                            SystemSounds.Question.Play();

                            MessageBox.Show(
                                ANW1_TEXTE.MessageBoxTexte
                                [BGlobals.User_Language - 1, 0],
                                ANW1_TEXTE.ProjektTexte
                                [BGlobals.User_Language - 1, 0],
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information,
                                MessageBoxDefaultButton.Button1);
                        }
                    }

                    else
                        BGlobals.BPrj.Lichtsensor_Exit();
                }
            }

            catch (Exception Exc)
            {
                // Any exception beeps and is logged, and the finally block still ends the bracket.
                SystemSounds.Hand.Play();

                BGlobals.BPrj
                    .Ausnahmeprotokollierung(Exc, true);
            }

            finally
            {
                BGlobals
                    .BPrj
                    .ThreadSynchroEnde();
            }
        }

        /// <summary>
        /// liefert den Zahlenwert einer TextBox oder null bei ungültiger Eingabe
        /// </summary>
        /// <param name="tb">Referenz auf die TextBox</param>
        /// <returns>Zahlenwert oder null</returns>

        private static int? TextWert(
            TextBox tb)
        {
            // Returns null for empty or non-numeric text instead of throwing, so the LostFocus
            // guards can compare without a try. An int compared with a null int? is never equal,
            // so text such as "abc" always passes the guard and is rejected later by
            // Convert.ToInt32.
            int wert;
            if (int.TryParse(tb.Text, out wert))
                return wert;
            return null;
        }

        /// <summary>
        /// Reaktion auf TextBox des Umgebungslichtwerts im Fenster Grafikseite
        /// </summary>
        /// <param name="sender">Referenz auf die TextBox</param>
        /// <param name="e">Ereignis</param>

        private void Umgebungslicht_TextBox_LostFocus(
            object sender,
            EventArgs e)
        {
            // Returns while the page is being filled, or when the typed number equals the stored
            // one, for example on leaving an unchanged "100".
            if ((GrafikInit)
                || AGlobals.Umgebungslichtwert
                == TextWert(Umgebungslicht_TextBox))
                return;

            // Saved so the catch can restore both the value and the text after bad input.
            int alt = AGlobals.Umgebungslichtwert;

            try
            {
                BGlobals
                    .BPrj
                    .ThreadSynchroStart();

                // Convert.ToInt32 throws FormatException on empty or non-numeric text, and the
                // catch handles that like a negative value.
                AGlobals.Umgebungslichtwert
                    = Convert.ToInt32(Umgebungslicht_TextBox.Text);

                // A negative value is rejected with a thrown exception, so the single catch
                // restores the old value.
                if (AGlobals.Umgebungslichtwert < 0)
                    throw new ArithmeticException();

                AGlobals
                    .neuer_Umgebungslichtwert
                    = true;

                // Muted so that setting the bar below does not run
                // Umgebungslicht_ScrollBar_ValueChanged, which would replace the typed value with
                // the capped bar value.
                GrafikInit = true;

                // The comparison here is strict, so exactly 999 takes the else branch and gets the
                // same 999. A value of 1200 stays 1200 in AGlobals while the bar shows 999.
                if (AGlobals.Umgebungslichtwert
                    < Umgebungslicht_ScrollBar.Maximum)
                    Umgebungslicht_ScrollBar.Value
                        = AGlobals.Umgebungslichtwert;

                else
                    Umgebungslicht_ScrollBar.Value
                        = Umgebungslicht_ScrollBar.Maximum;

                // Redraws with the new light value, using the same argument false as the scroll
                // bar handler.
                AGlobals
                        .Anw1
                        .EProcs
                        .Raumgrafik(false);

                GrafikInit = false;
            }

            catch (Exception)
            {
                // Any failure beeps and puts back the saved value and its text.
                SystemSounds.Hand.Play();

                AGlobals
                    .Umgebungslichtwert
                    = alt;

                Umgebungslicht_TextBox.Text
                    = alt.ToString();
            }

            finally
            {
                BGlobals
                    .BPrj
                    .ThreadSynchroEnde();
            }
        }

        /// <summary>
        /// Reaktion auf ScrollBar des Umgebungslichtwerts im Fenster Grafikseite
        /// </summary>
        /// <param name="sender">Referenz auf die ScrollBar</param>
        /// <param name="e">Ereignis</param>

        private void Umgebungslicht_ScrollBar_ValueChanged(
            object sender,
            EventArgs e)
        {
            // Returns while Grafik_Init or the text box handler sets the bar, or when the bar
            // already equals the stored value.
            if ((GrafikInit)
                || AGlobals.Umgebungslichtwert
                == Umgebungslicht_ScrollBar.Value)
                return;

            // There is no catch: an exception from Raumgrafik propagates to the caller after the
            // finally block ends the bracket.
            try
            {
                BGlobals
                    .BPrj
                    .ThreadSynchroStart();

                // A bar value always lies between 0 and 999, so no range check is needed. A stored
                // value above 999 is replaced by the bar value once the user moves the bar.
                AGlobals
                    .Umgebungslichtwert
                    = Umgebungslicht_ScrollBar.Value;

                AGlobals
                    .neuer_Umgebungslichtwert
                    = true;

                // Setting Text from code raises no LostFocus, so the text box handler does not run
                // again.
                Umgebungslicht_TextBox.Text
                    = AGlobals
                    .Umgebungslichtwert
                    .ToString();

                AGlobals
                    .Anw1
                    .EProcs
                    .Raumgrafik(false);
            }

            finally
            {
                BGlobals
                    .BPrj
                    .ThreadSynchroEnde();
            }
        }

        /// <summary>
        /// Grafik2seite des Dialogs wird initialisiert
        /// </summary>
        /// <param name="Kontrollen_Init">gesamter Init - Handler</param>
        /// <param name="Text_Init">nur Texte</param>

        public void Grafik2_Init(
            bool Kontrollen_Init,
            bool Text_Init)
        {
            try
            {
                if (InvokeRequired)
                {
                    BeginInvoke(new DialogDelegate(Grafik2_Init),
                        new object[] { Kontrollen_Init, Text_Init });
                    return;
                }

                // While true, the form size check box and the size bar handlers return at once, so
                // showing stored sizes does not recompute them.
                Grafik2Init
                   = true;

                if (Kontrollen_Init)
                {
                    // Each axis shows its full value in the text box and a capped value on the
                    // bar. Raumfaktor (3, 15, 2) shows 15 in the Y box and 12 on the Y bar. A
                    // value below 1 makes the Value assignment throw, and the catch logs it.
                    Raumgroesse_X_TextBox
                        .Text
                        = AGlobals.Raumfaktor.X.ToString();

                    if (AGlobals.Raumfaktor.X
                        <= Raumgroesse_X_ScrollBar.Maximum)
                        Raumgroesse_X_ScrollBar.Value
                            = AGlobals.Raumfaktor.X;

                    else
                        Raumgroesse_X_ScrollBar.Value
                            = Raumgroesse_X_ScrollBar.Maximum;

                    Raumgroesse_Y_TextBox
                        .Text
                        = AGlobals.Raumfaktor.Y.ToString();

                    if (AGlobals.Raumfaktor.Y
                        <= Raumgroesse_Y_ScrollBar.Maximum)
                        Raumgroesse_Y_ScrollBar.Value
                            = AGlobals.Raumfaktor.Y;

                    else
                        Raumgroesse_Y_ScrollBar.Value
                            = Raumgroesse_Y_ScrollBar.Maximum;

                    Raumgroesse_Z_TextBox
                        .Text
                        = AGlobals.Raumfaktor.Z.ToString();

                    if (AGlobals.Raumfaktor.Z
                        <= Raumgroesse_Z_ScrollBar.Maximum)
                        Raumgroesse_Z_ScrollBar.Value
                            = AGlobals.Raumfaktor.Z;

                    else
                        Raumgroesse_Z_ScrollBar.Value
                            = Raumgroesse_Z_ScrollBar.Maximum;

                    // Raises CheckedChanged, which Grafik2Dialogseite_CheckBox_Click ignores
                    // during the fill, so the enabled state is set right here instead.
                    Formgroesse_checkBox
                        .Checked
                        = AGlobals.Formgroesse_aktiv;

                    // With form size active, only Z stays editable; the X and Y text boxes and
                    // bars are disabled. This must match Grafik2Dialogseite_CheckBox_Click.
                    if (Formgroesse_checkBox.Checked)
                    {
                        Raumgroesse_X_TextBox.Enabled
                            = Raumgroesse_Y_TextBox.Enabled
                            = false;

                        Raumgroesse_X_ScrollBar.Enabled
                            = Raumgroesse_Y_ScrollBar.Enabled
                            = false;
                    }

                    else
                    {
                        Raumgroesse_X_TextBox.Enabled
                            = Raumgroesse_Y_TextBox.Enabled
                            = true;

                        Raumgroesse_X_ScrollBar.Enabled
                            = Raumgroesse_Y_ScrollBar.Enabled
                            = true;
                    }
                }

                if (Text_Init)
                {
                    // Seite_3_Texte rows are 0 for the size group box and 1 for the form size
                    // check box.
                    Raumgroesse_GroupBox.Text
                        = A1DTexte.Seite_3_Texte[userlang, 0, 0];

                    DialogToolTip.SetToolTip(Raumgroesse_GroupBox,
                        A1DTexte.Seite_3_Texte[userlang, 0, 1]);

                    Formgroesse_checkBox.Text
                        = A1DTexte.Seite_3_Texte[userlang, 1, 0];

                    DialogToolTip.SetToolTip(Formgroesse_checkBox,
                        A1DTexte.Seite_3_Texte[userlang, 1, 1]);
                }

                // Takes the Cancel snapshots of form size and room factor on the first load only.
                if (!AGlobals.Anw1Dialog_Init)
                {
                    AGlobals
                        .Formgroesse_aktiv_Alt
                        = AGlobals.Formgroesse_aktiv;

                    AGlobals
                        .Raumfaktor_Alt
                        = AGlobals.Raumfaktor;
                }
                Grafik2Init = false;
            }

            catch (Exception Exc)
            {
                BGlobals.BPrj
                    .Ausnahmeprotokollierung(Exc, true);

                Grafik2Init = false;
            }
        }

        /// <summary>
        /// Reaktion auf CheckBox im Fenster Grafik2seite
        /// </summary>
        /// <param name="sender">Referenz auf die CheckBox</param>
        /// <param name="e">Ereignis</param>

        private void Grafik2Dialogseite_CheckBox_Click(
            object sender,
            EventArgs e)
        {
            // Skips the CheckedChanged raised while Grafik2_Init fills the page.
            if (Grafik2Init)
                return;

            try
            {
                BGlobals
                    .BPrj
                    .ThreadSynchroStart();

                if (sender == Formgroesse_checkBox)
                {
                    // Stores the flag and enables or disables X and Y in the same way as
                    // Grafik2_Init.
                    if (Formgroesse_checkBox.Checked)
                    {
                        AGlobals
                            .Formgroesse_aktiv
                            = true;

                        Raumgroesse_X_TextBox.Enabled
                            = Raumgroesse_Y_TextBox.Enabled
                            = false;

                        Raumgroesse_X_ScrollBar.Enabled
                            = Raumgroesse_Y_ScrollBar.Enabled
                            = false;
                    }

                    else
                    {
                        AGlobals
                            .Formgroesse_aktiv
                            = false;

                        Raumgroesse_X_TextBox.Enabled
                            = Raumgroesse_Y_TextBox.Enabled
                            = true;

                        Raumgroesse_X_ScrollBar.Enabled
                            = Raumgroesse_Y_ScrollBar.Enabled
                            = true;
                    }

                    // Repaints both bars so the changed enabled state shows at once.
                    Raumgroesse_X_ScrollBar.Invalidate();
                    Raumgroesse_Y_ScrollBar.Invalidate();

                    // Recomputes the sizes with the new form size setting.
                    AGlobals
                        .Anw1
                        .EProcs
                        .Groessen(false);
                }
            }

            catch (Exception Exc)
            {
                SystemSounds.Hand.Play();

                BGlobals.BPrj
                    .Ausnahmeprotokollierung(Exc, true);
            }

            finally
            {
                BGlobals
                    .BPrj
                    .ThreadSynchroEnde();
            }
        }


        /// <summary>
        /// Reaktion auf TextBox der Raumgröße im Fenster Grafik2seite
        /// </summary>
        /// <param name="sender">Referenz auf die TextBox</param>
        /// <param name="e">Ereignis</param>

        private void Raumgroesse_TextBox_LostFocus(
            object sender,
            EventArgs e)
        {
            // Returns while the page is being filled, or when all three boxes parse to the stored
            // Raumfaktor. A box with invalid text parses to null and so never matches.
            if ((Grafik2Init)
               || (AGlobals.Raumfaktor.X
               == TextWert(Raumgroesse_X_TextBox)
               && AGlobals.Raumfaktor.Y
               == TextWert(Raumgroesse_Y_TextBox)
               && AGlobals.Raumfaktor.Z
               == TextWert(Raumgroesse_Z_TextBox)))
                return;

            // Saved so the catch can restore all three components and texts.
            zenraTra.BASIS_GLOBALS.Point3D alt
                = AGlobals.Raumfaktor;

            try
            {
                BGlobals
                    .BPrj
                    .ThreadSynchroStart();

                // Only the box that lost focus is read and applied; the other boxes keep their
                // text.
                TextBox tb = (TextBox)sender;

                // Parsed once here for the range check, then again in the matching branch below.
                int wert
                    = Convert.ToInt32(tb.Text);

                // Values below 1 or above RAUMFAKTORMAX throw, as non-numeric text does in
                // Convert.ToInt32, and the catch restores all three boxes.
                if (wert < 1 || wert > ANW1_GLOBALS.RAUMFAKTORMAX)
                    throw new NotSupportedException();

                // Setting a scroll bar below raises ValueChanged; this flag makes that handler
                // return at once, so it does not write the clamped bar value back.
                Grafik2Init = true;

                if (tb == Raumgroesse_X_TextBox)
                {
                    AGlobals.Raumfaktor.X
                        = Convert.ToInt32(Raumgroesse_X_TextBox.Text);

                    // A value that passed the range check but exceeds the bar Maximum of 12 stays
                    // in Raumfaktor, while the bar shows 12.
                    if (AGlobals.Raumfaktor.X
                        <= Raumgroesse_X_ScrollBar.Maximum)
                        Raumgroesse_X_ScrollBar.Value
                            = AGlobals.Raumfaktor.X;

                    else
                        Raumgroesse_X_ScrollBar.Value
                            = Raumgroesse_X_ScrollBar.Maximum;
                }

                else if (tb == Raumgroesse_Y_TextBox)
                {
                    AGlobals.Raumfaktor.Y
                        = Convert.ToInt32(Raumgroesse_Y_TextBox.Text);

                    if (AGlobals.Raumfaktor.Y
                        <= Raumgroesse_Y_ScrollBar.Maximum)
                        Raumgroesse_Y_ScrollBar.Value
                            = AGlobals.Raumfaktor.Y;

                    else
                        Raumgroesse_Y_ScrollBar.Value
                            = Raumgroesse_Y_ScrollBar.Maximum;
                }
                else if (tb == Raumgroesse_Z_TextBox)
                {
                    AGlobals.Raumfaktor.Z
                        = Convert.ToInt32(Raumgroesse_Z_TextBox.Text);

                    if (AGlobals.Raumfaktor.Z
                        <= Raumgroesse_Z_ScrollBar.Maximum)
                        Raumgroesse_Z_ScrollBar.Value
                            = AGlobals.Raumfaktor.Z;

                    else
                        Raumgroesse_Z_ScrollBar.Value
                            = Raumgroesse_Z_ScrollBar.Maximum;
                }

                // Re-enabled before Groessen, which then recomputes the sizes from the new
                // Raumfaktor.
                Grafik2Init = false;

                AGlobals
                    .Anw1
                    .EProcs
                    .Groessen(false);
            }

            catch (Exception)
            {
                // Any failure beeps and writes back the saved Raumfaktor and all three texts.
                SystemSounds.Hand.Play();

                AGlobals
                    .Raumfaktor
                    = alt;

                Raumgroesse_X_TextBox.Text
                    = alt.X.ToString();

                Raumgroesse_Y_TextBox.Text
                    = alt.Y.ToString();

                Raumgroesse_Z_TextBox.Text
                    = alt.Z.ToString();
            }

            finally
            {
                BGlobals
                    .BPrj
                    .ThreadSynchroEnde();
            }
        }

        /// <summary>
        /// Reaktion auf  ScrollBar der Raumgröße im Fenster Grafik2seite
        /// </summary>
        /// <param name="sender">Referenz auf die ScrollBar</param>
        /// <param name="e">Ereignis</param>

        private void Raumgroesse_ScrollBar_ValueChanged(
            object sender,
            EventArgs e)
        {
            // Returns while the page is being filled or a text box handler sets a bar, or when all
            // three bars equal Raumfaktor. A component above 12 never equals its bar, so after
            // that any bar move continues, yet only the moved axis is written.
            if ((Grafik2Init)
            || (AGlobals.Raumfaktor.X == Raumgroesse_X_ScrollBar.Value
              && AGlobals.Raumfaktor.Y == Raumgroesse_Y_ScrollBar.Value
              && AGlobals.Raumfaktor.Z == Raumgroesse_Z_ScrollBar.Value)
            )
                return;

            try
            {
                BGlobals
                    .BPrj
                    .ThreadSynchroStart();

                // The sender is one of the three size bars, so its value always lies between 1 and
                // 12.
                ScrollBar sb = (ScrollBar)sender;

                int Wert
                    = sb.Value;

                if (sb == Raumgroesse_X_ScrollBar)
                {
                    AGlobals
                        .Raumfaktor
                        .X
                        = Wert;

                    // Setting Text from code raises no LostFocus, so Raumgroesse_TextBox_LostFocus
                    // does not run.
                    Raumgroesse_X_TextBox.Text
                        = Wert.ToString();
                }

                else if (sb == Raumgroesse_Y_ScrollBar)
                {
                    AGlobals
                        .Raumfaktor
                        .Y
                        = Wert;

                    Raumgroesse_Y_TextBox.Text
                        = Wert.ToString();
                }
                else if (sb == Raumgroesse_Z_ScrollBar)
                {
                    AGlobals
                        .Raumfaktor
                        .Z
                        = Wert;

                    Raumgroesse_Z_TextBox.Text
                        = Wert.ToString();
                }
                // Recomputes the sizes after any bar move. There is no catch, so an exception
                // propagates after the finally block ends the bracket.
                AGlobals
                    .Anw1
                    .EProcs
                    .Groessen(false);
            }

            finally
            {
                BGlobals
                    .BPrj
                    .ThreadSynchroEnde();
            }
        }

        /// <summary>
        /// Delegat für die Init-Handler der Dialogseiten
        /// </summary>

        private delegate void DialogDelegate(bool Kontrollen_Init, bool Text_Init);

        /// <summary>
        /// Delegat für den Load-Handler des Dialogs
        /// </summary>

        private delegate void LoadHandlerDelegate(object obj, EventArgs ea);
    }
}
