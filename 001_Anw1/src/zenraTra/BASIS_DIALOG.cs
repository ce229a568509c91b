/*
 * Shows a modal settings dialog with three tab pages. It reads its starting values from a shared
 * BASIS_GLOBALS object when it loads and writes them back only when it is closed with OK. OnLoad
 * takes every label, tooltip and F1 help string from BASIS_DIALOG_TEXTE tables, using zero-based
 * language rows, then sets the controls from the globals. On OK, OnClosed runs DialogResultOK
 * between the project form's ThreadSynchroStart and ThreadSynchroEnde calls, which pushes the
 * choices into the form, status bar, GDIPlus settings and languages and rebuilds the menus. F1 and
 * the help button pick a help string or a help-file page from the current tab and the help
 * language.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;

namespace zenraTra
{
/// <summary>
/// The dialog must be shown with an owner, because OnLoad and InfoButton_Click read Owner.Icon and
/// Owner.Text.
/// </summary>
[System.CLSCompliant(true)]public class BASIS_DIALOG : Form
{
private System.Windows.Forms.Button OK;
private System.Windows.Forms.Button Abbrechen;
private System.Windows.Forms.Button HilfeButton;
private System.Windows.Forms.TabControl tabControl1;
private System.Windows.Forms.TabPage tabPage1;
private System.Windows.Forms.TabPage tabPage2;
private System.Windows.Forms.TabPage tabPage3;
private System.Windows.Forms.CheckBox checkBoxStatusBar;
private System.Windows.Forms.CheckBox checkBoxHauptMenue;
private System.Windows.Forms.GroupBox OpacityGroupBox;
private System.Windows.Forms.NumericUpDown OpacityNumericUpDown;
private System.Windows.Forms.CheckBox HgrTransparentCheckBox;
private System.Windows.Forms.CheckBox checkBoxAusnahmemeldung;
private System.Windows.Forms.Button InfoButton;
private System.Windows.Forms.GroupBox GrafikQualitaetGroupBox;
private System.Windows.Forms.RadioButton AntiAliasRadioButton;
private System.Windows.Forms.RadioButton QualitaethochRadioButton;
private System.Windows.Forms.RadioButton QualitaetschnellRadioButton;
private System.Windows.Forms.RadioButton KeinAntiAliasRadioButton;
private System.Windows.Forms.GroupBox PixelOffsetGroupBox;
private System.Windows.Forms.RadioButton POhalbRadioButton;
private System.Windows.Forms.RadioButton POhochRadioButton;
private System.Windows.Forms.RadioButton POschnellRadioButton;
private System.Windows.Forms.RadioButton POkeinRadioButton;
private System.Windows.Forms.GroupBox Bedienersprache_groupBox;
/// <summary>
/// The six user-language buttons map to ids 1 to 6 in OnLoad and DialogResultOK: Deutsch 1, English
/// 2, Spanish 3, Portuguese 4, Italian 5, French 6. Their placement and tab order differ from this
/// numbering.
/// </summary>
private System.Windows.Forms.RadioButton RB_BDS_Deutsch;
private System.Windows.Forms.RadioButton RB_BDS_English;
private System.Windows.Forms.RadioButton RB_BDS_Spanish;
private System.Windows.Forms.RadioButton RB_BDS_Italian;
private System.Windows.Forms.RadioButton RB_BDS_Portuguese;
private System.Windows.Forms.RadioButton RB_BDS_French;
private System.Windows.Forms.GroupBox Hilfetextsprache_groupBox;
/// <summary>
/// The help-language buttons use the same ids as the user-language buttons, plus RB_HTS_other for
/// id 7.
/// </summary>
private System.Windows.Forms.RadioButton RB_HTS_Deutsch;
private System.Windows.Forms.RadioButton RB_HTS_English;
private System.Windows.Forms.RadioButton RB_HTS_Spanish;
private System.Windows.Forms.RadioButton RB_HTS_Italian;
private System.Windows.Forms.RadioButton RB_HTS_Portuguese;
private System.Windows.Forms.RadioButton RB_HTS_French;
private System.Windows.Forms.RadioButton RB_HTS_other;

  /// <summary>
  /// This is shared settings state from the caller. It is read in OnLoad and HelpRequested and
  /// written only in DialogResultOK.
  /// </summary>
  private readonly BASIS_GLOBALS BGlobals;
  /// <summary>
  /// This holds the per-language text tables for this dialog. It is created in the constructor, so
  /// it exists before OnLoad indexes it.
  /// </summary>
  private readonly BASIS_DIALOG_TEXTE BDTexte;
  /// <summary>
  /// This is created in OnLoad and disposed in OnClosed, so it is null until the dialog has loaded.
  /// </summary>
  private ToolTip DialogToolTip;
  /// <summary>
  /// This stores the F1 strings set in OnLoad. BASIS_DIALOG_HELPREQUESTED reads them back to choose
  /// which text to show.
  /// </summary>
  private HelpProvider DialogHilfe;

  /// <summary>
  /// No global value is read here. The controls get their localized texts and current values only
  /// in OnLoad.
  /// </summary>
  public BASIS_DIALOG(BASIS_GLOBALS BasisGlobals)
  {
    BGlobals = BasisGlobals;
    BDTexte = new BASIS_DIALOG_TEXTE();
    InitializeComponent();
  }

  /// <summary>
  /// This builds the layout with German default texts, which OnLoad replaces. OK and Abbrechen
  /// carry DialogResult values, so pressing either one closes the dialog with that result, which
  /// OnClosed tests. Layout is suspended while children are added and resumed at the end.
  /// </summary>
  private void InitializeComponent()
  {
    OK = new Button();
    Abbrechen = new Button();
    HilfeButton = new Button();
    tabControl1 = new TabControl();
    tabPage1 = new TabPage();
    HgrTransparentCheckBox = new CheckBox();
    InfoButton = new Button();
    checkBoxAusnahmemeldung = new CheckBox();
    checkBoxStatusBar = new CheckBox();
    checkBoxHauptMenue = new CheckBox();
    OpacityGroupBox = new GroupBox();
    OpacityNumericUpDown = new NumericUpDown();
    tabPage2 = new TabPage();
    GrafikQualitaetGroupBox = new GroupBox();
    AntiAliasRadioButton = new RadioButton();
    QualitaethochRadioButton = new RadioButton();
    QualitaetschnellRadioButton = new RadioButton();
    KeinAntiAliasRadioButton = new RadioButton();
    PixelOffsetGroupBox = new GroupBox();
    POhalbRadioButton = new RadioButton();
    POhochRadioButton = new RadioButton();
    POschnellRadioButton = new RadioButton();
    POkeinRadioButton = new RadioButton();
    tabPage3 = new TabPage();
    Bedienersprache_groupBox = new GroupBox();
    RB_BDS_Deutsch = new RadioButton();
    RB_BDS_English = new RadioButton();
    RB_BDS_Spanish = new RadioButton();
    RB_BDS_Italian = new RadioButton();
    RB_BDS_Portuguese = new RadioButton();
    RB_BDS_French = new RadioButton();
    Hilfetextsprache_groupBox = new GroupBox();
    RB_HTS_Deutsch = new RadioButton();
    RB_HTS_English = new RadioButton();
    RB_HTS_Spanish = new RadioButton();
    RB_HTS_Italian = new RadioButton();
    RB_HTS_Portuguese = new RadioButton();
    RB_HTS_French = new RadioButton();
    RB_HTS_other = new RadioButton();
    tabControl1.SuspendLayout();
    tabPage1.SuspendLayout();
    OpacityGroupBox.SuspendLayout();
    ((ISupportInitialize)OpacityNumericUpDown).BeginInit();
    tabPage2.SuspendLayout();
    GrafikQualitaetGroupBox.SuspendLayout();
    PixelOffsetGroupBox.SuspendLayout();
    tabPage3.SuspendLayout();
    Bedienersprache_groupBox.SuspendLayout();
    Hilfetextsprache_groupBox.SuspendLayout();
    SuspendLayout();
    // 
    // OK
    // 
    OK.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
    OK.DialogResult = DialogResult.OK;
    OK.FlatStyle = FlatStyle.System;
    OK.Location = new Point(20, 222);
    OK.Name = "OK";
    OK.Size = new Size(75, 23);
    OK.TabIndex = 20;
    OK.Text = "OK";
    // 
    // Abbrechen
    // 
    Abbrechen.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
    Abbrechen.DialogResult = DialogResult.Cancel;
    Abbrechen.FlatStyle = FlatStyle.System;
    Abbrechen.Location = new Point(112, 222);
    Abbrechen.Name = "Abbrechen";
    Abbrechen.Size = new Size(75, 23);
    Abbrechen.TabIndex = 21;
    Abbrechen.Text = "Abbrechen";
    // 
    // HilfeButton
    // 
    HilfeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
    HilfeButton.FlatStyle = FlatStyle.System;
    HilfeButton.Location = new Point(204, 222);
    HilfeButton.Name = "HilfeButton";
    HilfeButton.Size = new Size(75, 23);
    HilfeButton.TabIndex = 22;
    HilfeButton.Text = "Hilfe";
    HilfeButton.Click += new EventHandler(HilfeButton_Click);
    // 
    // tabControl1
    // 
    tabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
    tabControl1.Controls.Add(tabPage1);
    tabControl1.Controls.Add(tabPage2);
    tabControl1.Controls.Add(tabPage3);
    tabControl1.ItemSize = new Size(45, 18);
    tabControl1.Location = new Point(0, 0);
    tabControl1.Name = "tabControl1";
    tabControl1.SelectedIndex = 0;
    tabControl1.Size = new Size(322, 214);
    tabControl1.TabIndex = 23;
    // 
    // tabPage1
    // 
    tabPage1.Controls.Add(HgrTransparentCheckBox);
    tabPage1.Controls.Add(InfoButton);
    tabPage1.Controls.Add(checkBoxAusnahmemeldung);
    tabPage1.Controls.Add(checkBoxStatusBar);
    tabPage1.Controls.Add(checkBoxHauptMenue);
    tabPage1.Controls.Add(OpacityGroupBox);
    tabPage1.Location = new Point(4, 22);
    tabPage1.Name = "tabPage1";
    tabPage1.Size = new Size(314, 188);
    tabPage1.TabIndex = 0;
    tabPage1.Text = "Basis";
    // 
    // HgrTransparentCheckBox
    // 
    HgrTransparentCheckBox.Location = new Point(160, 72);
    HgrTransparentCheckBox.Name = "HgrTransparentCheckBox";
    HgrTransparentCheckBox.Size = new Size(130, 46);
    HgrTransparentCheckBox.TabIndex = 7;
    HgrTransparentCheckBox.Text = "transparenter Hintergrund";
    // 
    // InfoButton
    // 
    InfoButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
    InfoButton.Location = new Point(220, 154);
    InfoButton.Name = "InfoButton";
    InfoButton.Size = new Size(80, 26);
    InfoButton.TabIndex = 10;
    InfoButton.Text = "über...";
    InfoButton.Click += InfoButton_Click;
    // 
    // checkBoxAusnahmemeldung
    // 
    checkBoxAusnahmemeldung.Checked = true;
    checkBoxAusnahmemeldung.CheckState = CheckState.Checked;
    checkBoxAusnahmemeldung.Location = new Point(16, 72);
    checkBoxAusnahmemeldung.Name = "checkBoxAusnahmemeldung";
    checkBoxAusnahmemeldung.Size = new Size(118, 46);
    checkBoxAusnahmemeldung.TabIndex = 2;
    checkBoxAusnahmemeldung.Text = "Ausnahmen melden";
    // 
    // checkBoxStatusBar
    // 
    checkBoxStatusBar.Checked = true;
    checkBoxStatusBar.CheckState = CheckState.Checked;
    checkBoxStatusBar.Location = new Point(16, 40);
    checkBoxStatusBar.Name = "checkBoxStatusBar";
    checkBoxStatusBar.Size = new Size(128, 24);
    checkBoxStatusBar.TabIndex = 1;
    checkBoxStatusBar.Text = "Statusleiste";
    // 
    // checkBoxHauptMenue
    // 
    checkBoxHauptMenue.Checked = true;
    checkBoxHauptMenue.CheckState = CheckState.Checked;
    checkBoxHauptMenue.Location = new Point(16, 14);
    checkBoxHauptMenue.Name = "checkBoxHauptMenue";
    checkBoxHauptMenue.Size = new Size(128, 24);
    checkBoxHauptMenue.TabIndex = 0;
    checkBoxHauptMenue.Text = "Hauptmenü";
    // 
    // OpacityGroupBox
    // 
    OpacityGroupBox.Controls.Add(OpacityNumericUpDown);
    OpacityGroupBox.Location = new Point(152, 8);
    OpacityGroupBox.Name = "OpacityGroupBox";
    OpacityGroupBox.Size = new Size(138, 58);
    OpacityGroupBox.TabIndex = 6;
    OpacityGroupBox.TabStop = false;
    OpacityGroupBox.Text = "Sichtbarkeit";
    // 
    // OpacityNumericUpDown
    // 
    OpacityNumericUpDown.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
    OpacityNumericUpDown.Location = new Point(12, 22);
    OpacityNumericUpDown.Name = "OpacityNumericUpDown";
    OpacityNumericUpDown.Size = new Size(89, 24);
    OpacityNumericUpDown.TabIndex = 5;
    OpacityNumericUpDown.Value = new decimal(new int[] {100, 0, 0, 0});
    // 
    // tabPage2
    // 
    tabPage2.Controls.Add(GrafikQualitaetGroupBox);
    tabPage2.Controls.Add(PixelOffsetGroupBox);
    tabPage2.Location = new Point(4, 22);
    tabPage2.Name = "tabPage2";
    tabPage2.Size = new Size(314, 188);
    tabPage2.TabIndex = 1;
    tabPage2.Text = "Grafik";
    // 
    // GrafikQualitaetGroupBox
    // 
    GrafikQualitaetGroupBox.Controls.Add(AntiAliasRadioButton);
    GrafikQualitaetGroupBox.Controls.Add(QualitaethochRadioButton);
    GrafikQualitaetGroupBox.Controls.Add(QualitaetschnellRadioButton);
    GrafikQualitaetGroupBox.Controls.Add(KeinAntiAliasRadioButton);
    GrafikQualitaetGroupBox.Location = new Point(12, 8);
    GrafikQualitaetGroupBox.Name = "GrafikQualitaetGroupBox";
    GrafikQualitaetGroupBox.Size = new Size(136, 156);
    GrafikQualitaetGroupBox.TabIndex = 15;
    GrafikQualitaetGroupBox.TabStop = false;
    GrafikQualitaetGroupBox.Text = "Qualitätsmodus";
    // 
    // AntiAliasRadioButton
    // 
    AntiAliasRadioButton.Location = new Point(16, 40);
    AntiAliasRadioButton.Name = "AntiAliasRadioButton";
    AntiAliasRadioButton.Size = new Size(112, 24);
    AntiAliasRadioButton.TabIndex = 1;
    AntiAliasRadioButton.TabStop = true;
    AntiAliasRadioButton.Text = "Antialiasing";
    // 
    // QualitaethochRadioButton
    // 
    QualitaethochRadioButton.Location = new Point(16, 65);
    QualitaethochRadioButton.Name = "QualitaethochRadioButton";
    QualitaethochRadioButton.Size = new Size(112, 24);
    QualitaethochRadioButton.TabIndex = 2;
    QualitaethochRadioButton.Text = "hoch";
    // 
    // QualitaetschnellRadioButton
    // 
    QualitaetschnellRadioButton.Location = new Point(16, 90);
    QualitaetschnellRadioButton.Name = "QualitaetschnellRadioButton";
    QualitaetschnellRadioButton.Size = new Size(112, 24);
    QualitaetschnellRadioButton.TabIndex = 3;
    QualitaetschnellRadioButton.Text = "schnell";
    // 
    // KeinAntiAliasRadioButton
    // 
    KeinAntiAliasRadioButton.Location = new Point(16, 115);
    KeinAntiAliasRadioButton.Name = "KeinAntiAliasRadioButton";
    KeinAntiAliasRadioButton.Size = new Size(112, 24);
    KeinAntiAliasRadioButton.TabIndex = 4;
    KeinAntiAliasRadioButton.Text = "kein";
    // 
    // PixelOffsetGroupBox
    // 
    PixelOffsetGroupBox.Controls.Add(POhalbRadioButton);
    PixelOffsetGroupBox.Controls.Add(POhochRadioButton);
    PixelOffsetGroupBox.Controls.Add(POschnellRadioButton);
    PixelOffsetGroupBox.Controls.Add(POkeinRadioButton);
    PixelOffsetGroupBox.Location = new Point(160, 8);
    PixelOffsetGroupBox.Name = "PixelOffsetGroupBox";
    PixelOffsetGroupBox.RightToLeft = RightToLeft.No;
    PixelOffsetGroupBox.Size = new Size(150, 156);
    PixelOffsetGroupBox.TabIndex = 16;
    PixelOffsetGroupBox.TabStop = false;
    PixelOffsetGroupBox.Text = "Pixelausgleichmodus";
    // 
    // POhalbRadioButton
    // 
    POhalbRadioButton.Location = new Point(16, 40);
    POhalbRadioButton.Name = "POhalbRadioButton";
    POhalbRadioButton.Size = new Size(112, 24);
    POhalbRadioButton.TabIndex = 5;
    POhalbRadioButton.TabStop = true;
    POhalbRadioButton.Text = "halb";
    // 
    // POhochRadioButton
    // 
    POhochRadioButton.Location = new Point(16, 65);
    POhochRadioButton.Name = "POhochRadioButton";
    POhochRadioButton.Size = new Size(112, 24);
    POhochRadioButton.TabIndex = 6;
    POhochRadioButton.Text = "hoch";
    // 
    // POschnellRadioButton
    // 
    POschnellRadioButton.Location = new Point(16, 90);
    POschnellRadioButton.Name = "POschnellRadioButton";
    POschnellRadioButton.Size = new Size(112, 24);
    POschnellRadioButton.TabIndex = 7;
    POschnellRadioButton.Text = "schnell";
    // 
    // POkeinRadioButton
    // 
    POkeinRadioButton.Location = new Point(16, 115);
    POkeinRadioButton.Name = "POkeinRadioButton";
    POkeinRadioButton.Size = new Size(112, 24);
    POkeinRadioButton.TabIndex = 8;
    POkeinRadioButton.Text = "kein";
    // 
    // tabPage3
    // 
    tabPage3.Controls.Add(Bedienersprache_groupBox);
    tabPage3.Controls.Add(Hilfetextsprache_groupBox);
    tabPage3.Location = new Point(4, 22);
    tabPage3.Name = "tabPage3";
    tabPage3.Size = new Size(314, 188);
    tabPage3.TabIndex = 2;
    tabPage3.Text = "Sprache";
    // 
    // Bedienersprache_groupBox
    // 
    Bedienersprache_groupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    Bedienersprache_groupBox.Controls.Add(RB_BDS_Deutsch);
    Bedienersprache_groupBox.Controls.Add(RB_BDS_English);
    Bedienersprache_groupBox.Controls.Add(RB_BDS_Spanish);
    Bedienersprache_groupBox.Controls.Add(RB_BDS_Italian);
    Bedienersprache_groupBox.Controls.Add(RB_BDS_Portuguese);
    Bedienersprache_groupBox.Controls.Add(RB_BDS_French);
    Bedienersprache_groupBox.Location = new Point(8, 8);
    Bedienersprache_groupBox.Name = "Bedienersprache_groupBox";
    Bedienersprache_groupBox.Size = new Size(298, 76);
    Bedienersprache_groupBox.TabIndex = 15;
    Bedienersprache_groupBox.TabStop = false;
    Bedienersprache_groupBox.Text = "Bedienersprache";
    // 
    // RB_BDS_Deutsch
    // 
    RB_BDS_Deutsch.Location = new Point(16, 20);
    RB_BDS_Deutsch.Name = "RB_BDS_Deutsch";
    RB_BDS_Deutsch.Size = new Size(88, 24);
    RB_BDS_Deutsch.TabIndex = 1;
    RB_BDS_Deutsch.TabStop = true;
    RB_BDS_Deutsch.Tag = "";
    RB_BDS_Deutsch.Text = "Deutsch";
    // 
    // RB_BDS_English
    // 
    RB_BDS_English.Location = new Point(112, 20);
    RB_BDS_English.Name = "RB_BDS_English";
    RB_BDS_English.Size = new Size(88, 24);
    RB_BDS_English.TabIndex = 2;
    RB_BDS_English.Text = "Englisch";
    // 
    // RB_BDS_Spanish
    // 
    RB_BDS_Spanish.Location = new Point(208, 20);
    RB_BDS_Spanish.Name = "RB_BDS_Spanish";
    RB_BDS_Spanish.Size = new Size(88, 24);
    RB_BDS_Spanish.TabIndex = 3;
    RB_BDS_Spanish.Text = "Spanisch";
    // 
    // RB_BDS_Italian
    // 
    RB_BDS_Italian.Location = new Point(112, 44);
    RB_BDS_Italian.Name = "RB_BDS_Italian";
    RB_BDS_Italian.Size = new Size(88, 24);
    RB_BDS_Italian.TabIndex = 5;
    RB_BDS_Italian.Text = "Italienisch";
    // 
    // RB_BDS_Portuguese
    // 
    RB_BDS_Portuguese.Location = new Point(208, 44);
    RB_BDS_Portuguese.Name = "RB_BDS_Portuguese";
    RB_BDS_Portuguese.Size = new Size(88, 24);
    RB_BDS_Portuguese.TabIndex = 4;
    RB_BDS_Portuguese.Text = "Portugies.";
    // 
    // RB_BDS_French
    // 
    RB_BDS_French.Location = new Point(16, 44);
    RB_BDS_French.Name = "RB_BDS_French";
    RB_BDS_French.Size = new Size(88, 24);
    RB_BDS_French.TabIndex = 6;
    RB_BDS_French.Text = "Französisch";
    // 
    // Hilfetextsprache_groupBox
    // 
    Hilfetextsprache_groupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    Hilfetextsprache_groupBox.Controls.Add(RB_HTS_Deutsch);
    Hilfetextsprache_groupBox.Controls.Add(RB_HTS_English);
    Hilfetextsprache_groupBox.Controls.Add(RB_HTS_Spanish);
    Hilfetextsprache_groupBox.Controls.Add(RB_HTS_Italian);
    Hilfetextsprache_groupBox.Controls.Add(RB_HTS_Portuguese);
    Hilfetextsprache_groupBox.Controls.Add(RB_HTS_French);
    Hilfetextsprache_groupBox.Controls.Add(RB_HTS_other);
    Hilfetextsprache_groupBox.Location = new Point(8, 88);
    Hilfetextsprache_groupBox.Name = "Hilfetextsprache_groupBox";
    Hilfetextsprache_groupBox.Size = new Size(298, 96);
    Hilfetextsprache_groupBox.TabIndex = 16;
    Hilfetextsprache_groupBox.TabStop = false;
    Hilfetextsprache_groupBox.Text = "Hilfetextsprache";
    // 
    // RB_HTS_Deutsch
    // 
    RB_HTS_Deutsch.Location = new Point(16, 20);
    RB_HTS_Deutsch.Name = "RB_HTS_Deutsch";
    RB_HTS_Deutsch.Size = new Size(88, 24);
    RB_HTS_Deutsch.TabIndex = 8;
    RB_HTS_Deutsch.TabStop = true;
    RB_HTS_Deutsch.Text = "Deutsch";
    // 
    // RB_HTS_English
    // 
    RB_HTS_English.Location = new Point(112, 20);
    RB_HTS_English.Name = "RB_HTS_English";
    RB_HTS_English.Size = new Size(88, 24);
    RB_HTS_English.TabIndex = 9;
    RB_HTS_English.Text = "Englisch";
    // 
    // RB_HTS_Spanish
    // 
    RB_HTS_Spanish.Location = new Point(208, 20);
    RB_HTS_Spanish.Name = "RB_HTS_Spanish";
    RB_HTS_Spanish.Size = new Size(88, 24);
    RB_HTS_Spanish.TabIndex = 10;
    RB_HTS_Spanish.Text = "Spanisch";
    // 
    // RB_HTS_Italian
    // 
    RB_HTS_Italian.Location = new Point(112, 44);
    RB_HTS_Italian.Name = "RB_HTS_Italian";
    RB_HTS_Italian.Size = new Size(88, 24);
    RB_HTS_Italian.TabIndex = 12;
    RB_HTS_Italian.Text = "Italienisch";
    // 
    // RB_HTS_Portuguese
    // 
    RB_HTS_Portuguese.Location = new Point(208, 44);
    RB_HTS_Portuguese.Name = "RB_HTS_Portuguese";
    RB_HTS_Portuguese.Size = new Size(88, 24);
    RB_HTS_Portuguese.TabIndex = 11;
    RB_HTS_Portuguese.Text = "Portugies.";
    // 
    // RB_HTS_French
    // 
    RB_HTS_French.Location = new Point(16, 44);
    RB_HTS_French.Name = "RB_HTS_French";
    RB_HTS_French.Size = new Size(88, 24);
    RB_HTS_French.TabIndex = 13;
    RB_HTS_French.Text = "Französisch";
    // 
    // RB_HTS_other
    // 
    RB_HTS_other.Location = new Point(16, 68);
    RB_HTS_other.Name = "RB_HTS_other";
    RB_HTS_other.Size = new Size(88, 24);
    RB_HTS_other.TabIndex = 14;
    RB_HTS_other.Text = "andere";
    // 
    // BASIS_DIALOG
    // 
    AcceptButton = OK;
    AutoScaleBaseSize = new Size(6, 15);
    CancelButton = Abbrechen;
    ClientSize = new Size(322, 255);
    Controls.Add(tabControl1);
    Controls.Add(OK);
    Controls.Add(Abbrechen);
    Controls.Add(HilfeButton);
    Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
    FormBorderStyle = FormBorderStyle.FixedDialog;
    HelpButton = true;
    MaximizeBox = false;
    MinimizeBox = false;
    Name = "BASIS_DIALOG";
    StartPosition = FormStartPosition.CenterScreen;
    Text = "Basis-Einstellungen";
    HelpRequested += new HelpEventHandler(BASIS_DIALOG_HelpRequested);
    tabControl1.ResumeLayout(false);
    tabPage1.ResumeLayout(false);
    OpacityGroupBox.ResumeLayout(false);
    ((ISupportInitialize)OpacityNumericUpDown).EndInit();
    tabPage2.ResumeLayout(false);
    GrafikQualitaetGroupBox.ResumeLayout(false);
    PixelOffsetGroupBox.ResumeLayout(false);
    tabPage3.ResumeLayout(false);
    Bedienersprache_groupBox.ResumeLayout(false);
    Hilfetextsprache_groupBox.ResumeLayout(false);
    ResumeLayout(false);
  }


  /// <summary>
  /// Language ids in the globals start at 1, but the table rows start at 0. For example,
  /// User_Language 2 gives userlang 1, which is the second row of every table.
  /// </summary>
  protected override void OnLoad(EventArgs e)
  {   
    short userlang, helplang;

    // Anzeigesprache und Hilfesprache müssen kompatibel sein 
    userlang = (short)(BGlobals.User_Language - 1);
    // Help_Language 7 ("andere") gives 6.
    helplang = (short)(BGlobals.Help_Language - 1);
    // Help row 6 is above 5, the largest row this check lets through, so the help strings then
    // follow the user-language row instead.
    if (helplang > 5) helplang = userlang; 

    // Icon vom Elternfenster holen
    Icon = Owner.Icon;

    // The delays are in milliseconds. ShowAlways keeps tips visible even when the dialog is not
    // the active window.
    DialogToolTip = new ToolTip();
    DialogToolTip.AutoPopDelay = 5000;
    DialogToolTip.InitialDelay = 750;
    DialogToolTip.ReshowDelay = 500;
    DialogToolTip.ShowAlways = true;

    // Only OpacityGroupBox, checkBoxAusnahmemeldung and the seven help-language buttons get help
    // strings below. F1 on any other control falls back to the generic text.
    DialogHilfe = new HelpProvider();

    // Texte in der richtigen Sprache bestimmen == BISHER BESTIMMT DIE ANZEIGESPRACHE
    Text = BDTexte.Dialogtexte[userlang,0];
    // The text tables are indexed [language row, entry] or [language row, control, kind]. Kind 0
    // is the label, 1 the tooltip and 2 the F1 help string. Only help strings use helplang.
    tabPage1.Text = BDTexte.Dialogtexte[userlang,1];
    // Entries 1 to 3 of the row name the three tabs, entry 0 is the window title, and entry 4 is
    // the generic help text used in BASIS_DIALOG_HELPREQUESTED.
    tabPage2.Text = BDTexte.Dialogtexte[userlang,2];
    tabPage3.Text = BDTexte.Dialogtexte[userlang,3];

    // Bedienelemente und ToolTip
    //............................................................................. 
    OK.Text = BDTexte.Basistexte[userlang,0,0];
    // Each Basistexte entry pairs a label at kind 0 with a tooltip at kind 1.
    DialogToolTip.SetToolTip(OK,BDTexte.Basistexte[userlang,0,1]);

    Abbrechen.Text = BDTexte.Basistexte[userlang,1,0];
    DialogToolTip.SetToolTip(Abbrechen,BDTexte.Basistexte[userlang,1,1]);

    // The help button's caption comes from the main menu text table, entry 2, not from this
    // dialog's tables.
    HilfeButton.Text = BASIS_MENUE_TEXTE.HauptMenueTexte[userlang,2,0];
    
    //............................................................................. 
    checkBoxHauptMenue.Text = BDTexte.Seite_1_Texte[userlang,0,0];
    // Seite_1_Texte entries 0 to 5 follow the controls of the first tab in this order: main menu,
    // status bar, opacity, transparent background, exceptions, info.
    DialogToolTip.SetToolTip(checkBoxHauptMenue,BDTexte.Seite_1_Texte[userlang,0,1]);

    checkBoxStatusBar.Text = BDTexte.Seite_1_Texte[userlang,1,0];
    DialogToolTip.SetToolTip(checkBoxStatusBar,BDTexte.Seite_1_Texte[userlang,1,1]);

    OpacityGroupBox.Text = BDTexte.Seite_1_Texte[userlang,2,0];
    // The help string is attached to the group box, but the tooltip is attached to the numeric
    // field inside it. The F1 lookup relies on this: the inner field has no string, so the group
    // is chosen.
    DialogHilfe.SetHelpString(OpacityGroupBox,BDTexte.Seite_1_Texte[helplang,2,2]);
    DialogToolTip.SetToolTip(OpacityNumericUpDown,BDTexte.Seite_1_Texte[userlang,2,1]);

    HgrTransparentCheckBox.Text = BDTexte.Seite_1_Texte[userlang,3,0];
    DialogToolTip.SetToolTip(HgrTransparentCheckBox,BDTexte.Seite_1_Texte[userlang,3,1]);
    //............................................................................. 
    checkBoxAusnahmemeldung.Text = BDTexte.Seite_1_Texte[userlang,4,0];
    DialogToolTip.SetToolTip(checkBoxAusnahmemeldung,BDTexte.Seite_1_Texte[userlang,4,1]);
    // This control gets both a tooltip and an F1 string, and the F1 string is taken from the
    // help-language row.
    DialogHilfe.SetHelpString(checkBoxAusnahmemeldung,BDTexte.Seite_1_Texte[helplang,4,2]);

    InfoButton.Text = BDTexte.Seite_1_Texte[userlang,5,0];
    DialogToolTip.SetToolTip(InfoButton,BDTexte.Seite_1_Texte[userlang,5,1]);
    //............................................................................. 
    GrafikQualitaetGroupBox.Text = BDTexte.Seite_2_Texte[userlang,0,0];
    // Seite_2_Texte entries 0 and 1 are the two group boxes, 2 to 5 the smoothing choices, and 6
    // to 9 the pixel-offset choices.
    DialogToolTip.SetToolTip(GrafikQualitaetGroupBox,BDTexte.Seite_2_Texte[userlang,0,1]);

    PixelOffsetGroupBox.Text = BDTexte.Seite_2_Texte[userlang,1,0];
    DialogToolTip.SetToolTip(PixelOffsetGroupBox,BDTexte.Seite_2_Texte[userlang,1,1]);

    AntiAliasRadioButton.Text = BDTexte.Seite_2_Texte[userlang,2,0];
    DialogToolTip.SetToolTip(AntiAliasRadioButton,BDTexte.Seite_2_Texte[userlang,2,1]);

    QualitaethochRadioButton.Text = BDTexte.Seite_2_Texte[userlang,3,0];
    DialogToolTip.SetToolTip(QualitaethochRadioButton,BDTexte.Seite_2_Texte[userlang,3,1]);

    QualitaetschnellRadioButton.Text = BDTexte.Seite_2_Texte[userlang,4,0];
    DialogToolTip.SetToolTip(QualitaetschnellRadioButton,BDTexte.Seite_2_Texte[userlang,4,1]);

    KeinAntiAliasRadioButton.Text = BDTexte.Seite_2_Texte[userlang,5,0];
    DialogToolTip.SetToolTip(KeinAntiAliasRadioButton,BDTexte.Seite_2_Texte[userlang,5,1]);

    POhalbRadioButton.Text = BDTexte.Seite_2_Texte[userlang,6,0];
    DialogToolTip.SetToolTip(POhalbRadioButton,BDTexte.Seite_2_Texte[userlang,6,1]);

    POhochRadioButton.Text = BDTexte.Seite_2_Texte[userlang,7,0];
    DialogToolTip.SetToolTip(POhochRadioButton,BDTexte.Seite_2_Texte[userlang,7,1]);

    POschnellRadioButton.Text = BDTexte.Seite_2_Texte[userlang,8,0];
    DialogToolTip.SetToolTip(POschnellRadioButton,BDTexte.Seite_2_Texte[userlang,8,1]);

    POkeinRadioButton.Text = BDTexte.Seite_2_Texte[userlang,9,0];
    DialogToolTip.SetToolTip(POkeinRadioButton,BDTexte.Seite_2_Texte[userlang,9,1]);
    //.............................................................................
    Bedienersprache_groupBox.Text = BDTexte.Seite_3_Texte[userlang,0,0];
    DialogToolTip.SetToolTip(Bedienersprache_groupBox,BDTexte.Seite_3_Texte[userlang,0,1]);

    Hilfetextsprache_groupBox.Text = BDTexte.Seite_3_Texte[userlang,1,0];
    DialogToolTip.SetToolTip(Hilfetextsprache_groupBox,BDTexte.Seite_3_Texte[userlang,1,1]);

    // Seite_3_Texte entries 2 to 7 are the user-language buttons. Portuguese (5) comes before
    // Italian (6), matching ids 4 and 5.
    RB_BDS_Deutsch.Text = BDTexte.Seite_3_Texte[userlang,2,0];
    DialogToolTip.SetToolTip(RB_BDS_Deutsch,BDTexte.Seite_3_Texte[userlang,2,1]);

    RB_BDS_English.Text = BDTexte.Seite_3_Texte[userlang,3,0];
    DialogToolTip.SetToolTip(RB_BDS_English,BDTexte.Seite_3_Texte[userlang,3,1]);

    RB_BDS_Spanish.Text = BDTexte.Seite_3_Texte[userlang,4,0];
    DialogToolTip.SetToolTip(RB_BDS_Spanish,BDTexte.Seite_3_Texte[userlang,4,1]);

    RB_BDS_Portuguese.Text = BDTexte.Seite_3_Texte[userlang,5,0];
    DialogToolTip.SetToolTip(RB_BDS_Portuguese,BDTexte.Seite_3_Texte[userlang,5,1]);

    RB_BDS_Italian.Text = BDTexte.Seite_3_Texte[userlang,6,0];
    DialogToolTip.SetToolTip(RB_BDS_Italian,BDTexte.Seite_3_Texte[userlang,6,1]);

    RB_BDS_French.Text = BDTexte.Seite_3_Texte[userlang,7,0];
    DialogToolTip.SetToolTip(RB_BDS_French,BDTexte.Seite_3_Texte[userlang,7,1]);

    // Entries 8 to 14 are the help-language buttons in the same order, with "other" last. Each one
    // also gets an F1 string from the help-language row.
    RB_HTS_Deutsch.Text = BDTexte.Seite_3_Texte[userlang,8,0];
    DialogToolTip.SetToolTip(RB_HTS_Deutsch,BDTexte.Seite_3_Texte[userlang,8,1]);
    DialogHilfe.SetHelpString(RB_HTS_Deutsch,BDTexte.Seite_3_Texte[helplang,8,2]);

    RB_HTS_English.Text = BDTexte.Seite_3_Texte[userlang,9,0];
    DialogToolTip.SetToolTip(RB_HTS_English,BDTexte.Seite_3_Texte[userlang,9,1]);
    DialogHilfe.SetHelpString(RB_HTS_English,BDTexte.Seite_3_Texte[helplang,9,2]);

    RB_HTS_Spanish.Text = BDTexte.Seite_3_Texte[userlang,10,0];
    DialogToolTip.SetToolTip(RB_HTS_Spanish,BDTexte.Seite_3_Texte[userlang,10,1]);
    DialogHilfe.SetHelpString(RB_HTS_Spanish,BDTexte.Seite_3_Texte[helplang,10,2]);

    RB_HTS_Portuguese.Text = BDTexte.Seite_3_Texte[userlang,11,0];
    DialogToolTip.SetToolTip(RB_HTS_Portuguese,BDTexte.Seite_3_Texte[userlang,11,1]);
    DialogHilfe.SetHelpString(RB_HTS_Portuguese,BDTexte.Seite_3_Texte[helplang,11,2]);

    RB_HTS_Italian.Text = BDTexte.Seite_3_Texte[userlang,12,0];
    DialogToolTip.SetToolTip(RB_HTS_Italian,BDTexte.Seite_3_Texte[userlang,12,1]);
    DialogHilfe.SetHelpString(RB_HTS_Italian,BDTexte.Seite_3_Texte[helplang,12,2]);

    RB_HTS_French.Text = BDTexte.Seite_3_Texte[userlang,13,0];
    DialogToolTip.SetToolTip(RB_HTS_French,BDTexte.Seite_3_Texte[userlang,13,1]);
    DialogHilfe.SetHelpString(RB_HTS_French,BDTexte.Seite_3_Texte[helplang,13,2]);

    RB_HTS_other.Text = BDTexte.Seite_3_Texte[userlang,14,0];
    DialogToolTip.SetToolTip(RB_HTS_other,BDTexte.Seite_3_Texte[userlang,14,1]);
    DialogHilfe.SetHelpString(RB_HTS_other,BDTexte.Seite_3_Texte[helplang,14,2]);

    // Dialogseite einstellen
    tabControl1.SelectedIndex = BGlobals.DialogSeite;

    // Menü in Seite 1 des Dialogs einstellen
    checkBoxStatusBar.Checked = BGlobals.StBarAnzeige;
    // These check boxes mirror flags in the globals. DialogResultOK writes them back under the
    // same names.
    checkBoxHauptMenue.Checked = BGlobals.BasisHauptMenueAnzeige;
    // Opacity is stored as 0.0 to 1.0 and shown as a percentage. For example, 0.85 becomes 85,
    // which fits the field's default 0 to 100 range.
    checkBoxAusnahmemeldung.Checked = BGlobals.Ausnahmemeldung;

    // Durchsichtigkeit einstellen
    OpacityNumericUpDown.Value = (decimal)BGlobals.BPrj.Opacity * 100;

    // ist der transparente Hintergrund eingestellt
    if (BGlobals.BPrj.TransparencyKey == BGlobals.BPrj.BackColor)
      HgrTransparentCheckBox.Checked = true;

    // Menü in Seite 2 des Dialogs einstellen
    switch (BGlobals.GrafikQualitaet)
    {
      // A stored value outside 0 to 3 leaves every button unchecked. DialogResultOK then matches
      // no branch and keeps the old GrafikQualitaet unchanged.
      case 0: // kein Antialiasing
        KeinAntiAliasRadioButton.Checked = true;
        break;
      case 1: // Antialiasing
        AntiAliasRadioButton.Checked = true;
        break;
      case 2: // hohe Qualität
        QualitaethochRadioButton.Checked = true;
        break;
      case 3: // schnelle Qualität?
        QualitaetschnellRadioButton.Checked = true;
        break;
    }

    switch (BGlobals.PixelOffset)
    {
      // The same rule applies here: a value outside 0 to 3 selects nothing, and PixelOffset stays
      // as it was on OK.
      case 0: // kein Pixelausgleich
        POkeinRadioButton.Checked = true;
        break;
      case 1: // Offset halb
        POhalbRadioButton.Checked = true;
        break;
      case 2: // hohes Offset
        POhochRadioButton.Checked = true;
        break;
      case 3: // schnelles Offset?
        POschnellRadioButton.Checked = true;
        break;
    }

    // Menü in Seite 3 des Dialogs einstellen
    switch (BGlobals.User_Language)
    {
      // Any id outside 1 to 6 leaves the group unchecked, so the stored user language survives OK
      // unchanged.
      case 1: // Deutsch
        RB_BDS_Deutsch.Checked = true;
        break;
      case 2: // Englisch
        RB_BDS_English.Checked = true;
        break;
      case 3: // Spanisch
        RB_BDS_Spanish.Checked = true;
        break;
      case 4: // Portugiesisch
        RB_BDS_Portuguese.Checked = true;
        break;
      case 5: // Italienisch
        RB_BDS_Italian.Checked = true;
        break;
      case 6: // Französisch
        RB_BDS_French.Checked = true;
        break;
    }

    switch (BGlobals.Help_Language)
    {
      // Id 7 is accepted here, unlike the user-language switch.
      case 1: // Deutsch
        RB_HTS_Deutsch.Checked = true;
        break;
      case 2: // Englisch
        RB_HTS_English.Checked = true;
        break;
      case 3: // Spanisch
        RB_HTS_Spanish.Checked = true;
        break;
      case 4: // Portugiesisch
        RB_HTS_Portuguese.Checked = true;
        break;
      case 5: // Italienisch
        RB_HTS_Italian.Checked = true;
        break;
      case 6: // Französisch
        RB_HTS_French.Checked = true;
        break;
      case 7: // sonstige
        RB_HTS_other.Checked = true;
        break;
    }

    // The base call comes last, so Load handlers see the localized texts and loaded values.
    base.OnLoad(e);
  }


/// <summary>
/// Handles F1 and the help-cursor click. It picks a control, looks up its help string and shows the
/// string in a message box, and it always marks the request handled.
/// </summary>
private void BASIS_DIALOG_HelpRequested(object sender, HelpEventArgs hea)
{Control ctrl = null;
Control child;
string inhalt;
// The language rows are recomputed here because the globals may have changed since OnLoad. The
// same fallback of help row 6 to the user row applies.
short userlang, helplang;

  // Anzeigesprache und Hilfesprache müssen kompatibel sein 
  userlang = (short)(BGlobals.User_Language - 1);
  helplang = (short)(BGlobals.Help_Language - 1);
  if (helplang > 5) helplang = userlang; 

TabPage tabPage = tabControl1.SelectedTab;
// The mouse position is converted to the selected tab page's coordinates, so it can be tested
// against that page's client area.
Point pos = tabPage.PointToClient(Control.MousePosition);

  // With no mouse button down, the request came from the keyboard, so the focused control is used.
  if (Control.MouseButtons == MouseButtons.None)
    ctrl = ActiveControl;
  else if (tabPage.ClientRectangle.Contains(pos)) 
  {
    // For a click inside the page, the top-level child is found first, then the control under it.
    // The inner control is used only if it has its own help string, for example a help-language
    // radio button inside its group.
    try
    {
      ctrl = tabPage.GetChildAtPoint(pos);
      pos = ctrl.PointToClient(Control.MousePosition);
      child = ctrl.GetChildAtPoint(pos);
      inhalt = DialogHilfe.GetHelpString(child);
      // When the inner control has no string, GetHelpString gives null and Length throws. The
      // catch then leaves ctrl on the outer control. A click on empty page space leaves ctrl null.
      if (inhalt.Length > 0) ctrl = child;
    }
    catch { }
  }
  else
  {
    // HelpEventArgs.MousePos is in screen coordinates, so it is converted to form coordinates to
    // find a control outside the tab page, such as the OK button.
    pos = PointToClient(hea.MousePos);
    ctrl = GetChildAtPoint(pos);
  }

  // zeigen geeigneten Text an 
  try
  {
    // With no control found the tab page is asked. A control without a help string yields null,
    // and then the generic text is shown.
    inhalt = DialogHilfe.GetHelpString(ctrl ?? tabPage);
    // The message box title always comes from BASIS_TEXTE entry 0 of the help-language row.
    if (!string.IsNullOrEmpty(inhalt))
      MessageBox.Show(inhalt,BASIS_TEXTE.BasisTexte[helplang,0],MessageBoxButtons.OK,MessageBoxIcon.Information);
    else
      MessageBox.Show(BDTexte.Dialogtexte[helplang,4],BASIS_TEXTE.BasisTexte[helplang,0],MessageBoxButtons.OK,MessageBoxIcon.Information);
  }
  catch
  {
    // If the lookup or display throws after a control was found, the tab page gets the generic
    // text as its help string. A later F1 that falls back to the page then shows it.
    if (ctrl != null)
      DialogHilfe.SetHelpString(tabPage,BDTexte.Dialogtexte[helplang,4]);
  }

  // Marking the request handled stops it from travelling further.
  hea.Handled = true;
}


  /// <summary>
  /// Settings change only when the dialog closes with OK. Cancel, Escape and the close box leave
  /// the globals untouched. The tooltip and help provider are disposed on every close.
  /// </summary>
  protected override void OnClosed(EventArgs e)
  {

    if (DialogResult == DialogResult.OK)
    { // die eingestellten Werte übernehmen sonst nichts ändern
      // All writes to the project form and globals happen between these two calls on BPrj.
      BGlobals.BPrj.ThreadSynchroStart();
      DialogResultOK();
      BGlobals.BPrj.ThreadSynchroEnde();
    }

    DialogToolTip.Dispose();
    DialogHilfe.Dispose();
  }


  /// <summary>
  /// Copies every control state into the globals and applies it to the live form and graphics
  /// settings. It is called only from OnClosed after OK.
  /// </summary>
  private void DialogResultOK()
  {

    // The open tab is remembered, so the next OnLoad opens the dialog on the same page.
    BGlobals.DialogSeite = tabControl1.SelectedIndex;

    // Anzeige Hauptmenü
    if (checkBoxHauptMenue.Checked)
    {
      BGlobals.BasisHauptMenueAnzeige = true;
      // The menu object kept in the globals is attached again. ErzeugeFormMenues rebuilds it at
      // the end of this method.
      BGlobals.BPrj.MainMenuStrip = BGlobals.BasisHauptMenue;
    }
    else
    {
      BGlobals.BasisHauptMenueAnzeige = false; 
      // Mono's setter stores null and then throws a NullReferenceException; .NET takes null.
      try { BGlobals.BPrj.MainMenuStrip = null; } catch (NullReferenceException) { }
    }

    // Anzeige Statusbar, Ausnahmemeldung
    BGlobals.StBarAnzeige = BGlobals.StBar.Visible = checkBoxStatusBar.Checked;
    // This flag is only stored here. Nothing in this dialog acts on it besides loading it back
    // into the check box.
    BGlobals.Ausnahmemeldung =checkBoxAusnahmemeldung.Checked;

    // Durchsichtigkeit und transparenter Hintergrund
    BGlobals.BPrj.Opacity = (double)OpacityNumericUpDown.Value/100;
    
    // A TransparencyKey equal to the form's background colour makes that background transparent.
    // When unchecked, the key is cleared only if one is set, so an empty key is not assigned
    // again.
    if (HgrTransparentCheckBox.Checked)
       BGlobals.BPrj.TransparencyKey = BGlobals.BPrj.BackColor;
    else if (!BGlobals.BPrj.TransparencyKey.IsEmpty)
       BGlobals.BPrj.TransparencyKey = Color.Empty;

    // Graphik-Qualität
    if (KeinAntiAliasRadioButton.Checked)
    {
      // Each smoothing choice stores the number OnLoad switches on and sets the matching
      // SmoothingMode on the shared GDIPlus object. The if/else chain applies at most one choice.
      BGlobals.GrafikQualitaet = 0;
      BGlobals.GDIPlus.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
    }
    else if (AntiAliasRadioButton.Checked)
    {
      BGlobals.GrafikQualitaet = 1;
      BGlobals.GDIPlus.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
    }
    else if (QualitaethochRadioButton.Checked)
    {
      BGlobals.GrafikQualitaet = 2;
      BGlobals.GDIPlus.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
    }
    else if (QualitaetschnellRadioButton.Checked)
    {
      BGlobals.GrafikQualitaet = 3;
      BGlobals.GDIPlus.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
    }

    if (POkeinRadioButton.Checked)
    {
      // The pixel-offset choice is stored and applied in the same way, with 0 to 3 mapped to None,
      // Half, HighQuality and HighSpeed.
      BGlobals.PixelOffset = 0;
      BGlobals.GDIPlus.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.None;
    }
    else if (POhalbRadioButton.Checked)
    {
      BGlobals.PixelOffset = 1;
      BGlobals.GDIPlus.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
    }
    else if (POhochRadioButton.Checked)
    {
      BGlobals.PixelOffset = 2;
      BGlobals.GDIPlus.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
    }
    else if (POschnellRadioButton.Checked)
    {
      BGlobals.PixelOffset = 3;
      BGlobals.GDIPlus.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighSpeed;
    }

    // The old ids are captured before the radio buttons overwrite them, so a change can be
    // detected afterwards.
    int user = BGlobals.User_Language;
    // If only the user language changed, the help language follows it. For example, with user 1 →
    // 2 and help still 1, help becomes 2. If help was also changed, the explicit help choice is
    // kept.
    int help = BGlobals.Help_Language;

    // Bedienersprachen-Sprachwahl
    if (RB_BDS_Deutsch.Checked)
      BGlobals.User_Language = 1;
    else if (RB_BDS_English.Checked)
      BGlobals.User_Language = 2;
    else if (RB_BDS_Spanish.Checked)
      BGlobals.User_Language = 3;
    else if (RB_BDS_Portuguese.Checked)
      BGlobals.User_Language = 4;
    else if (RB_BDS_Italian.Checked)
      BGlobals.User_Language = 5;
    else if (RB_BDS_French.Checked)
      BGlobals.User_Language = 6;

    // Hilfetextsprachen-Sprachwahl
    if (RB_HTS_Deutsch.Checked)
      BGlobals.Help_Language = 1;
    else if (RB_HTS_English.Checked)
      BGlobals.Help_Language = 2;
    else if (RB_HTS_Spanish.Checked)
      BGlobals.Help_Language = 3;
    else if (RB_HTS_Portuguese.Checked)
      BGlobals.Help_Language = 4;
    else if (RB_HTS_Italian.Checked)
      BGlobals.Help_Language = 5;
    else if (RB_HTS_French.Checked)
      BGlobals.Help_Language = 6;
    else if (RB_HTS_other.Checked)
      BGlobals.Help_Language = 7;

    // falls die Änderung der Bedienersprache und nicht der Hilfetextsprache
    // soll auch die Hilfetextsprache angepasst werden
    if ((user != BGlobals.User_Language) && (help == BGlobals.Help_Language))
      BGlobals.Help_Language = BGlobals.User_Language;

    // Hauptmenüs erzeugen, zuweisen und sprachlich bereinigen   
    BGlobals.BPrj.ErzeugeFormMenues(ref BGlobals.BasisHauptMenue, ref BGlobals.BasisKontextMenue, BGlobals.User_Language);
  }

  /// <summary>
  /// Builds and shows the about box: a localized heading, the assembly's full name, the runtime
  /// version, the OS version and the process bit width.
  /// </summary>
  private void InfoButton_Click(object sender, EventArgs e)
  {UEBERDIALOG Ueber = new UEBERDIALOG(BGlobals.User_Language);
  // IntPtr.Size is 8 in a 64-bit process and 4 in a 32-bit one, giving 64 or 32 bits.
  int System_BitWidth;
  Assembly app;
  
    // hole Systemdaten
    System_BitWidth = System.IntPtr.Size*8;
    app = System.Reflection.Assembly.GetExecutingAssembly();
    
    // Dialoginhalt zusammenstellen
    Ueber.Owner = this;
    // Here Owner is this dialog's owner, so the about box carries the main window's title.
    Ueber.Text = Owner.Text;
    Ueber.Ueber_TextBox.Text = BASIS_TEXTE.BasisTexte[BGlobals.User_Language-1,1] + Environment.NewLine + Environment.NewLine +
                               app.GetName().ToString()  + Environment.NewLine + Environment.NewLine +
                               "CLR " + Environment.Version.ToString() + Environment.NewLine +
                               Environment.OSVersion.ToString() + Environment.NewLine +
                               ".Net-Platform: " + System_BitWidth.ToString() + " Bit" + Environment.NewLine;

    // Dialog anzeigen
    Ueber.ShowDialog();
    // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
    Ueber.Dispose();
  }


  /// <summary>
  /// Opens a page of a help file. The file is chosen by Help_Language and the page by the current
  /// tab: tab 0 gives Dialogseite1.htm, tab 1 Dialogseite2.htm and tab 2 Dialogseite3.htm.
  /// </summary>
  private void HilfeButton_Click(object sender, EventArgs e)
  {
  // Only tab indices 0 to 2 and Help_Language 1 to 7 match a case. Any other value opens nothing.
  int PS_aktiv = tabControl1.SelectedIndex;

    switch (BGlobals.Help_Language)
    {
      // The file name is relative, so it is located from the process's current directory.
      case 1: // deutsch
        switch (PS_aktiv)
        {
          case 0:
            System.Windows.Forms.Help.ShowHelp(this, "Basis5_0_Deutsch.chm", "html/Dialogseite1.htm");
            break;
          case 1:
            System.Windows.Forms.Help.ShowHelp(this, "Basis5_0_Deutsch.chm", "html/Dialogseite2.htm");
            break;
          case 2:
            System.Windows.Forms.Help.ShowHelp(this, "Basis5_0_Deutsch.chm", "html/Dialogseite3.htm");
            break;
        }
        break;
      case 2: // englisch
        switch (PS_aktiv)
        {
          case 0:
            System.Windows.Forms.Help.ShowHelp(this, "Basis5_0_English.chm", "html/Dialogseite1.htm");
            break;
          case 1:
            System.Windows.Forms.Help.ShowHelp(this, "Basis5_0_English.chm", "html/Dialogseite2.htm");
            break;
          case 2:
            System.Windows.Forms.Help.ShowHelp(this, "Basis5_0_English.chm", "html/Dialogseite3.htm");
            break;
        }
        break;
      case 3: // spanisch
        switch (PS_aktiv)
        {
          case 0:
            System.Windows.Forms.Help.ShowHelp(this, "Basis5_0_Spanish.chm", "html/Dialogseite1.htm");
            break;
          case 1:
            System.Windows.Forms.Help.ShowHelp(this, "Basis5_0_Spanish.chm", "html/Dialogseite2.htm");
            break;
          case 2:
            System.Windows.Forms.Help.ShowHelp(this, "Basis5_0_Spanish.chm", "html/Dialogseite3.htm");
            break;
        }
        break;
      case 4: // portugiesisch
        switch (PS_aktiv)
        {
          case 0:
            System.Windows.Forms.Help.ShowHelp(this, "Basis5_0_Portuguese.chm", "html/Dialogseite1.htm");
            break;
          case 1:
            System.Windows.Forms.Help.ShowHelp(this, "Basis5_0_Portuguese.chm", "html/Dialogseite2.htm");
            break;
          case 2:
            System.Windows.Forms.Help.ShowHelp(this, "Basis5_0_Portuguese.chm", "html/Dialogseite3.htm");
            break;
        }
        break;
      case 5: // italienisch
        switch (PS_aktiv)
        {
          case 0:
            System.Windows.Forms.Help.ShowHelp(this, "Basis5_0_Italian.chm", "html/Dialogseite1.htm");
            break;
          case 1:
            System.Windows.Forms.Help.ShowHelp(this, "Basis5_0_Italian.chm", "html/Dialogseite2.htm");
            break;
          case 2:
            System.Windows.Forms.Help.ShowHelp(this, "Basis5_0_Italian.chm", "html/Dialogseite3.htm");
            break;
        }
        break;
      case 6: // französisch
        switch (PS_aktiv)
        {
          case 0:
            System.Windows.Forms.Help.ShowHelp(this, "Basis5_0_French.chm", "html/Dialogseite1.htm");
            break;
          case 1:
            System.Windows.Forms.Help.ShowHelp(this, "Basis5_0_French.chm", "html/Dialogseite2.htm");
            break;
          case 2:
            System.Windows.Forms.Help.ShowHelp(this, "Basis5_0_French.chm", "html/Dialogseite3.htm");
            break;
        }
        break;
      case 7: // sonstige
        switch (PS_aktiv)
        {
          case 0:
            System.Windows.Forms.Help.ShowHelp(this, "Basis5_0_other.chm", "html/Dialogseite1.htm");
            break;
          case 1:
            System.Windows.Forms.Help.ShowHelp(this, "Basis5_0_other.chm", "html/Dialogseite2.htm");
            break;
          case 2:
            System.Windows.Forms.Help.ShowHelp(this, "Basis5_0_other.chm", "html/Dialogseite3.htm");
            break;
        }
        break;
    }
  }

}
}
