/*
 * Decides at start-up whether the program may run. It either decrypts a license file with a key
 * derived from a password and compares the result with strings built from this machine, or it
 * looks for a control file that records an earlier acceptance. When neither is found, it shows
 * modal dialogs in a fixed order: language choice, license agreement, then either password entry
 * or registration-key display. Each step can end the flow with its own return code. The static
 * Language field (1 to 6) carries the chosen language into every dialog, which reads row
 * Language-1 of its text table, and the static Errors field counts exceptions swallowed anywhere
 * in the class.
 */
using System;
using System.Security.Cryptography;
using System.IO;
using System.Drawing;
using System.Windows.Forms;


namespace zenraTra
{
	/// <summary>
	/// Lizenzschutz-Datei für Anwendungs-Software
	/// </summary>
	
	[CLSCompliant(true)] // CLS-konform

	public class LIZENZSCHUTZ
	{
		/// <summary>
		/// Owner of every dialog shown here; each dialog's OnLoad centres itself on this form, so
		/// it must be set before Kontrollablauf runs.
		/// </summary>
		private readonly Form	Aufrufer;
        /// <summary>
        /// Language is static and shared with the dialogs: 1 German, 2 English, 3 Spanish, 4
        /// Portuguese, 5 Italian, 6 French, as assigned by the detection code. Errors is static and
        /// is not reset in this class, so it keeps counting across calls.
        /// </summary>
        private static int		Language, Errors;

		/// <summary>
		/// Expected plaintext of the license file, built by Lizenzdateikontrolle: the first uses
		/// the common app data folder (all users), the second the local user app data folder.
		/// REGISTRIERUNGS_DIALOG displays them, so they must be built before that dialog loads.
		/// </summary>
		private static string	Registrierungstext, Registrierungstext2;

		/// <summary>
		/// Resolved against Application.StartupPath in Kontrollablauf, so the license file must sit
		/// next to the executable.
		/// </summary>
		private const string	Lizenzdateiname = "Musterware_Lizenzdatei.bin";

		/// <summary>
		/// Only stores the owner form; no check runs until Kontrollablauf is called.
		/// </summary>
		public LIZENZSCHUTZ(Form ownerForm)		//Konstruktor der Klasse
		{
			Aufrufer = ownerForm;			// Überreichung der Ownerform
		}


		/// <summary>
		/// Returns 0 when the program may run, 1 when the password step was not passed, 2 when the
		/// agreement was refused, 3 when a dialog threw and 4 when the control file could not be
		/// written. With Lizenz_Abfrage set, it returns the result of Lizenzdateikontrolle instead.
		/// Kontrolle_Ok ends as 1 when an earlier acceptance or a matching license file was found,
		/// 2 when the control file was created in this call, and 0 otherwise. Passwort must hold at
		/// least one entry; only Passwort[0] is compared on either path.
		/// </summary>
		public int Kontrollablauf(string[] Passwort, bool Lizenz_Abfrage,
			ref int Kontrolle_Ok, ref int User_Language, ref int catch_Ausnahmen)
		{
			// Only the license-file path uses this location; the control-file path uses the common
			// app data folder instead.
			var LicenseName = Path.Combine(Application.StartupPath, Lizenzdateiname);

			// Seeds the shared language so that an early success keeps the caller's language.
			// Whenever the dialogs are reached, the detection code below overwrites it.
			Language = User_Language;
			// Starts at 0 so that every return other than the success paths reports that nothing
			// was recognized.
			Kontrolle_Ok = 0;

			if (Lizenz_Abfrage)
			{
				// Only the first password entry is passed on; Lizenzdateikontrolle does its own
				// language detection and shows its own dialogs.
				var Ende = Lizenzdateikontrolle(LicenseName, Passwort[0], ref Kontrolle_Ok);
				// Writes back the language, which the language dialog inside Lizenzdateikontrolle
				// may have changed.
				User_Language = Language;
				// Errors is static and not reset, so this adds the running total of all exceptions
				// caught so far, not only those from this call.
				catch_Ausnahmen += Errors;
				return Ende;
			}

			// The control file lives in the common app data folder; its content proves that the
			// agreement and password steps were completed earlier.
			var controlfile = Application.CommonAppDataPath + "\\Kontrolldatei.bin";
			// DirectoryInfo is used here only to read the creation time of the entry at this path,
			// which is a file.
			var info = new DirectoryInfo(controlfile);
			// The stored proof is the path, then the creation time converted by string
			// concatenation with the current culture's format, then "!". It matches only while the
			// file keeps both its path and its creation time, and the culture format stays the
			// same.
			var Key = controlfile + info.CreationTime + "!";

			try
			{
				// If the file does not exist, opening it throws and the empty outer catch falls
				// through to the dialogs without counting an error.
				using (var fs = new FileStream(controlfile, FileMode.Open, FileAccess.Read))
				{
					BinaryReader readfile = null;
					try
					{
						readfile = new BinaryReader(fs);
						// ReadString expects the length-prefixed string that
						// BinaryWriter.Write(string) stores when the file is created below.
						if (readfile.ReadString().Equals(Key))
						{
							// Success on this path returns before User_Language and
							// catch_Ausnahmen are written back.
							Kontrolle_Ok = 1;
							return 0;
						}
					}
					catch
					{
						// For example, an empty or truncated file makes ReadString throw. The
						// error is counted and the flow continues to the dialogs, which rewrite
						// the file.
						Errors++;
					}
					finally
					{
						if (readfile != null) readfile.Close();
					}
				}
			}
			catch
			{
			}

			// Ermittlung der vom Betriebssystem verwendeten Sprache
			var DeviceLanguageName = Application.CurrentInputLanguage.Culture.EnglishName;

			// Compares only the first three letters of the input language's English culture name,
			// ignoring case. For example, "Portuguese (Brazil)" matches on "Por" and gives 4, and
			// any language not listed falls back to 2.
			if (string.Compare(DeviceLanguageName,0,"German",0,3, true) == 0) Language = 1;
			else
			if (string.Compare(DeviceLanguageName,0,"English",0,3, true) == 0) Language = 2;
			else
			if (string.Compare(DeviceLanguageName,0,"Spanish",0,3, true) == 0) Language = 3;
			else
			if (string.Compare(DeviceLanguageName,0,"Portug",0,3, true) == 0) Language = 4;
			else
			if (string.Compare(DeviceLanguageName,0,"Italian",0,3, true) == 0) Language = 5;
			else
			if (string.Compare(DeviceLanguageName,0,"French",0,3, true) == 0) Language = 6;
			else
				Language = 2;

			//+++++++++++++++++
			// Sprachauswahlfenster

			try
			{
				// The dialog reads Language in OnLoad and writes the selection back in OnClosed.
				// Its result is not checked, so closing it always continues to the agreement.
				using var sprachauswahl = new SPRACHE_DIALOG { Owner = Aufrufer };		// Sprachauswahl mit owner
				sprachauswahl.ShowDialog();
			}
			catch
			{
				Errors++;
				// A dialog that throws stops the flow with code 3.
				return 3;
			}

			//+++++++++++++++++
			// Lizenzvertragsfenster

			try
			{
				// AcceptButton of this dialog is the refuse button, so pressing Enter refuses;
				// accepting needs a click on the agree button.
				using var Lizenzvertrag = new LIZENZ_DIALOG {Owner = Aufrufer}; // Lizenzvertragsannahme mit owner
				Lizenzvertrag.ShowDialog();

				// Any result other than OK, including Cancel from the refuse button, ends with 2.
				if (Lizenzvertrag.DialogResult != DialogResult.OK) // kein Kopierschutz: Testkontrolle  
					return 2;
			}
			catch
			{
				Errors++;
				return 3;
			}

			//+++++++++++++++++
			// Passwortfenster
			try
			{
				// The start and end values of 1 make the dialog compare the entry with Passwort[0]
				// only.
				using var Dialogfenster = new PASSWORT_DIALOG(Passwort, 1, 1) {Owner = Aufrufer}; // Passworteingabe mit owner
				Dialogfenster.ShowDialog();

				// The dialog's OnClosed sets DialogResult to OK only when the entry matches, so a
				// wrong entry shows the error box and returns 1 here.
				if (Dialogfenster.DialogResult != DialogResult.OK) // kein Kopierschutz: Testkontrolle  
					return 1;
			}
			catch
			{
				Errors++;
				return 3;
			}

			//+++++++++++++++++Erstellen der Kontrolldatei
			try
			{
				// FileMode.Create creates the file, or truncates an existing one whose content did
				// not match.
				using (var fs = new FileStream(controlfile, FileMode.Create, FileAccess.Write))
				{
					BinaryWriter writefile = null;
					try
					{
						writefile = new BinaryWriter(fs);
						// The key is rebuilt only after the file exists, so it uses the same
						// creation time that the check near the top will read on the next start.
						// The earlier value was computed before the file was created.
						info = new DirectoryInfo(controlfile);
						Key = controlfile + info.CreationTime + "!";
						writefile.Write(Key);
					}
					catch
					{
						Errors++;
						// A failed write returns 4; the finally block still closes the writer
						// first.
						return 4;
					}
					finally
					{
						if (writefile != null) writefile.Close();
					}
				}
			}
			catch
			{
				Errors++;
				// Covers failures to open the file for writing, such as missing write access to
				// the folder.
				return 4;
			}

			// Code 2 tells the caller that acceptance was recorded during this call rather than
			// found from an earlier one.
			Kontrolle_Ok = 2;
			User_Language = Language;
			catch_Ausnahmen += Errors;
			return 0;
		}



