/*
 * Builds three fixed-size dialog windows in code for callers that fill in titles and texts after
 * construction. INFODIALOG shows a read-only text box above a centred OK button, UEBERDIALOG
 * reuses that layout and exposes the same text box under a second name, and ABOUTBOX shows a logo,
 * a bold product name and a description. In each window the OK button is both the accept and the
 * cancel button, so Enter and Escape both close it with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace zenraTra
{
	/// <summary>
	/// Hinweisfenster mit einem Textfeld und einem OK-Knopf (z.B. der Hinweis auf die Testversion).
	/// Titel und Text setzt der Aufrufer.
	/// </summary>
	[CLSCompliant(true)]
	public class INFODIALOG : Form
	{
		public TextBox Info_TextBox;
		private readonly Button OK;

		public INFODIALOG(int User_Language)
		{
			Info_TextBox = new TextBox
			{
				Multiline = true,
				ReadOnly = true,
				ScrollBars = ScrollBars.Vertical,
				Location = new Point(8, 8),
				Size = new Size(304, 150),
				Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
				TabStop = false
			};
			// X 122 centres the 75-pixel button in the 320-pixel client area: (320 - 75) / 2 =
			// 122.5, rounded down.
			OK = new Button
			{
				Text = "OK",
				DialogResult = DialogResult.OK,
				Location = new Point(122, 166),
				Size = new Size(75, 24),
				Anchor = AnchorStyles.Bottom
			};
			AcceptButton = CancelButton = OK;
			ClientSize = new Size(320, 198);
			Controls.AddRange(new Control[] { Info_TextBox, OK });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
		}
	}

	/// <summary>
	/// Über-Fenster des Basisprojekts, aufgebaut wie der Hinweis.
	/// </summary>
	[CLSCompliant(true)]
	public class UEBERDIALOG : INFODIALOG
	{
		public UEBERDIALOG(int User_Language) : base(User_Language)
		{
		}

		/// <summary>
		/// Returns the same control as Info_TextBox, so text written through either name appears in
		/// the one box.
		/// </summary>
		public TextBox Ueber_TextBox => Info_TextBox;
	}

	/// <summary>
	/// Über-Fenster der Anwendungen mit Logo, Produktname und Beschreibung.
	/// </summary>
	[CLSCompliant(true)]
	public class ABOUTBOX : Form
	{
		public PictureBox logoPictureBox;
		public Label labelProductName;
		public TextBox textBoxDescription;
		private readonly Button okButton;

		public ABOUTBOX()
		{
			logoPictureBox = new PictureBox
			{
				Location = new Point(8, 8),
				Size = new Size(128, 200),
				SizeMode = PictureBoxSizeMode.Zoom
			};
			// Inside the initializer, Font refers to the form's font, so the label uses a bold
			// copy of it.
			labelProductName = new Label
			{
				Location = new Point(144, 8),
				Size = new Size(268, 24),
				Font = new Font(Font, FontStyle.Bold),
				TextAlign = ContentAlignment.MiddleLeft
			};
			textBoxDescription = new TextBox
			{
				Multiline = true,
				ReadOnly = true,
				Location = new Point(144, 36),
				Size = new Size(268, 172),
				TabStop = false
			};
			// X 337 = 420 - 75 - 8, so the button's right edge lines up with the description box's
			// right edge at 144 + 268 = 412.
			okButton = new Button
			{
				Text = "OK",
				DialogResult = DialogResult.OK,
				Location = new Point(337, 216),
				Size = new Size(75, 24)
			};
			AcceptButton = CancelButton = okButton;
			ClientSize = new Size(420, 248);
			Controls.AddRange(new Control[] { logoPictureBox, labelProductName, textBoxDescription, okButton });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
		}
	}
}