		// Dekryption der Lizenzschlüsseldatei
		public int Lizenzdateikontrolle(string FileName, string Passwort, ref int Kontrolle_Ok)
		{
			// Each candidate string has the form "<ProductName> <ProductVersion> <folder>
			// <creation time>!". If the plaintext of the decrypted license file equals either one,
			// the method returns 0 with Kontrolle_Ok set to 1. Otherwise it shows the language,
			// agreement and registration dialogs. It returns 2 on refusal, 3 when a dialog throws,
			// and 1 in every other case.
			Registrierungstext = Application.ProductName + " " + Application.ProductVersion + " " + Application.CommonAppDataPath + " ";
			Registrierungstext2 = Application.ProductName + " " + Application.ProductVersion + " " + Application.LocalUserAppDataPath + " ";

			// Stays 0 on every path except an exact match with one of the two strings.
			Kontrolle_Ok = 0;

			try
			{
				var info = new DirectoryInfo(Application.CommonAppDataPath);
				// ToFileTimeUtc turns the folder's creation time into an integer, so this part
				// does not depend on the culture's date format. If the time cannot be read, the
				// string keeps its trailing space and gets no time and no "!".
				Registrierungstext += info.CreationTime.ToFileTimeUtc() + "!";
			}
			catch
			{
				Errors++;
			}

			try
			{
				var info = new DirectoryInfo(Application.LocalUserAppDataPath);
				// Same construction for the per-user folder. The registration dialog offers this
				// string when "only for me" is chosen.
				Registrierungstext2 += info.CreationTime.ToFileTimeUtc() + "!";
			}
			catch
			{
				Errors++;
			}

			try
			{
				// Any failure inside the decryption returns "Fehler". Both candidate strings end
				// with a space or "!", so that text can never match either of them.
				var dekryptPW = Dekrypt_Aktivierungsschluessel(Passwort, FileName);

				// The comparison is exact; the license file must decrypt to one of the two strings
				// character for character, including its trailing "!".
				if (dekryptPW.Equals(Registrierungstext) || dekryptPW.Equals(Registrierungstext2))
				{
					Kontrolle_Ok = 1;
					return 0;
				}
			}
			catch
			{
				// Errors thrown by the comparison itself are counted, and the flow continues to
				// the dialogs.
				Errors++;
			}

			// Ermittlung der vom Betriebssystem verwendeten Sprache
			var DeviceLanguageName = Application.CurrentInputLanguage.Culture.EnglishName;

			// Same three-letter, case-insensitive detection as in Kontrollablauf, with English as
			// the fallback.
			if (string.Compare(DeviceLanguageName, 0, "German", 0, 3, true) == 0) Language = 1;
			else
				if (string.Compare(DeviceLanguageName, 0, "English", 0, 3, true) == 0) Language = 2;
				else
					if (string.Compare(DeviceLanguageName, 0, "Spanish", 0, 3, true) == 0) Language = 3;
					else
						if (string.Compare(DeviceLanguageName, 0, "Portug", 0, 3, true) == 0) Language = 4;
						else
							if (string.Compare(DeviceLanguageName, 0, "Italian", 0, 3, true) == 0) Language = 5;
							else
								if (string.Compare(DeviceLanguageName, 0, "French", 0, 3, true) == 0) Language = 6;
								else
									Language = 2;

			//+++++++++++++++++
			// Sprachauswahlfenster

			try
			{
				// The language dialog runs before the other two, so both of them use the language
				// chosen here.
				using var Sprachauswahl = new SPRACHE_DIALOG { Owner = Aufrufer };		// Sprachauswahl mit owner
				Sprachauswahl.ShowDialog();
			}
			catch
			{
				Errors++;
				return 3;
			}

			//+++++++++++++++++
			// Lizenzvertragsfenster

			try
			{
				using var Lizenzvertrag = new LIZENZ_DIALOG { Owner = Aufrufer };		// Lizenzvertragsannahme mit owner
				Lizenzvertrag.ShowDialog();

				// Refusing here returns 2 before the registration dialog is shown.
				if (Lizenzvertrag.DialogResult != DialogResult.OK) // kein Kopierschutz: Testkontrolle  
					return 2;
			}
			catch
			{
				Errors++;
				return 3;
			}

			//+++++++++++++++++
			// Registrierungsfenster

			try
			{
				// The registration dialog shows the strings built at the top of this method, which
				// the user copies to request a license file.
				using var Registrierung = new REGISTRIERUNGS_DIALOG { Owner = Aufrufer };
				// Whether the dialog ends with OK or not, this method returns 1; only a matching
				// license file gives 0.
				if (Registrierung.ShowDialog() != DialogResult.OK) // kein Kopierschutz: Testkontrolle 
					return 1;
			}
			catch
			{
				Errors++;
				return 3;
			}

			return 1;
		}

		// Dekryption der Lizenzschlüsseldatei
		private string Dekrypt_Aktivierungsschluessel(string Passwort, string Dateiname)
		{
			// Reads the file in three parts: 16 bytes of key material, then an IV as long as the
			// AES IV (16 bytes), then AES ciphertext up to the end. The decrypted bytes must start
			// with a BinaryReader length-prefixed string, which is returned. Any exception, such
			// as a missing file, an empty password or a decryption error from a wrong key, yields
			// "Fehler".
			try
			{
				// Aes.Create uses CBC mode with PKCS7 padding by default, so the ciphertext must
				// have been produced with those settings.
				var CryptAlg = Aes.Create();
				var fs = new FileStream(Dateiname, FileMode.Open);
				var keybuffer = new byte[16];
				var key = new byte[16];
				var iVector = new byte[CryptAlg.IV.Length];

				// These 16 bytes fill the key wherever the password is too short to overwrite
				// them.
				fs.Read(keybuffer, 0, keybuffer.Length);	// Passwort zum Schlüssel einlesen
				// The IV follows the key bytes directly, so the cipher stream below starts right
				// after it.
				fs.Read(iVector, 0, iVector.Length);		// IV zum Schlüssel einlesen
				// key and keybuffer now refer to the same array. Password bytes overwrite its
				// first positions and the rest keep the bytes read from the file.
				key = keybuffer;
				var i = 0;

				do
				{
					// Example: password "abc" gives key[0] = 97+114 = 211, key[1] = 212 and key[2]
					// = 213, while key[3] to key[15] stay from the file. Byte addition wraps: a
					// character code of 200 gives 314-256 = 58. Convert.ToByte throws for
					// characters above 255, and because the loop body runs before the length test,
					// an empty password throws on Passwort[0]; both cases end in the catch.
					key[i] = Convert.ToByte(Passwort[i]);
					key[i] += 114;		// Globaler reservierter Wert für Business-Version
					i++;
				} while (i < 16 && i < Passwort.Length);

				// A 16-byte key selects AES-128.
				CryptAlg.Key = key;
				CryptAlg.IV = iVector;

				// Memory-Stream für Klartexte
				var msClearText = new MemoryStream();
				// CryptStream erzeugen
				var csDecryptingStream = new CryptoStream(fs, CryptAlg.CreateDecryptor(), CryptoStreamMode.Read);

				// Einschreiben des Klartextes
				var BytesGelesen = 0;
				// Plaintext is gathered in 256-byte chunks until Read returns 0 at the end of the
				// stream.
				var cryptBuffer = new byte[256];

				do
				{
					BytesGelesen = csDecryptingStream.Read(cryptBuffer, 0, 256);
					msClearText.Write(cryptBuffer, 0, BytesGelesen);
				} while (BytesGelesen > 0);

				// ReadString reads a 7-bit encoded length and then that many UTF-8 bytes, so the
				// plaintext must start with such a prefix.
				var decryptingReader = new BinaryReader(new MemoryStream(msClearText.ToArray()));

				var Key = decryptingReader.ReadString();
				// By default, closing the CryptoStream also closes the underlying file stream.
				csDecryptingStream.Close();
				msClearText.Close();
				decryptingReader.Close();

				return Key;
			}
			catch
			{
				return "Fehler";
			}
		}



		//+++++++++++++++++
		//+++++++++++++++++
		//+++++++++++++++++
		//Sprachauswahl

		[CLSCompliant(true)] // CLS-konform
	
		protected class SPRACHE_DIALOG : Form
		{
			/// <summary>
			/// Rows follow Language-1 in the order German, English, Spanish, Portuguese, Italian,
			/// French. Column 0 is the window title, column 1 the group caption, and columns 2 to 7
			/// the button captions in the same language order.
			/// </summary>
			private readonly string[,] Sprache_Texte =
			{ {"Sprachauswahl",
				  "Programmsprache",
				  "&Deutsch", "&Englisch", "&Spanisch", "&Portugiesisch", "&Italienisch", "&Französisch"},          {
				  "Language-selection",
				  "Program-language",
				  "&German", "&English", "&Spanish", "&Portuguese", "&Italian", "&French"},

				  {"El idioma-selección",
				  "Programa-idioma",
				  "&Alemán", "&Inglés", "&Español", "&Portugués", "&Italiano", "&Francés"},

				  {"Idioma-seleção",
				  "Programa-idioma",
				  "&Alemão", "&Inglês", "&Espanhol", "&Português", "&Italiano", "&Francês"},

				  {"Lingua-selezione",
				  "Programma-lingua",
				  "&Tedesco", "&Inglese", "&Spagnolo", "&Portoghese", "&Italiano", "&Francese"},

				  {"La langue sélection",
				  "Programme langue",
				  "&Allemand", "&Anglais", "&Espagnol", "&Portugais", "&Italien", "&Français"}
			};

			private Button OK;
			private GroupBox Bedienersprache_groupBox;
			/// <summary>
			/// All six buttons sit in one group box, so checking one unchecks the others.
			/// </summary>
			private RadioButton RB_BDS_Deutsch, RB_BDS_English, RB_BDS_Spanish, RB_BDS_Italian, RB_BDS_Portuguese, RB_BDS_French;

			public SPRACHE_DIALOG() // Konstruktor
			{
				InitializeComponent();
			}

			/// <summary>
			/// Lays out the controls at fixed pixel positions. The German captions set here are
			/// defaults that OnLoad replaces with the row for the current language.
			/// </summary>
			private void InitializeComponent()
			{
				OK = new Button();
				Bedienersprache_groupBox = new GroupBox();
				RB_BDS_Deutsch = new RadioButton();
				RB_BDS_English = new RadioButton();
				RB_BDS_Spanish = new RadioButton();
				RB_BDS_Italian = new RadioButton();
				RB_BDS_Portuguese = new RadioButton();
				RB_BDS_French = new RadioButton();
				Bedienersprache_groupBox.SuspendLayout();
				SuspendLayout();

				// 
				// Sprachauswahl DLG
				// 
				OK.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
				OK.DialogResult = DialogResult.OK;
				OK.FlatStyle = FlatStyle.System;
				OK.Location = new Point(85, 117);
				OK.Name = "OK";
				OK.TabIndex = 20;
				OK.Text = "OK";
			
				Bedienersprache_groupBox.Anchor =  ( AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right );
				Bedienersprache_groupBox.Controls.AddRange(new Control[]
					{RB_BDS_Deutsch, RB_BDS_English, RB_BDS_Spanish, RB_BDS_Italian, RB_BDS_Portuguese, RB_BDS_French});
				Bedienersprache_groupBox.Location = new Point(8, 8);
				Bedienersprache_groupBox.Name = "Bedienersprache_groupBox";
				Bedienersprache_groupBox.Size = new Size(230, 96);
				Bedienersprache_groupBox.TabIndex = 15;
				Bedienersprache_groupBox.TabStop = false;
				Bedienersprache_groupBox.Text = "Bedienersprache";
			
				RB_BDS_Deutsch.Location = new Point(16, 16);
				RB_BDS_Deutsch.Name = "RB_BDS_Deutsch";
				RB_BDS_Deutsch.Size = new Size(88, 24);
				RB_BDS_Deutsch.TabIndex = 1;
				RB_BDS_Deutsch.TabStop = true;
				RB_BDS_Deutsch.Tag = "";
				RB_BDS_Deutsch.Text = "Deutsch";
			
				RB_BDS_English.Location = new Point(112, 16);
				RB_BDS_English.Name = "RB_BDS_English";
				RB_BDS_English.Size = new Size(88, 24);
				RB_BDS_English.TabIndex = 2;
				RB_BDS_English.Text = "Englisch";
			
				RB_BDS_Spanish.Location = new Point(16, 40);
				RB_BDS_Spanish.Name = "RB_BDS_Spanish";
				RB_BDS_Spanish.Size = new Size(96, 24);
				RB_BDS_Spanish.TabIndex = 3;
				RB_BDS_Spanish.Text = "Spanisch";
			
				RB_BDS_Portuguese.Location = new Point(112, 40);
				RB_BDS_Portuguese.Name = "RB_BDS_Portuguese";
				RB_BDS_Portuguese.Size = new Size(110, 24);
				RB_BDS_Portuguese.TabIndex = 4;
				RB_BDS_Portuguese.Text = "Portugies.";
			
				RB_BDS_Italian.Location = new Point(16,64);
				RB_BDS_Italian.Name = "RB_BDS_Italian";
				RB_BDS_Italian.Size = new Size(88, 24);
				RB_BDS_Italian.TabIndex = 5;
				RB_BDS_Italian.Text = "Italienisch";
			
				RB_BDS_French.Location = new Point(112, 64);
				RB_BDS_French.Name = "RB_BDS_French";
				RB_BDS_French.Size = new Size(110, 24);
				RB_BDS_French.TabIndex = 6;
				RB_BDS_French.Text = "Französisch";

				AcceptButton = OK;
				AutoScaleBaseSize = new Size(5, 13);
				ClientSize = new Size(246, 152);
				Controls.AddRange(new Control[] { OK, Bedienersprache_groupBox });
				FormBorderStyle = FormBorderStyle.FixedDialog;
				ControlBox = false; // Steuerelement in Titelleiste nicht möglich
				ShowInTaskbar = false;
				Name = "SPRACHE_DIALOG";
				StartPosition = FormStartPosition.CenterParent;
				Text = "Sprachauswahl";

				Bedienersprache_groupBox.ResumeLayout(false);
				ResumeLayout(false);

			}

			/// <summary>
			/// Translates the captions, preselects the current language and centres the dialog on
			/// its Owner, which must be set or this handler fails.
			/// </summary>
			protected override void OnLoad(EventArgs e)
			{
				// Language must be between 1 and 6, otherwise the table lookups below go out of
				// range.
				var Index = LIZENZSCHUTZ.Language - 1;

				// Manual start position keeps the computed Location below from being replaced by
				// CenterParent.
				StartPosition = FormStartPosition.Manual;
				// Example: an owner at X = 100 with width 800 and a dialog 262 wide gives X = 100
				// + (800 - 262) / 2 = 369.
				Location = new Point(
					Owner.Location.X + (Owner.Size.Width - Size.Width) / 2,		//Ausgabe in der Mitte des Aufrufers
					Owner.Location.Y + (Owner.Size.Height - Size.Height) / 2);	//der Dialogbox

				Text = Sprache_Texte[Index, 0];
				Bedienersprache_groupBox.Text = Sprache_Texte[Index, 1];
				RB_BDS_Deutsch.Text = Sprache_Texte[Index, 2];
				RB_BDS_English.Text = Sprache_Texte[Index, 3];
				RB_BDS_Spanish.Text = Sprache_Texte[Index, 4];
				RB_BDS_Portuguese.Text = Sprache_Texte[Index, 5];
				RB_BDS_Italian.Text = Sprache_Texte[Index, 6];
				RB_BDS_French.Text = Sprache_Texte[Index, 7];

				// Preselecting one button ensures that OnClosed always finds a checked button.
				switch (LIZENZSCHUTZ.Language)
				{
					case 1: RB_BDS_Deutsch.Checked = true; break;
					case 2: RB_BDS_English.Checked = true; break;
					case 3: RB_BDS_Spanish.Checked = true; break;
					case 4: RB_BDS_Portuguese.Checked = true; break;
					case 5: RB_BDS_Italian.Checked = true; break;
					case 6: RB_BDS_French.Checked = true; break;
				}
			}

			/// <summary>
			/// Writes the selection back to the shared Language when the dialog closes. The chain
			/// stops at the first checked button, and Language stays unchanged if none is checked.
			/// </summary>
			protected override void OnClosed(EventArgs e)
			{
				if (RB_BDS_Deutsch.Checked) LIZENZSCHUTZ.Language = 1;
				else 
					if (RB_BDS_English.Checked) LIZENZSCHUTZ.Language = 2;
					else 
						if (RB_BDS_Spanish.Checked) LIZENZSCHUTZ.Language = 3;
						else 
							if (RB_BDS_Portuguese.Checked) LIZENZSCHUTZ.Language = 4;
							else 
								if (RB_BDS_Italian.Checked) LIZENZSCHUTZ.Language = 5;
								else 
									if (RB_BDS_French.Checked) LIZENZSCHUTZ.Language = 6;
			}
		}




		//+++++++++++++++++
		//+++++++++++++++++
		//+++++++++++++++++
		//Lizenzvertrag

		[CLSCompliant(true)] // CLS-konform
	
		protected class LIZENZ_DIALOG : Form
		{
			/// <summary>
			/// Rows per language in the same order as Language. Column 0 is the title, 1 the agree
			/// caption, 2 the refuse caption, 3 an empty string, and 4 the full agreement text that
			/// PanelOnPaint draws.
			/// </summary>
			private readonly string[,] Lizenz_Texte =
			{ {"Lizenzvertrag",
				  "Ich stimme zu !",
				  "Ich lehne ab !",
				  "","Endbenutzer-Lizenzvertrag („EULA“) für Software von Musterware !\n\n" +

					"Bei diesem Text handelt es sich um eine rechtsverbindliche Vereinbarung zwischen Ihnen und Musterware, Dipl.-Ing. M. Muster " +
					"(kurz Musterware), die dieses Programm (Software) entwickelt hat.\n\n" +
					"Lizenzgenehmigung: Musterware genehmigt Ihnen eine einfache Lizenz für die Nutzung der Software. Weitere Rechte an der Software erlangen Sie nicht. Musterware ist Inhaber aller weiteren Rechte an dieser Software.\n\n" +
					"Sie haben das Recht eine Kopie der Software auf einem Einzelrechner zu benutzen; sollten Sie eine Mehrbenutzerlizenz erworben haben, darf die Software auf einem Netzwerk oder mehreren Einzelrechnern installiert werden, wenn Sie sicherstellen, dass die Gesamtzahl der Rechner, auf denen die Software gleichzeitig ablaufen kann, die Anzahl an erworbenen Lizenzen nicht übersteigt.\n\n" +
					"Wenn Sie keine Mehrbenutzerlizenz erworben haben, gibt Ihnen diese Lizenz nicht das Recht, die Software auf einen Netzwerkserver oder ein ähnliches Gerät, das Zugriff durch mehrere Rechner ermöglicht, zu installieren oder sie hierauf zu verwenden.\n\n" +
					"Kopien: Sie dürfen eine Kopie der Software zu Zwecken der Datensicherung anfertigen. Die Anfertigung weiterer Kopien auf Datenträgern jeder Art ist unzulässig.\n\n" +
					"Einschränkungen: Die Software ist gemäß den gesetzlichen Bestimmungen der Europäischen Union und der Bundesrepublik Deutschland sowie internationaler Abkommen und Verträge geschützt.\n\n" +
					"Sie sind nicht berechtigt, die Software an Dritte auszuleihen, zu vermieten oder eine Unterlizenz einzuräumen. Des weiteren dürfen Sie Ihre Lizenzrechte nicht auf Dauer an Dritte übertragen. Sie sind des weiteren nicht berechtigt, die Software zurück zu übersetzen, zu bearbeiten oder sonst zu modifizieren.\n\n" +
					"Eine Benutzung oder Vervielfältigung der Software, die gegen die Bestimmungen dieses Vertrages verstößt, stellt eine Verletzung der Urheberrechte und sonstigen Schutzrechte von Musterware dar.\n\n" +
					"Haftungseinschränkung: Musterware übernimmt keine Haftung für Sach- oder Personenschaden jeder Art, der im Zusammenhang mit der Benutzung der Software entstehen kann.\n\n" +
					"Ausland: Die Software darf weltweit verwendet werden.\n\n" +
					"Gesamte Vereinbarung: Diese Vereinbarung enthält alle Bestimmungen, die für die Parteien bezüglich der Software verbindlich sind.\n\n" +
					"Allgemeine Bestimmungen: Dieser Vertrag unterliegt den gesetzlichen Bestimmungen der Bundesrepublik Deutschland und wird gemäß dieser Bestimmungen ausgelegt. " +
					"Änderungen oder Ergänzungen bedürfen zu Ihrer Rechtswirksamkeit eines von Ihnen und von Musterware unterzeichneten schriftlichen Dokuments. " +
					"Für alle Streitigkeiten zwischen den Parteien sind ausschließlich die deutschen Gerichte zuständig.\n\n" +
					"Sollten eine oder mehrere Bestimmungen dieses Vertrages unwirksam sein oder werden, bleibt die Wirksamkeit des übrigen Vertrages hiervon unberührt.\n\n" +

					"Bitte beachten Sie die Datei Musterware_EULA.pdf zur Einsichtnahme des Vertragstextes in weiteren Sprachen. Bei fehlender Übereinstimmung oder Mehrdeutigkeit innerhalb der Übersetzungen hat der deutsche Vertragstext Rechtsgültigkeit.\n\n" +
					"05.06.2009, Musterware, Dipl.-Ing. M. Muster"
			},
			{"License-contract",
				  "I agree !",
				  "I refuse !",
				  "","End-User License Agreement (“EULA”) for Software by Musterware !\n\n" +

					"This text is a right-binding agreement between you and Musterware, Dipl.-Ing. M. Muster (shortly Musterware), who has developed this program (software).\n\n" +
				"License-authorization: Musterware approves you a simple license for the utilization of the software. Further rights at the software don't attain you. Musterware is possessor of all further rights at this software.\n\n" +
					"You have the right to use a copy of the software on a stand-alone computer; should you have acquired a multiuser-license, the software can be installed on a network or several stand-alone computers if you guarantee that the total number of the computers, on which the software can run out simultaneously, doesn't exceed the number at acquired licenses.\n\n" +
					"If you have acquired no multiuser-license, this license doesn't give you the right, to install the software on a network-server or a similar appliance, that enables access through several computers or to use it hereupon.\n\n" +
					"Copies: You can prepare a copy of the software to purposes of the data-protection. The preparation of further copies on data carriers of each type is inadmissible.\n\n" +
					"Restrictions: The software is protected in accordance with the lawful regulations of the European union and the Federal Republic of Germany as well as international agreements and contracts.\n\n" +
					"You are not justifiable to lend the software at third to rent or to arrange a sublicense. You cannot transfer your license-right the further at third permanently. You are entitled not the further, to translate the software back, to process or to modify otherwise.\n\n" +
					"A use or duplication of the software, that contravenes against the regulations of this contract, represents an injury of the copyrights and other protection-rights of Musterware.\n\n" +
					"Liability-restriction: Musterware adopts no liability for fact- or person-damage of each type, that can occur in the context with the use of the software.\n\n" +
					"Foreign countries: The software can be used world-wide.\n\n" +
					"Entire agreement: This agreement contains all regulations, that are binding for the parties respecting the software.\n\n" +
					"General regulations: This contract is subject to the lawful regulations of the Federal Republic of Germany and is laid out " +
					"in accordance with these regulations. Alterations or supplements need to your legal-effectiveness a from you and from Musterware of signed written document. For all disputes between the parties is responsible excluding the German courts.\n\n" +
					"Should be ineffective one or several regulations of this contract or should become the effectiveness of the remaining contract remains untouched from this.\n\n" +

					"Please heed the file Musterware_EULA.pdf to the inspection of the contract-text in further languages. With lacking agreement or ambiguity within the translations, the German contract-text has validity.\n\n" +
					"05.06.2009, Musterware, Dipl.-Ing. M. Muster"
			},
			{"Licencia-contrato",
				  "¡ Yo acepto !",
				  "¡ Yo discrepo !",
				  "","El Acuerdo de Licencia de extremo-usuario (“EULA”) para el Software por la Musterware !\n\n" +

					"Este texto es un acuerdo derecho-obligatorio entre usted y Musterware, Dipl.-Ing. M. Muster (brevemente la Musterware), " +
					"quién ha desarrollado este programa (el software).\n\n" +
					"La licencia-autorización: la Musterware lo aprueba una licencia simple para la utilización del software. Los derechos extensos " +
					"al software no lo logran. La Musterware está poseedora de todos los derechos extensos en este software.\n\n" +
					"Usted tiene el derecho para usar una copia del software en una computadora autosuficiente; deba usted ha adquirido un " +
					"multiusuario-licencia, el software puede instalarse en una red o varias computadoras autosuficientes si usted la garantía " +
					"que el número total de las computadoras en que el software puede correr simultáneamente fuera, no exceda el número a las " +
					"licencias adquiridas.\n\n" +
					"Si usted no ha adquirido ningún multiusuario-licencia, esta licencia no le da el derecho, instalar el software en un red-servidor " +
					"o un aparato similar que habilitan el acceso a través de varias computadoras o usarlo a esto.\n\n" +
					"Las copias: Usted puede preparar una copia del software a los propósitos de la datos-protección. La preparación de copias " +
					"extensas en los portadores de los datos de cada tipo es inadmisible.\n\n" +
					"Las restricciones: El software es protegido de acuerdo con las regulaciones legales de la unión europea y la República Federal " +
					"de Alemania así como los acuerdos internacionales y contratos.\n\n" +

					"Usted no es justificable prestar el software al tercio alquilar o colocar una sublicencia. Usted no puede transferir su licencia-derecho " +
					"el extenso al tercio permanentemente. Usted no se titula el extenso, traducir el software atrás, procesar o modificar por otra parte.\n\n" +
					"Un uso o duplicación del software que contradice contra las regulaciones de este contrato representan una lesión de los derechos de " +
					"propiedad literaria y otros protección-derechos de Musterware.\n\n" +

					"La obligación-restricción: la Musterware no adopta la obligación por el hecho- o persona-daño de cada tipo que puede ocurrir en el contexto " +
					"con el uso del software.\n\n" +
					"Los países extranjeros: El software puede usarse a nivel mundial.\n\n" +
					"El acuerdo entero: Este acuerdo contiene todas las regulaciones que están ligando para las fiestas que respetan el software.\n\n" +

					"Las regulaciones generales: Este contrato está sujeto a las regulaciones legales de la República Federal de Alemania y se pone de " +
					"acuerdo con estas regulaciones. Alteraciones o necesidad de los suplementos a su legal-efectividad un de usted y de la Musterware de documento escrito " +
					"firmado. Para todas las disputas entre las fiestas es el excluyendo responsable las cortes alemanas.\n\n" +
					"Deba ser ineficaz o varias regulaciones de este contrato o deba vólverse, la efectividad del contrato restante permanece intacta de esto.\n\n" +

					"Por favor considere el archivo Musterware_EULA.pdf a la inspección del contrato-texto en los idiomas extensos. Con acuerdo carente o " +
					"ambigüedad dentro de las traducciones, el contrato-texto alemán tiene la validez.\n\n" +
					"05.06.2009, Musterware, Dipl.-Ing. M. Muster"
			},
			{"Licença-contrato",
				  "Eu aceito !",
				  "Eu discordo !",
				  "","Acordo de Licença de fim-usuário (“EULA”) para Software através de Musterware !\n\n" +

					"Este texto é um acordo direito-que liga entre você e Musterware, Dipl.-Ing. M. Muster (brevemente Musterware), que " +
					"desenvolveu este programa (software).\n\n" +
					"Licença-autorização: Musterware o aprova uma licença simples para a utilização do software. Propriedades adicionais ao software não o atingem. " +
					"Musterware é a possuidora de todos os direitos adicionais a este software.\n\n" +
					"Você tem o direito para usar uma cópia do software em um computador estar de pé-só; deva você adquiriu uma multiuser-licença, o software pode ser instalado " +
					"em uma rede ou vários computadores estar de pé-sós se você garantia que o número total dos computadores nos quais o software pode correr simultaneamente fora, " +
					"não exceda o número a licenças adquiridas.\n\n" +
					"Se você não adquiriu nenhuma multiuser-licença, esta licença não lhe dá o direito, instalar o software em um rede-servidor ou uma aplicação semelhante" +
					" que habilitam acesso por vários computadores ou usar isto depois disto.\n\n" +
					"Cópias: Você pode preparar uma cópia do software a propósitos da dados-proteção. A preparação de cópias adicionais em portadores de dados de cada tipo é inadmissível.\n\n" +
					"Restrições: O software é protegido conforme os regulamentos legais da união européia e a República Federal de Alemanha como também acordos internacionais e contratos.\n\n" +

					"Você não é justificável para emprestar o software a terço alugar ou organizar um sublicense. Você não pode transferir seu licença-direito o adicional a terço permanentemente. Você não é intitulado o adicional, traduzir o software atrás, processar ou modificar caso contrário.\n\n" +
					"Um uso ou duplicação do software que infringe contra os regulamentos deste contrato representam um dano dos direito autorais e outros proteção-direitos de Musterware.\n\n" +

					"Responsabilidade-restrição: Musterware não adota nenhuma responsabilidade por fato- ou pessoa-dano de cada tipo que pode acontecer no contexto com o " +
					"uso do software.\n\n" +
					"Países estrangeiros: O software pode ser usado mundial.\n\n" +
					"Acordo inteiro: Este acordo contém todos os regulamentos que estão ligando para as festas com respeito ao software.\n\n" +

					"Regulamentos gerais: Este contrato está sujeito aos regulamentos legais da República Federal de Alemanha e é disposto conforme estes regulamentos. " +
					"Alterações ou suplementos precisam a sua legal-efetividade um de você e de Musterware de documento escrito assinado. Para todas as disputas entre " +
					"as festas é excluindo responsável os tribunais alemães.\n\n" +
					"Deva ser ineficaz ou vários regulamentos deste contrato ou deva se tornar, a efetividade do contrato restante permanece intata disto.\n\n" +

					"Por favor atenda a o arquivo Musterware_EULA.pdf para a inspeção do contrato-texto em idiomas adicionais. Com acordo necessitado ou " +
					"ambigüidade dentro das traduções, o contrato-texto alemão tem validez.\n\n" +
					"05.06.2009, Musterware, Dipl.-Ing. M. Muster"
			},
			{"Licenza-contratto",
				  "Io accetto !",
				  "Io rifiuto !",
				  "","Accordo della Licenza del fine-utente (“EULA”) per Software da Musterware !\n\n" +

					"Questo testo è un accordo giusto-vincolante tra Lei e Musterware, Dipl.-Ing. M. Muster (brevemente Musterware) che ha sviluppato questo " +
					"programma (il software).\n\n" +
					"Licenza-concessione: Musterware L'approva una semplice licenza per l'utilizzazione del software. Gli ulteriori diritti al " +
					"software non La raggiungono. Musterware è possessore di tutti gli ulteriori diritti a questo software.\n\n" +

					"Lei ha diritto ad usare una copia del software su un bancarella-da solo il computer; debba Lei ha acquisito una multiuser-licenza, " +
					"il software può essere installato su una rete o molto bancarella-da solo i computer se Lei la garanzia che il numero totale dei " +
					"computer sul quale il software può correre simultaneamente fuori, non ecceda il numero a licenze acquisito.\n\n" +
					"Se Lei non ha acquisito multiuser-licenza, questa licenza non gli dà la destra, installare il software su un rete-sistema di servizio o un apparecchio simile " +
					"che abilitano accesso attraverso molti computer o usarlo al che.\n\n" +
					"Copie: Lei può preparare una copia del software a scopi della dati-protezione. La preparazione di favorisca copie su corrieri di dati di ogni tipo è inammissibile.\n\n" +
					"Restrizioni: Il software è protegguto in concordanza con le regolamentazioni legali dell'unione europea e la Repubblica Federale della Germania così come accordi internazionali e contratti.\n\n" +

					"Lei non è giustificabile per prestare il software a terzo per affittare o sistemare un sublicense. Lei non può trasferire Suo licenza-giusto l'ulteriore a terzo permanentemente. Lei non è intitolato l'ulteriore, tradurre di " +
					"nuovo il software, citare o cambiare altrimenti.\n\n" +
					"Un uso o duplicazione del software che contravviene a contro le regolamentazioni di questo contratto rappresenta un danno dei diritto d'autore e le altre protezione-destre di Musterware.\n\n" +

					"Responsabilità-restrizione: Musterware non adotta responsabilità per fatto- o persona-danno di ogni tipo che può accadere nel contesto con l'uso del software.\n\n" +
					"Paesi stranieri: Il software può essere usato mondiale.\n\n" +
					"Accordo intero: Questo accordo contiene tutte le regolamentazioni che stanno legando per le feste che rispettano il software.\n\n" +

					"Regolamentazioni generali: Questo contratto è soggetto alle regolamentazioni legali della Repubblica Federale della Germania e è posato fuori in concordanza " +
					"con queste regolamentazioni. Le modifiche o bisogno di supplementi alla Sua legale efficacia un da Lei e da Musterware di documento scritto e firmato. " +
					"Per tutte le dispute tra le feste è escludendo responsabile le corti tedesche.\n\n" +
					"Debba essere l'inefficace o molte regolamentazioni di questo contratto o debba divenire, l'efficacia dei resti di contratto rimanenti intatto da questo.\n\n" +

					"Per favore tenga conto dell'archivio Musterware_EULA.pdf all'ispezione del contratto-testo nelle ulteriori lingue. Col mancando accordo o l'ambiguità all'interno " +
					"delle traduzioni, il contratto-testo tedesco ha la validità.\n\n" +
					"05.06.2009, Musterware, Dipl.-Ing. M. Muster"
			},
			{"Contrat de licence",
				  "Je consens !",
				  "Je refuse !",
				  "","Terminez l'utilisateur contrat de license (“EULA”) pour Logiciel par Musterware\n\n" +

					"Ce texte est un accord bon obligatoire entre vous et Musterware, Dipl. Ing. M. Muster (court Musterware), qui a développé ce programme (logiciel).\n\n" +
					"Accordez un permis à l'autorisation: le Musterware vous approuve une licence simple pour l'utilisation du logiciel. Les droits supplémentaires au logiciel ne vous atteignent pas. le Musterware est propriétaire de tous les droits supplémentaires à ce logiciel.\n\n" +
					"Vous avez le droit d'utiliser une copie du logiciel sur un ordinateur autonome; devez vous avez acquis une licence multiutilisateure, le logiciel peut être installé sur un réseau ou plusieurs ordinateurs autonomes si vous garantie qui le nombre total des ordinateurs sur que le logiciel peut courir dehors simultanément, ne dépassez pas le nombre à licences achetées.\n\n" +
					"Si vous n'avez acquis aucune licence multiutilisateure, cette licence ne vous donne pas le droit, installer le logiciel sur un réseau serveur ou un semblable appareil qui permettent l'accès à travers plusieurs ordinateurs ou l'utiliser sur ce.\n\n" +
					"Les copies: Vous pouvez préparer une copie du logiciel à buts de la données protection. La préparation de copies supplémentaires sur porteurs du données de chaque type est inadmissible.\n\n" +
					"Les restrictions: Le logiciel est protégé conformément aux règlements légaux de l'union européenne et la République Fédérale d'Allemagne aussi bien qu'accords internationaux et contrats.\n\n" +
					"Vous n'êtes pas justifiable de prêter le logiciel à troisièmes louer ou arranger un sous-licence. Vous ne pouvez pas transférer votre " +
					"licence droit le supplémentaire à troisièmes en permanence. À vous n'êtes pas donnés le droit le supplémentaire, traduire le logiciel en " +
					"arrière, traiter ou modifier autrement.\n\n" +
					"Un usage ou reproduction du logiciel qui enfreint contre les règlements de ce contrat représentent une blessure des copyrights et autre " +
					"protection redresse de Musterware.\n\n" +
					"La responsabilité restriction: le Musterware n'adopte aucune responsabilité pour fait- ou personne dégât de chaque type " +
					"qui peut se produire dans le contexte avec l'usage du logiciel.\n\n" +

					"Les pays étrangers: Le logiciel peut être utilisé mondial.\n\n" +
					"L'accord entier: Cet accord contient tous les règlements qui lient pour les partis en ce qui concerne le logiciel.\n\n" +

					"Les règlements généraux: Ce contrat est soumis aux règlements légaux de la République Fédérale d'Allemagne et est présenté conformément " +
					"à ces règlements. Modifications ou besoin des suppléments à votre efficacité légale un de vous et de Musterware de document écrit avec " +
					"signe. Pour tous les différends entre les partis est responsable à l'exclusion des cours allemandes.\n\n" +
					"Devez être inefficace ou plusieurs règlements de ce contrat ou devez devenir, l'efficacité des restant restes du contrat non touché de ceci.\n\n" +
					"S'il vous plaît faites attention à le dossier Musterware_EULA.pdf à l'inspection du contrat texte dans les langues supplémentaires. Avec manquer d'accord ou ambiguïté dans les traductions, le contrat texte allemand a la validité.\n\n" +
					"05.06.2009, Musterware, Dipl.-Ing. M. Muster"
			} };

			private Button OK;
			private Button Abbrechen;
			/// <summary>
			/// Scrollable area on which the agreement text is painted directly, instead of being
			/// placed in a text control.
			/// </summary>
			private Panel LizenzPanel;

			public LIZENZ_DIALOG() // Konstruktor
			{
				InitializeComponent();
			}

			/// <summary>
			/// The panel is attached and sized before ClientSize is set, so its height comes from
			/// the form's default size minus 50. Docked at the top, it leaves a strip at the bottom
			/// for the two buttons at Y = 263 of the 300-pixel client area.
			/// </summary>
			private void InitializeComponent()
			{
				OK = new Button();
				Abbrechen = new Button();
				LizenzPanel = new Panel();

				LizenzPanel.Parent = this;
				LizenzPanel.AutoScroll = true;
				LizenzPanel.BackColor = Color.Crimson;
				LizenzPanel.Size = new Size(Width, Height - 50);
				LizenzPanel.Dock = DockStyle.Top;
				LizenzPanel.Paint += PanelOnPaint;					// Registierung des Ereignishandlers Paint

				SuspendLayout();

				// 
				// Lizenzvertrag-DLG
				//
				OK.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
				OK.DialogResult = DialogResult.OK;
				OK.FlatStyle = FlatStyle.System;
				OK.Size = new Size(95, 24);
				OK.Location = new Point(130, 263);
				OK.Name = "OK";
				OK.TabIndex = 21;
				OK.Text = "Ich stimme zu";

				Abbrechen.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
				Abbrechen.DialogResult = DialogResult.Cancel;
				Abbrechen.FlatStyle = FlatStyle.System;
				Abbrechen.Size = new Size(95, 24);
				Abbrechen.Location = new Point(20, 263);
				Abbrechen.Name = "Abbrechen";
				Abbrechen.TabIndex = 20;
				Abbrechen.Text = "Ich lehne ab";

				AcceptButton = Abbrechen;
				AutoScaleBaseSize = new Size(5, 13);
				ClientSize = new Size(250, 300);
				Controls.AddRange(new Control[] { OK, Abbrechen, LizenzPanel });
				FormBorderStyle = FormBorderStyle.FixedDialog;
				ControlBox = false; // Steuerelement in Titelleiste nicht möglich
				Name = "LIZENZ_DIALOG";
				StartPosition = FormStartPosition.CenterParent;
				Text = "Lizenzvertrag";
				ResumeLayout(false);
			}

			/// <summary>
			/// Only the title and the button captions are translated here; the agreement text is
			/// chosen each time the panel paints.
			/// </summary>
			protected override void OnLoad(EventArgs e)
			{
				var Index = LIZENZSCHUTZ.Language - 1;

				StartPosition = FormStartPosition.Manual;
				Location = new Point(
					Owner.Location.X + (Owner.Size.Width - Size.Width) / 2,		//Ausgabe in der Mitte des Aufrufers
					Owner.Location.Y + (Owner.Size.Height - Size.Height) / 2);	//der Dialogbox 

				Text = Lizenz_Texte[Index, 0];
				OK.Text = Lizenz_Texte[Index, 1];
				Abbrechen.Text = Lizenz_Texte[Index, 2];
			}

			// Ereignishandler kontroll für Panel
			protected void PanelOnPaint(object kontr, PaintEventArgs pea)
			{
				// Runs on every repaint. It measures the agreement text wrapped to the panel
				// width, adds 50 pixels, and sets AutoScrollMinSize to that height, so the panel
				// shows a vertical scroll bar when the text is taller than the panel. The text is
				// drawn at AutoScrollPosition, which is negative after scrolling: scrolling 120
				// pixels down gives Y = -120, so the text starts 120 pixels above the panel's top
				// edge.
				try
				{
					// Ermittlung der "Verschiebung" innerhalb des Panels
					var scrollPoint = LizenzPanel.AutoScrollPosition;
					// GraphicsUnit.Pixel makes the font 12 pixels high rather than 12 points.
					var TextFont = new Font("Arial", 12.0f, FontStyle.Regular, GraphicsUnit.Pixel);

					// Ermittlung der Größe des Liztexts mit der aktuellen Textgröße
					var Textsize = pea.Graphics.MeasureString(Lizenz_Texte[LIZENZSCHUTZ.Language - 1, 4], 
						TextFont, LizenzPanel.ClientSize.Width);
					// The extra 50 pixels leave space below the last line when the panel is
					// scrolled to the end.
					Textsize.Height += 50;

					// und Festlegung der "Ausmaße" des Panels (ähnlich ClientSize beim Fenster)
					LizenzPanel.AutoScrollMinSize = new Size(LizenzPanel.ClientSize.Width, (int)Textsize.Height);

					//initialisiert eine neue Instanz der Brush-Klasse. Dabei werden (in diesem Fall)
					//die Hintergrundfarbe und Schriftfarbe mitgegeben
					using (Brush myUser1Brush2c = new SolidBrush(Color.Black))
					{
						//aktueller Bereich beim Anzeigen des Textes
						//mit scrollPoint ermitteln wir die akt. Verschiebung innerhalb unseres Panels
						var rectangle = new Rectangle(scrollPoint.X, scrollPoint.Y, LizenzPanel.ClientSize.Width, (int)Textsize.Height);

						//Text wird im Panel angezeigt
						pea.Graphics.DrawString(Lizenz_Texte[LIZENZSCHUTZ.Language - 1, 4], TextFont, myUser1Brush2c, rectangle);
					}

					// A new font is created on each paint and released here after drawing.
					TextFont.Dispose();
				}
				catch
				{
					// Paint failures are only counted, so the dialog stays open even if the text
					// cannot be drawn.
					LIZENZSCHUTZ.Errors++;
				}
			}
		}



		//+++++++++++++++++
		//+++++++++++++++++
		//+++++++++++++++++
		//Passwortdialog

		[CLSCompliant(true)] // CLS-konform
	
		protected class PASSWORT_DIALOG : Form
		{
			private Button OK;
			private TextBox PwTextBox; // ; ,wird verborgen
			private Panel PasswortDialogPanel; // ; ,Anzeigebereich
			/// <summary>
			/// Accepted passwords; OnClosed compares the entry with the entries from PwStartIndex
			/// to PwEndeIndex inclusive.
			/// </summary>
			private readonly string[] KontrollPw;
			private readonly int PwStartIndex, PwEndeIndex;

			/// <summary>
			/// Rows per language. Column 0 is the title, 1 the message shown after a wrong entry,
			/// and 2 the instruction painted in the panel.
			/// </summary>
			private readonly string[,] Passwort_Texte =
			{ { "Passwortkontrolle",
				  "Fehlerhafte Passworteingabe",
				  "Bitte geben Sie das auf der Rechnung oder in der Rechnungsdatei angegebene Kennwort " +
				  "in die Eingabezeile ein.\nBeachten Sie hierbei die Rechtschreibung jedes einzelnen Buchstaben."},          {
			  "Password-control",
			  "Faulty Password input",
			  "Please input that on the invoice or in the invoice-file stated password into the input-line.\n" +
			  "Heed the orthography any lone character on this occasion." },

		        {     "Contraseña-control",
				  "La entrada de la Contraseña defectuosa",
				  "Por favor la entrada eso en la factura o en el factura-archivo la contraseña declaró en el " +
				  "entrada-línea.\nLa Atención la ortografía cualquier solo carácter en esta ocasión."   },

				  {    "Contra-senha-controle",
				  "Contribuição de Contra-senha defeituosa",
				  "Por favor introduzir isso na conta ou no conta-arquivo contra-senha declarou no entrada-linha.\n" +
				  "Cuidado a ortografia qualquer solitário caráter nesta ocasião."   },

				  {    "Parola d'ordine-controlli",
				  "Immissione dati di Parola d'ordine difettosa",
				  "Per favore l'immissione dati che sul conto o nella conto-archivio parola d'ordine affermò nell'entrata-linea.\n" +
				  "L'Attenzione l'ortografia alcun carattere solo su questa occasione."  },
				  {    "Mot de passe contrôle",
				  "L'entrée du Mot de passe défectueuse",
				  "S'il vous plaît entrée cela sur le billet ou dans le billet fichier le mot de passe a affirmé dans l'entrée ligne.\n" +
				  "Faites attention à l'orthographe tout caractère solitaire à cette occasion." } };

			/// <summary>
			/// PwStart and PwEnde are 1-based and inclusive; values below 1 leave the index at 0.
			/// For example, (Passwort, 1, 1) checks only index 0, while (Passwort, 2, 3) checks
			/// indexes 1 and 2.
			/// </summary>
			public PASSWORT_DIALOG(string[] Passwort, int PwStart, int PwEnde) // Konstruktor
			{
				KontrollPw = Passwort;

				if (PwStart >= 1) PwStartIndex = PwStart - 1;
				if (PwEnde >= 1) PwEndeIndex = PwEnde - 1;

				InitializeComponent();
			}

			/// <summary>
			/// The OK button closes the dialog with Ignore; OnClosed then replaces that result with
			/// OK or Cancel after checking the entry.
			/// </summary>
			private void InitializeComponent()
			{
				OK = new Button();
				PwTextBox = new TextBox();
				PasswortDialogPanel = new Panel();
				SuspendLayout();

				// 
				// Passwort DLG
				// 
				OK.Anchor = AnchorStyles.Top | AnchorStyles.Left;
				OK.DialogResult = DialogResult.Ignore;
				OK.FlatStyle = FlatStyle.System;
				OK.Location = new Point(83, 45);
				OK.Size = new Size(34, 24);
				OK.Name = "OK";
				OK.TabIndex = 20;
				OK.Text = "OK";
				
				PwTextBox.BackColor = Color.Crimson;
				PwTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left;
				PwTextBox.Location = new Point(50, 16);
				PwTextBox.Size = new Size(100, 24);
				PwTextBox.TabIndex = 1;

				PasswortDialogPanel.BackColor = Color.BurlyWood;
				PasswortDialogPanel.BorderStyle = BorderStyle.Fixed3D;
				PasswortDialogPanel.Parent = this;
				PasswortDialogPanel.Paint += PasswortDialogPanelOnPaint;	// Registierung des Ereignishandlers Paint

				AcceptButton = OK;
				AutoScaleBaseSize = new Size(5, 13);
				ClientSize = new Size(200, 200);
				Controls.AddRange(new Control[] {OK, PwTextBox});
				FormBorderStyle = FormBorderStyle.FixedDialog;
				ControlBox = false;											// Steuerelement in Titelleiste nicht möglich
				Name = "PASSWORT_DIALOG";
				StartPosition = FormStartPosition.CenterParent;
				Text = "Passwortkontrolle";
				ResumeLayout(false);
			}

			/// <summary>
			/// Centres on the Owner and places the instruction panel below the OK button.
			/// </summary>
			protected override void OnLoad(EventArgs e)
			{
				var Index = LIZENZSCHUTZ.Language - 1;

				StartPosition = FormStartPosition.Manual;
				Location = new Point(
					Owner.Location.X + (Owner.Size.Width - Size.Width) / 2,		//Ausgabe in der Mitte des Aufrufers 
					Owner.Location.Y + (Owner.Size.Height - Size.Height) / 2);	//der Dialogbox 

				Text = Passwort_Texte[Index, 0];
				// With the OK button at Y = 45 and 24 high, YPos = 45 + 24 + 6 = 75. With the 200
				// by 200 client size, the panel then spans 192 by 200 - 75 - 4 = 121 pixels.
				var YPos = OK.Location.Y + OK.Size.Height + 6;
				PasswortDialogPanel.Bounds = new Rectangle(4, YPos, ClientSize.Width - 8, ClientSize.Height - YPos - 4);

				// When the first password is "Testversion", the box is prefilled so that OK
				// matches at once.
				if (KontrollPw[0].Equals("Testversion")) PwTextBox.Text = "Testversion";
			}

			// Ereignishandler kontroll für Panel
			protected void PasswortDialogPanelOnPaint(object kontr, PaintEventArgs pea)
			{
				try
				{
					// The rectangle is sized from the dialog's Width and Height rather than the
					// panel's; drawing is clipped to the panel's own bounds.
					var rectangle = new Rectangle(3, 3, Width - 30, Height -10);
					using var TextFormat = new StringFormat();
					TextFormat.Alignment = StringAlignment.Center;
					var TextFont = new Font("Arial", 12.0f, FontStyle.Bold, GraphicsUnit.Pixel);

					// Text anzeigen
					pea.Graphics.DrawString(Passwort_Texte[LIZENZSCHUTZ.Language-1,2], TextFont, Brushes.Black,
						rectangle, TextFormat);
					TextFont.Dispose();
				}
				catch
				{
					LIZENZSCHUTZ.Errors++;
				}
			}

			/// <summary>
			/// Runs however the dialog closes and decides the result that the caller reads from
			/// DialogResult after ShowDialog.
			/// </summary>
			protected override void OnClosed(EventArgs e)
			{
				var i = PwStartIndex;
				// Exact, case-sensitive comparison; break leaves i at the first matching index.
				for (; i <= PwEndeIndex; i++) { if (PwTextBox.Text.Equals(KontrollPw[i]) == true) break; }

				// Example: for the range 0 to 0, a match leaves i = 0, which gives OK. No match
				// ends the loop with i = 1, which gives Cancel and the error box below.
				if (i <= PwEndeIndex) { DialogResult = DialogResult.OK; return; }
				else
					DialogResult = DialogResult.Cancel;

				MessageBox.Show(Passwort_Texte[LIZENZSCHUTZ.Language - 1, 1], Passwort_Texte[LIZENZSCHUTZ.Language - 1, 0]);
			}
		}



		//+++++++++++++++++
		//+++++++++++++++++
		//+++++++++++++++++
		//Registrierungsdialog

		[CLSCompliant(true)] // CLS-konform
	
		protected class REGISTRIERUNGS_DIALOG : Form
		{
			private Button OK;
			private RadioButton RB_Alle, RB_Einer;
			private Label RegistrierungsschlusselLabel;
			private Panel RegistrierungsDialogPanel;

			/// <summary>
			/// Rows per language. Column 0 is the title, 1 the instructions painted in the panel, 2
			/// the all-users caption and 3 the current-user caption.
			/// </summary>
			private readonly string[,] Registrierungs_Texte =
			{{"Registrierungsschlüssel",
				  "Nach dem Erwerb des Programms muss der Registrierungsschlüssel in die Zwischenablage kopiert und unverändert mit den Tasten Strg+V in eine E-Mail eingefügt werden.\n"+
				  "Senden Sie diese E-Mail mit Ihrem Namen bitte an Lizenz@musterware.example oder Lizenz@spielmuster.example.\n\n" + 
				  "Sie erhalten danach von uns die Lizenzdatei als Anhang einer E-Mail!\n\n" +
				  "Weitere Hinweise !\n\n"+
				  "Durch den Registrierungsschlüssel wird das Laufwerk des Betriebssystems und bei einer Einzelregistrierung auch der Benutzername zur " +
				  "Ausführung der Anwendung festgelegt.\n\n" +
				  "Wird eine dieser Angaben verändert, kann die Anwendung nicht mehr in der Vertriebsversion gestartet werden. Da dieses von uns nicht "+
				  "kontrolliert werden kann, muss deshalb von Ihnen eine neue Lizenz angefordert werden. Hierbei gewähren wir auch Mehrfachlizenzen.",
				  "für alle Benutzer an diesem Computer","nur für mich an diesem Computer"},
			{"Registration-key",
				  "After the acquisition of the program, the registration-key has to be copied into the clipboard and with the buttons Strg+V unchanged inserted into an e-mail.\n"+
				  "Please send these e-mail with your name to Lizenz@musterware.example or Lizenz@spielmuster.example.\n\n"+
				  "You get after it from us the license-file as appendix of an e-mail!\n\n"+
				  "Further Hints!\n\n"+
				  "Through the registration-key is fixed the drive of the operating system and with a single-registration also the user-name to the execution of the application.\n\n"+
				  " If one of these declarations is changed, the application can no longer be started in the distribution-version. Because this cannot be controlled by us, a new license must therefore be ordered by you. "+
				  "On this occasion we grant also multiple-licenses.",
				  "for all users at this computer", "only for me at this computer"},
			{"Registro-llave",
				  "Después de la adquisición del programa, el registro-llave tiene que ser copiado en el espacio del enterrar-almacenamiento e con los teclas Strg+V inalterado insertó en un correo electrónico.\n"+
				  "Por favor envía éstos mandan electrónicamente con su nombre a Lizenz@musterware.example o Lizenz@spielmuster.example.\n\n"+
				  "¡Usted recibe después de él de nosotros el licencia-archivo como el apéndice de un correo electrónico!\n\n"+
				  "Las Indirectas extensas!\n\n"+
				  "A través del registro-llave es fijo el unidad de disco del sistema operativo y con un solo-registro también el usuario-nombre a la ejecución de la aplicación.\n\n" +
				  "Si se cambia uno de estas declaraciones, la aplicación ya no puede empezarse en la distribución-versión. Porque esto no puede controlarse por nosotros, una nueva licencia debe pedirse por consiguiente por usted. "+
				  "En esta ocasión nosotros concedemos también los múltiple-licencia.",
				  "para todos los usuarios a esta computadora", "sólo para mí a esta computadora"},
			{"Inscrição-chave",
				  "Depois da aquisição do programa, o inscrição-chave tem que ser copiado no espaço de enterrar-armazenamento e com os teclas Strg+V inalterado inseriu em um e-mail.\n"+
				  "Por favor envie estes e-mail com seu nome a Lizenz@musterware.example ou Lizenz@spielmuster.example.\n\n"+
				  "Você obtém depois disto de nós o licença-arquivo como apêndice de um e-mail!\n\n"+
				  "Sugestões adicionais!\n\n"+
				  "Pelo inscrição-chave é fixo o drive do sistema operacional e com um único-inscrição também o usuário-nome para a execução da aplicação.\n\n" +
				  "Se um destas declarações é mudado, a aplicação já não pode ser começada na distribuição-versão. Porque isto não pode ser controlado por nós, uma licença nova deve ser ordenada então por você. "+
				  "Nesta ocasião nós concedemos também múltiplo-licenças.",
				  "para todos os usuários a este computador", "só para mim a este computador"},
			{"Registrazione-chiave",
				  "Dopo l'acquisizione del programma, la registrazione-chiave deve essere copiata nello spazio di sotterrare-deposito ed coi tastos Strg+V immutato inserì in un e-mail.\n"+
				  "Per favore spedisca e-mail questi col Suo nome a Lizenz@musterware.example o Lizenz@spielmuster.example.\n\n"+
				  "Lei ottiene dopo lui da noi la licenza-file come appendice di un e-mail!\n\n"+
				  "Ulteriori indicazioni!\n\n"+
				  "Attraverso la registrazione-chiave la drive del sistema operativo e con un singolo-registrazione anche l'utente-nome se fissa all'esecuzione della applicazione.\n\n" +
				  "Se una di queste asserzioni è cambiata, la applicazione non può essere cominciata più nella distribuzione-versione. Perché questo non può essere controllato da noi, una licenza nuova deve essere ordinata perciò da Lei. "+
				  "Su questa occasione noi accordiamo anche multiplo-licenze.",
				  "per tutti gli utenti a questo computer", "solamente per me a questo computer"},
			{"L'inscription clé",
				  "Après l'acquisition du programme, l'inscription clé doit être copiée dans l'enterrez le stockage espace et avec les boutons Strg+V inchangé a inséré dans un e-mail.\n\n"+
				  "S'il vous plaît envoyez ceux-ci envoient électroniquement avec votre nom à Lizenz@musterware.example ou Lizenz@spielmuster.example.\n" +
				  "Vous obtenez après lui de nous le licence fichier comme appendice d'un e-mail!\n\n"+
				  "Les indications plus vastes !\n\n"+
				  "À travers l'inscription clef la lecteur du système d'exploitation et avec un inscription seule aussi l'utilisateur nom est arrangée à l'exécution de l'application.\n\n" +
				  "Si une de ces déclarations est changée, l'application ne peut plus être commencée dans la version de distribution. Parce que ce ne peut pas être contrôlé par nous, une nouvelle licence doit être rangée par vous par conséquent. "+
				  "À cette occasion nous accordons aussi de multiples licences.",
				  "pour tous les utilisateurs à cet ordinateur", "seulement pour j'à cet ordinateur"  } };

			public REGISTRIERUNGS_DIALOG() // Konstruktor
			{
				InitializeComponent();
			}

			/// <summary>
			/// Both radio buttons share one Click handler that swaps the label text. The COPY
			/// button sits 10 pixels below the label, at Y = 60 + 60 + 10 = 130. The panel is
			/// docked at the bottom and scrolls like the agreement panel.
			/// </summary>
			private void InitializeComponent()
			{
				OK = new Button();
				RB_Alle = new RadioButton();
				RB_Einer = new RadioButton();
				RegistrierungsschlusselLabel = new Label();
				RegistrierungsDialogPanel = new Panel();
				SuspendLayout();

				// 
				// Registrierungs DLG
				// 
				RB_Alle.Location = new Point(8, 8);
				RB_Alle.Name = "RB_Alle";
				RB_Alle.Size = new Size(280, 24);
				RB_Alle.TabIndex = 1;
				RB_Alle.TabStop = true;
				RB_Alle.Click += RB_RadioButton_Click;
			
				RB_Einer.Location = new Point(8, 32);
				RB_Einer.Name = "RB_Einer";
				RB_Einer.Size = new Size(280, 24);
				RB_Einer.TabIndex = 2;
				RB_Einer.TabStop = true;
				RB_Einer.Click += RB_RadioButton_Click;
			
				RegistrierungsschlusselLabel.BackColor = Color.Gold;
				RegistrierungsschlusselLabel.BorderStyle = BorderStyle.FixedSingle;
				RegistrierungsschlusselLabel.Anchor = AnchorStyles.Left | AnchorStyles.Right;
				RegistrierungsschlusselLabel.Location = new Point(5, 60);
				RegistrierungsschlusselLabel.Size = new Size(310, 60);

				OK.Anchor = AnchorStyles.None;
				OK.DialogResult = DialogResult.OK;
				OK.FlatStyle = FlatStyle.Flat;
				OK.Size = new Size(60, 24);
				OK.Location = new Point(130, RegistrierungsschlusselLabel.Location.Y + RegistrierungsschlusselLabel.Size.Height + 10);
				OK.Name = "OK";
				OK.TabIndex = 20;
				OK.Text = "COPY";
				OK.Click += Copy_Button_Click;

				RegistrierungsDialogPanel.BorderStyle = BorderStyle.FixedSingle;
				RegistrierungsDialogPanel.Parent = this;
				RegistrierungsDialogPanel.Dock = DockStyle.Bottom;
				RegistrierungsDialogPanel.AutoScroll = true;
				RegistrierungsDialogPanel.Paint += RegistrierungsDialogPanelOnPaint;	// Registierung des Ereignishandlers Paint

				AcceptButton = OK;
				AutoScaleBaseSize = new Size(5, 13);
				StartPosition = FormStartPosition.CenterScreen;
				ClientSize = new Size(320, 320);
				Controls.AddRange(new Control[] { OK, RB_Alle, RB_Einer, RegistrierungsschlusselLabel, RegistrierungsDialogPanel });
				FormBorderStyle = FormBorderStyle.FixedDialog;
				ControlBox = true;
				MaximizeBox = MinimizeBox = false;
				Name = "REGISTRIERUNGS_DIALOG";
				ResumeLayout(false);
			}

			/// <summary>
			/// Unlike the other dialogs, this one shows a control box, but it still needs an Owner
			/// to centre itself.
			/// </summary>
			protected override void OnLoad(EventArgs e)
			{
				var Index = LIZENZSCHUTZ.Language - 1;

				StartPosition = FormStartPosition.Manual;
				Location = new Point(
					Owner.Location.X + (Owner.Size.Width - Size.Width) / 2,		//Ausgabe in der Mitte des Aufrufers
					Owner.Location.Y + (Owner.Size.Height - Size.Height) / 2);	//der Dialogbox 

				Text = Registrierungs_Texte[Index, 0];
				RB_Alle.Text = Registrierungs_Texte[Index, 2];
				RB_Einer.Text = Registrierungs_Texte[Index, 3];
				// Setting Checked in code does not raise Click, so the label is filled directly
				// with the all-users string to match RB_Alle, which is preselected below.
				RegistrierungsschlusselLabel.Text = LIZENZSCHUTZ.Registrierungstext;
				var YPos = OK.Location.Y + OK.Size.Height + 6;
				// YPos = 130 + 24 + 6 = 160. With the 320-pixel client height, the panel gets 320
				// - 160 - 4 = 156 pixels.
				RegistrierungsDialogPanel.Bounds = new Rectangle(4, YPos, ClientSize.Width - 8, ClientSize.Height - YPos - 4);
				RB_Alle.Checked = true;
			}

			// Ereignishandler kontroll für DialogPanel
			protected void RegistrierungsDialogPanelOnPaint(object kontr, PaintEventArgs pea)
			{
				// Same scrolling approach as the agreement panel: measure the wrapped text, add 50
				// pixels, set AutoScrollMinSize, and draw at the scroll offset, here centred.
				try
				{
					// Ermittlung der "Verschiebung" innerhalb des Panels
					var scrollPoint = RegistrierungsDialogPanel.AutoScrollPosition;
					var TextFont = new Font("Arial", 12.0f, FontStyle.Bold, GraphicsUnit.Pixel);

					// ermitteln der Größe des zu anzeigenden Textes mit der aktuellen Textgröße
					var Textsize = pea.Graphics.MeasureString(Registrierungs_Texte[LIZENZSCHUTZ.Language - 1, 1], TextFont, RegistrierungsDialogPanel.ClientSize.Width);
					Textsize.Height += 50;

					// Festlegung der "Ausmaße" des Panels (ähnlich ClientSize beim Fenster)
					RegistrierungsDialogPanel.AutoScrollMinSize = new Size(RegistrierungsDialogPanel.ClientSize.Width, (int)Textsize.Height);

					// aktueller Bereich beim Anzeigen des Textes
					// mit scrollPoint ermitteln wir die akt. Verschiebung innerhalb unseres Panels
					var rectangle = new Rectangle(scrollPoint.X, scrollPoint.Y, RegistrierungsDialogPanel.ClientSize.Width, (int)Textsize.Height);
					using var TextFormat = new StringFormat();
					TextFormat.Alignment = StringAlignment.Center;

					// The brush is released right after drawing; if DrawString throws, the catch
					// only counts the error.
					Brush MyUser1Brush2c = new SolidBrush(Color.Black);
					pea.Graphics.DrawString(Registrierungs_Texte[LIZENZSCHUTZ.Language - 1, 1], TextFont,
						MyUser1Brush2c, rectangle, TextFormat);
					MyUser1Brush2c.Dispose();
				
					TextFont.Dispose();
				}
				catch
				{
					LIZENZSCHUTZ.Errors++;
				}
			}

			/// <summary>
			/// Copies whichever registration string the label currently shows. Passing true to
			/// SetDataObject keeps the text on the clipboard after the program exits.
			/// </summary>
			private void Copy_Button_Click(object sender, EventArgs e)
			{
				Clipboard.SetDataObject(RegistrierungsschlusselLabel.Text, true);
				// Ends the dialog with OK, the button's own result, after the copy.
				DialogResult = DialogResult.OK;
			}

			/// <summary>
			/// Whichever button was clicked, the label takes the string of the checked button: all
			/// users or current user.
			/// </summary>
			private void RB_RadioButton_Click(object sender, EventArgs e)
			{
				if (RB_Alle.Checked == true) RegistrierungsschlusselLabel.Text = LIZENZSCHUTZ.Registrierungstext;
				else
					if (RB_Einer.Checked == true) RegistrierungsschlusselLabel.Text = LIZENZSCHUTZ.Registrierungstext2;
			}
		}



		//+++++++++++++++++
		//+++++++++++++++++
		//+++++++++++++++++
		//Tastendialog

		[CLSCompliant(true)] // CLS-konform
	
		protected class AKTIVIERUNGS_DIALOG : Form
		{
			private Button OK;
			private TextBox AktivierungsTextBox;
			private Panel AktivierungsDialogPanel;
			/// <summary>
			/// Static, so the last entered text outlives the dialog instance. It is filled in
			/// OnClosed.
			/// </summary>
			private static string Aktivierungsschluessel;

			/// <summary>
			/// Rows per language; column 0 is the title and column 1 the instruction painted in the
			/// panel.
			/// </summary>
			private readonly string[,] Aktivierungs_Texte =
			{ { "Aktivierungsschlüsseleingabe", "Bitte fügen Sie den nach Zahlungseingang per E-Mail gesendeten Aktivierungsschlüssel für das " +
													"Programm in die Eingabezeile ein."},
			  { "Activation-key input", "Please insert the activation-key for the program, sent after payment-entrance per e-mail, into the input-line."},
			  { "La entrada activación-llave", "Por favor inserte el activación-llave para el programa, envió después del pago-entrada por el correo " +
													"electrónico, en el entrada-línea."},
			  { "Introduzir de ativação-chave", "Por favor insira o ativação-chave para o programa, enviado depois de pagamento-entrada por e-mail, no contribuição-linha." },
			  { "Immissione dati di attivazione-chiave",   "Per favore inserisca l'attivazione-chiave per il programma, spedito dopo pagamento-ingresso per e-mail, nell'immissione dati-linea."},
			  { "L'entrée activation clé", "S'il vous plaît insérez l'activation clé pour le programme, envoyé après paiement entrée par e-mail, dans l'entrée ligne." } };

			public AKTIVIERUNGS_DIALOG() // Konstruktor
			{
				InitializeComponent();
			}

			/// <summary>
			/// The OK button sits 6 pixels below the text box, at Y = 16 + 24 + 6 = 46, and closes
			/// with Ignore until OnClosed replaces the result.
			/// </summary>
			private void InitializeComponent()
			{
				OK = new Button();
				AktivierungsTextBox = new TextBox();
				AktivierungsDialogPanel = new Panel();
				SuspendLayout();

				// 
				// Aktivierungs-DLG
				// 
				AktivierungsTextBox.BackColor = Color.Gold;
				AktivierungsTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left;
				AktivierungsTextBox.Location = new Point(5, 16);
				AktivierungsTextBox.Size = new Size(220, 24);
				AktivierungsTextBox.TabIndex = 1;

				OK.Anchor = AnchorStyles.None;
				OK.DialogResult = DialogResult.Ignore;
				OK.FlatStyle = FlatStyle.System;
				OK.Location = new Point(98, AktivierungsTextBox.Location.Y + AktivierungsTextBox.Size.Height + 6);
				OK.Size = new Size(34, 24);
				OK.Name = "OK";
				OK.TabIndex = 20;
				OK.Text = "OK";

				AktivierungsDialogPanel.BorderStyle = BorderStyle.Fixed3D;
				AktivierungsDialogPanel.Parent = this;
				AktivierungsDialogPanel.Paint += AktivierungsDialogPanelOnPaint;	// Registierung des Ereignishandlers Paint

				AcceptButton = OK;
				AutoScaleBaseSize = new Size(5, 13);
				ClientSize = new Size(230, 160);
				Controls.AddRange(new Control[] { OK, AktivierungsTextBox, AktivierungsDialogPanel });
				FormBorderStyle = FormBorderStyle.FixedDialog;
				ControlBox = false;													// Steuerelement in Titelleiste nicht möglich
				Name = "AKTIVIERUNGS_DIALOG";
				StartPosition = FormStartPosition.CenterParent;
				ResumeLayout(false);
			}

			/// <summary>
			/// Centres on the Owner first, then translates the title and places the panel below the
			/// button.
			/// </summary>
			protected override void OnLoad(EventArgs e)
			{

				StartPosition = FormStartPosition.Manual;
				Location = new Point(
					Owner.Location.X + (Owner.Size.Width - Size.Width) / 2,			//Ausgabe in der Mitte des Aufrufers 
					Owner.Location.Y + (Owner.Size.Height - Size.Height) / 2);		//der Dialogbox 

				var Index = LIZENZSCHUTZ.Language - 1;

				Text = Aktivierungs_Texte[Index, 0];
				// YPos = 46 + 24 + 6 = 76, so with the 160-pixel client height the panel is 160 -
				// 76 - 4 = 80 pixels high.
				var YPos = OK.Location.Y + OK.Size.Height + 6;
				AktivierungsDialogPanel.Bounds = new Rectangle(4, YPos, ClientSize.Width - 8, ClientSize.Height - YPos - 4);
			}

			// Ereignishandler kontroll für DialogPanel
			protected void AktivierungsDialogPanelOnPaint(object kontr, PaintEventArgs pea)
			{
				try
				{
					// Sized from the dialog's Width and Height; the panel clips the centred text
					// to its own area.
					var rectangle = new Rectangle(3, 3, Width - 20, Height - 10);
					using var TextFormat = new StringFormat();
					TextFormat.Alignment = StringAlignment.Center;

					var TextFont = new Font("Arial", 12.0f, FontStyle.Bold, GraphicsUnit.Pixel);

					// Text an geforderter Stelle des Panels anzeigen
					pea.Graphics.DrawString(Aktivierungs_Texte[LIZENZSCHUTZ.Language - 1, 1], TextFont, Brushes.Black,
						rectangle, TextFormat);
					TextFont.Dispose();

				}
				catch
				{
					LIZENZSCHUTZ.Errors++;
				}
			}

			/// <summary>
			/// Stores whatever was typed, even an empty entry, and always reports OK; no check
			/// happens in this dialog.
			/// </summary>
			protected override void OnClosed(EventArgs e)
			{
				Aktivierungsschluessel = AktivierungsTextBox.Text;
				DialogResult = DialogResult.OK;
			}
		}
	}
}
