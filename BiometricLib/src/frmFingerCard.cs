/*
 * Drives a dialog that reads a card through the FingerPrint device, shows its serial number, type,
 * user and finger fields, and erases or programs it. 250 ms after Load, a one-shot timer thread
 * logs in, waits for a card and reads its templates. A card that already holds prints enables the
 * erase and program buttons. An empty card is programmed straight away after a facility code is
 * asked for. Card steps change the controls through Set* helpers that marshal onto the UI thread,
 * and programmedStatus, set only when programming and finalizing both succeed, becomes the dialog
 * result on quit.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Timers;
using System.Resources;

namespace BiometricLib
{
	/// <summary>
	/// Summary description for frmFingerCard.
	/// </summary>
	public class frmFingerCard : System.Windows.Forms.Form
	{
		/// <summary>
		/// Localized string table looked up by key, such as "presentCard.Text", for the status and
		/// field messages.
		/// </summary>
		private ResourceManager m_resources;
		/// <summary>
		/// Device passed in by the caller; all login, card and programming calls go to it, and its
		/// GetLastError text is shown on any failure.
		/// </summary>
		private FingerPrint m_fingerDevice;
		/// <summary>
		/// Set true only after a card has been both programmed and finalized in this dialog;
		/// quitButton_Click maps it to the dialog result.
		/// </summary>
		private bool programmedStatus;
		/// <summary>
		/// Finger indexes used by ProgramCard: entry 0 is always programmed, entry 1 only when it
		/// is zero or more; the third entry is not read here.
		/// </summary>
		public int[] m_fingerIndexes;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel backgroundPanel;
		private System.Windows.Forms.PictureBox lockPicture;
		private System.Windows.Forms.Label sFingerLabel;
		private System.Windows.Forms.Label pFingerLabel;
		private System.Windows.Forms.Label cardNameLabel;
		private System.Windows.Forms.Label cardNumLabel;
		private System.Windows.Forms.Label cardTypeLabel;
		private System.Windows.Forms.Label serialNumLabel;
		private System.Windows.Forms.TextBox sFingerText;
		private System.Windows.Forms.TextBox pFingerText;
		private System.Windows.Forms.TextBox cardNameText;
		private System.Windows.Forms.TextBox cardNumText;
		private System.Windows.Forms.TextBox cardTypeText;
		private System.Windows.Forms.TextBox serialNumText;
		private System.Windows.Forms.TextBox statusText;
		private System.Windows.Forms.Button quitButton;
		private System.Windows.Forms.Button programButton;
		private System.Windows.Forms.Button eraseButton;
		private System.Windows.Forms.ImageList imageList1;

		public frmFingerCard(FingerPrint fingerDevice)
		{
			MiscRoutines misc = new MiscRoutines();
			string sourceName =
         		"BiometricLib.Strings";
		    m_resources = misc.GetLanguageResource(sourceName);

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			m_fingerDevice = fingerDevice;
			// All three entries start at 0, so unless the caller sets entry 1 below zero a second
			// finger is programmed too.
			m_fingerIndexes = new int[3];
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFingerCard));
			this.backgroundPanel = new System.Windows.Forms.Panel();
			this.lockPicture = new System.Windows.Forms.PictureBox();
			this.sFingerLabel = new System.Windows.Forms.Label();
			this.pFingerLabel = new System.Windows.Forms.Label();
			this.cardNameLabel = new System.Windows.Forms.Label();
			this.cardNumLabel = new System.Windows.Forms.Label();
			this.cardTypeLabel = new System.Windows.Forms.Label();
			this.serialNumLabel = new System.Windows.Forms.Label();
			this.sFingerText = new System.Windows.Forms.TextBox();
			this.pFingerText = new System.Windows.Forms.TextBox();
			this.cardNameText = new System.Windows.Forms.TextBox();
			this.cardNumText = new System.Windows.Forms.TextBox();
			this.cardTypeText = new System.Windows.Forms.TextBox();
			this.serialNumText = new System.Windows.Forms.TextBox();
			this.statusText = new System.Windows.Forms.TextBox();
			this.quitButton = new System.Windows.Forms.Button();
			this.programButton = new System.Windows.Forms.Button();
			this.eraseButton = new System.Windows.Forms.Button();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.backgroundPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lockPicture)).BeginInit();
			this.SuspendLayout();
			// 
			// backgroundPanel
			// 
			this.backgroundPanel.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.backgroundPanel, "backgroundPanel");
			this.backgroundPanel.Controls.Add(this.lockPicture);
			this.backgroundPanel.Controls.Add(this.sFingerLabel);
			this.backgroundPanel.Controls.Add(this.pFingerLabel);
			this.backgroundPanel.Controls.Add(this.cardNameLabel);
			this.backgroundPanel.Controls.Add(this.cardNumLabel);
			this.backgroundPanel.Controls.Add(this.cardTypeLabel);
			this.backgroundPanel.Controls.Add(this.serialNumLabel);
			this.backgroundPanel.Controls.Add(this.sFingerText);
			this.backgroundPanel.Controls.Add(this.pFingerText);
			this.backgroundPanel.Controls.Add(this.cardNameText);
			this.backgroundPanel.Controls.Add(this.cardNumText);
			this.backgroundPanel.Controls.Add(this.cardTypeText);
			this.backgroundPanel.Controls.Add(this.serialNumText);
			this.backgroundPanel.Name = "backgroundPanel";
			// 
			// lockPicture
			// 
			resources.ApplyResources(this.lockPicture, "lockPicture");
			this.lockPicture.Name = "lockPicture";
			this.lockPicture.TabStop = false;
			// 
			// sFingerLabel
			// 
			this.sFingerLabel.BackColor = System.Drawing.Color.White;
			this.sFingerLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.sFingerLabel, "sFingerLabel");
			this.sFingerLabel.Name = "sFingerLabel";
			// 
			// pFingerLabel
			// 
			this.pFingerLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.pFingerLabel, "pFingerLabel");
			this.pFingerLabel.Name = "pFingerLabel";
			// 
			// cardNameLabel
			// 
			this.cardNameLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.cardNameLabel, "cardNameLabel");
			this.cardNameLabel.Name = "cardNameLabel";
			// 
			// cardNumLabel
			// 
			this.cardNumLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.cardNumLabel, "cardNumLabel");
			this.cardNumLabel.Name = "cardNumLabel";
			// 
			// cardTypeLabel
			// 
			this.cardTypeLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.cardTypeLabel, "cardTypeLabel");
			this.cardTypeLabel.Name = "cardTypeLabel";
			// 
			// serialNumLabel
			// 
			this.serialNumLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.serialNumLabel, "serialNumLabel");
			this.serialNumLabel.Name = "serialNumLabel";
			// 
			// sFingerText
			// 
			resources.ApplyResources(this.sFingerText, "sFingerText");
			this.sFingerText.Name = "sFingerText";
			this.sFingerText.TabStop = false;
			// 
			// pFingerText
			// 
			resources.ApplyResources(this.pFingerText, "pFingerText");
			this.pFingerText.Name = "pFingerText";
			this.pFingerText.TabStop = false;
			// 
			// cardNameText
			// 
			resources.ApplyResources(this.cardNameText, "cardNameText");
			this.cardNameText.Name = "cardNameText";
			this.cardNameText.TabStop = false;
			// 
			// cardNumText
			// 
			resources.ApplyResources(this.cardNumText, "cardNumText");
			this.cardNumText.Name = "cardNumText";
			this.cardNumText.TabStop = false;
			// 
			// cardTypeText
			// 
			resources.ApplyResources(this.cardTypeText, "cardTypeText");
			this.cardTypeText.Name = "cardTypeText";
			this.cardTypeText.TabStop = false;
			// 
			// serialNumText
			// 
			resources.ApplyResources(this.serialNumText, "serialNumText");
			this.serialNumText.Name = "serialNumText";
			this.serialNumText.TabStop = false;
			// 
			// statusText
			// 
			this.statusText.BackColor = System.Drawing.SystemColors.Control;
			this.statusText.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.statusText, "statusText");
			this.statusText.ForeColor = System.Drawing.Color.Blue;
			this.statusText.Name = "statusText";
			this.statusText.TabStop = false;
			// 
			// quitButton
			// 
			resources.ApplyResources(this.quitButton, "quitButton");
			this.quitButton.Name = "quitButton";
			this.quitButton.Click += new System.EventHandler(this.quitButton_Click);
			// 
			// programButton
			// 
			resources.ApplyResources(this.programButton, "programButton");
			this.programButton.Name = "programButton";
			this.programButton.Click += new System.EventHandler(this.programButton_Click);
			// 
			// eraseButton
			// 
			resources.ApplyResources(this.eraseButton, "eraseButton");
			this.eraseButton.Name = "eraseButton";
			this.eraseButton.Click += new System.EventHandler(this.eraseButton_Click);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "");
			this.imageList1.Images.SetKeyName(1, "");
			// 
			// frmFingerCard
			// 
			resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.eraseButton);
			this.Controls.Add(this.programButton);
			this.Controls.Add(this.quitButton);
			this.Controls.Add(this.statusText);
			this.Controls.Add(this.backgroundPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmFingerCard";
			this.ShowInTaskbar = false;
			this.TransparencyKey = System.Drawing.Color.Magenta;
			this.Load += new System.EventHandler(this.frmFingerCard_Load);
			this.backgroundPanel.ResumeLayout(false);
			this.backgroundPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lockPicture)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void frmFingerCard_Load(object sender, System.EventArgs e)
		{
			// A System.Timers.Timer raises Elapsed on a thread-pool thread, so OnTimer and all the
			// card calls it makes run off the UI thread; AutoReset false makes it fire exactly
			// once.
			System.Timers.Timer ctTimer = new System.Timers.Timer(250);
			ctTimer.Elapsed += new ElapsedEventHandler(OnTimer);
			ctTimer.AutoReset = false;
			ctTimer.Enabled = true;
		}

		private void OnTimer(Object source, ElapsedEventArgs e)
		{

			// A failed login ends the sequence without any status message.
			if ((m_fingerDevice.Login()) != RetStatus.Successfull)
			{
				return;
			}
			if (PresentCard())
			{
				// Below zero means the read failed; GetCardTemplateInfo has already shown the
				// error, so neither branch runs.
				int numFingers = GetCardTemplateInfo();
				if (numFingers > 0)
				{
					// Card already holds prints: nothing is written automatically, the user
					// chooses erase or program.
					SetLockPicture(imageList1.Images[0]);
					string status = m_resources.GetString("hasPrints.Text");
					SetStatusText(status, new Font("Arial", 10), Color.Red);
					SetEraseButtons(true);
				}
				else if (numFingers == 0)
				{
					// Blank card: the facility code is set on the device before ProgramCard runs.
					SetLockPicture(imageList1.Images[1]);
					frmFacility facilityForm = new frmFacility();

					facilityForm.ShowDialog();
					m_fingerDevice.facilityCode = facilityForm.code;

					// && short-circuits, so FinalizeCard runs only after ProgramCard succeeds.
					if ((ProgramCard()) && (FinalizeCard()))
					{
						programmedStatus = true;
					}
				}
			}
		}
		private void programButton_Click(object sender, System.EventArgs e)
		{
			frmFacility facilityForm = new frmFacility();

			facilityForm.ShowDialog();
			m_fingerDevice.facilityCode = facilityForm.code;

			// Each step runs only if the one before it succeeded: the card must be presented
			// again, wiped, then programmed and finalized.
			if ((PresentCard()) && (EraseCard()) && (ProgramCard()) && (FinalizeCard()))
			{
				programmedStatus = true;
			}

			// Disabled whatever the outcome, and the timer never fires again, so no further erase
			// or program can start from this form instance.
			this.eraseButton.Enabled = false;
			this.programButton.Enabled = false;
		}

		private void quitButton_Click(object sender, System.EventArgs e)
		{
			// OK only when a card was programmed and finalized during this dialog; erasing alone
			// returns No.
			if (programmedStatus)
			{
				this.DialogResult = DialogResult.OK;
			}
			else
			{
				this.DialogResult = DialogResult.No;
			}
			Close();
		}

		private void eraseButton_Click(object sender, System.EventArgs e)
		{
			// The result is not checked; success or failure shows only in the status text.
			EraseCard();
			this.eraseButton.Enabled = false;
			this.programButton.Enabled = false;
		}

		////////////////////////////////////////////////////////////////////////
		//  PresentCard() - 
		////////////////////////////////////////////////////////////////////////
		private bool PresentCard()
		{
			// Filled by GetCardInfo through ref.
			int cardType = 0;
			Cursor.Current = Cursors.WaitCursor;
			string status = m_resources.GetString("presentCard.Text");
			SetStatusText(status, new Font("Arial", 16), Color.Blue);

			// Polls 40 times at 250 ms, giving the user about 10 seconds to present a card.
			for (int i = 0; i < 40; i++)
			{
				System.Threading.Thread.Sleep(250);
				if ((m_fingerDevice.IsCardPresent()) == RetStatus.Successfull)
				{
					string strCardSerialNo = m_fingerDevice.GetCardInfo(ref cardType);
					// An empty serial means the card info read failed, so the device error is
					// shown instead.
					if (strCardSerialNo == "")
					{
						SetStatusText(
							m_fingerDevice.GetLastError(),
							new Font("Arial", 10), 
							Color.Black
							);
						Cursor.Current = Cursors.Default;
						return false;
					}
					string cardTypeStr;
					// Types 0 and 1 use the string under key mifare.Text; any other value is
					// formatted, e.g. 2 gives "iClass 2-application".
					if ((cardType == 0) || (cardType == 1))
						cardTypeStr = m_resources.GetString("mifare.Text");
					else
						cardTypeStr = string.Format("iClass {0:d}-application", cardType);

					SetLockPicture(imageList1.Images[1]);
					string abStr = m_resources.GetString("cardPresented.Text");
					SetStatusText(
						abStr,
						new Font("Arial", 16), 
						Color.Blue
					);
					SetCardInfo(strCardSerialNo, cardTypeStr);
					Cursor.Current = Cursors.Default;
					return true;
				}
			}
			Cursor.Current = Cursors.Default;
			// Reached only after all 40 polls found no card.
			SetStatusText(m_resources.GetString("notPresented.Text"), new Font("Arial", 10), Color.Red);
			return false;
		}	

		////////////////////////////////////////////////////////////////////////
		//  GetCardTemplateInfo() - 
		////////////////////////////////////////////////////////////////////////
		private int GetCardTemplateInfo()
		{
			int result;
			// Pre-filled with 40 and 30 spaces before being passed by reference to the device
			// call.
			string userId = new String(' ', 40);
			string cardNum = new String(' ', 30);
			string[] templates = new string[3];

			Cursor.Current = Cursors.WaitCursor;
			string status = m_resources.GetString("readingCard.Text");
			SetStatusText(
				status,
				new Font("Arial", 16),
				Color.Blue
				);

			result = m_fingerDevice.GetCardTemplateInfo(ref userId, ref cardNum, ref templates);
			// A negative result is treated as an error and returned unchanged so the caller can
			// tell it from a count.
			if(result < 0)
			{
				SetStatusText(
					m_fingerDevice.GetLastError(),
					new Font("Arial", 10), 
					Color.Black
					);
				Cursor.Current = Cursors.Default;
				return result;
			}

			if (result > 0)
			{
				// Fields are filled only when at least one template was read; the first two
				// template strings go to pFingerText and sFingerText.
				SetUserInfo(cardNum, userId, templates[0], templates[1]);
			}
			Cursor.Current = Cursors.Default;
			return result;
		}

		////////////////////////////////////////////////////////////////////////
		//  EraseCard() -
		////////////////////////////////////////////////////////////////////////
		private bool EraseCard()
		{
			Cursor.Current = Cursors.WaitCursor;
			string eraseCardText = m_resources.GetString("erasingCard.Text");
			SetStatusText(
				eraseCardText,
				new Font("Arial", 16), 
				Color.Blue
				);

			// On failure the fields and picture keep showing the previous card contents.
			if ((m_fingerDevice.EraseCard()) != RetStatus.Successfull)
			{
				SetStatusText(
					m_fingerDevice.GetLastError(),
					new Font("Arial", 10), 
					Color.Black
					);
				Cursor.Current = Cursors.Default;
				return false;
			}

			// Single spaces rather than empty strings, because SetUserInfo skips empty finger
			// values and would leave the old ones showing.
			SetUserInfo(" ", " ", " ", " ");

			eraseCardText = m_resources.GetString("cardErased.Text");
			SetStatusText(
				eraseCardText,
				new Font("Arial", 16), 
				Color.Blue
				);
			SetLockPicture(imageList1.Images[1]);
			Cursor.Current = Cursors.Default;
			return true;
		}

		////////////////////////////////////////////////////////////////////////
		//  ProgramCard() - 
		////////////////////////////////////////////////////////////////////////
		private bool ProgramCard()
		{
			Cursor.Current = Cursors.WaitCursor;
			string status = m_resources.GetString("programming.Text");
			SetStatusText(
				status,
				new Font("Arial", 16), 
				Color.Blue
				);
			// An empty second argument leaves sFingerText unchanged.
			SetFingerText(m_resources.GetString("writing.Text"), "");

			if ((m_fingerDevice.ProgramFinger(m_fingerIndexes[0])) != RetStatus.Successfull)
			{
				SetStatusText(
					m_fingerDevice.GetLastError(),
					new Font("Arial", 10), 
					Color.Black
					);
				SetFingerText(m_resources.GetString("writeError.Text"), "");
				Cursor.Current = Cursors.Default;
				return false;
			}
			SetFingerText(m_resources.GetString("stored.Text"), "");
			// A negative entry 1 means only one finger is programmed.
			if(m_fingerIndexes[1] >= 0)
			{
				SetFingerText("", m_resources.GetString("writing.Text"));

				if ((m_fingerDevice.ProgramFinger(m_fingerIndexes[1])) != RetStatus.Successfull)
				{
					SetStatusText(
						m_fingerDevice.GetLastError(),
						new Font("Arial", 10), 
						Color.Black
						);
					SetFingerText("", m_resources.GetString("writeError.Text"));
					Cursor.Current = Cursors.Default;
					return false;
				}
				SetFingerText("", m_resources.GetString("stored.Text"));
			}


			// Its status is not checked; only InitWiegand and the two ProgramWiegand calls can
			// stop programming.
			m_fingerDevice.EncodeWiegand();

			if ((m_fingerDevice.InitWiegand()) != RetStatus.Successfull)
			{
				SetStatusText(
					m_fingerDevice.GetLastError(),
					new Font("Arial", 10), 
					Color.Black
					);
				return false;
			}

			// Program both format 0 and format 1
			if ((m_fingerDevice.ProgramWiegand(0)) != RetStatus.Successfull)
			{
				SetStatusText(
					m_fingerDevice.GetLastError(),
					new Font("Arial", 10), 
					Color.Black
					);
				Cursor.Current = Cursors.Default;
				return false;
			}

			if ((m_fingerDevice.ProgramWiegand(1)) != RetStatus.Successfull)
			{
				SetStatusText(
					m_fingerDevice.GetLastError(),
					new Font("Arial", 10), 
					Color.Black
					);
				Cursor.Current = Cursors.Default;
				return false;
			}

			status = m_resources.GetString("programmed.Text");
			SetStatusText(
				status,
				new Font("Arial", 16), 
				Color.Blue
				);
			// Keeps the programmed message visible for a second before FinalizeCard replaces it.
			System.Threading.Thread.Sleep(1000);
			Cursor.Current = Cursors.Default;
			return true;
		}

		////////////////////////////////////////////////////////////////////////
		//  FinalizeCard() -
		////////////////////////////////////////////////////////////////////////
		private bool FinalizeCard()
		{
			Cursor.Current = Cursors.WaitCursor;
			string status = m_resources.GetString("finalizing.Text");
			SetStatusText(
				status,
				new Font("Arial", 16), 
				Color.Blue
				);

			int result;
			string userId = new String(' ', 40);
			string cardNum = new String(' ', 30);
			string[] templates = new string[2];

			// Re-reads the card after programming to show the stored card number and user ID;
			// empty finger strings keep the stored labels in the finger boxes.
			result = m_fingerDevice.GetCardTemplateInfo(ref userId, ref cardNum, ref templates);
			if(result < 0)
			{
				SetStatusText(
					m_fingerDevice.GetLastError(),
					new Font("Arial", 10), 
					Color.Black
					);
				Cursor.Current = Cursors.Default;
				return false;
			}

			if (result > 0)
			{
				SetUserInfo(cardNum, userId, "", "");
			}

			// Reached only when the re-read did not fail; on a negative result the card is left
			// unsecured.
			if ((m_fingerDevice.SecureCard()) != RetStatus.Successfull)
			{
				SetStatusText(
					m_fingerDevice.GetLastError(),
					new Font("Arial", 10), 
					Color.Black
					);
				return false;
			}

			// Same image OnTimer shows for a card that already holds prints.
			SetLockPicture(imageList1.Images[0]);

			status = m_resources.GetString("removeCard.Text");
			SetStatusText(
				status,
				new Font("Arial", 16), 
				Color.Blue
				);
			Cursor.Current = Cursors.Default;
			return true;
		}

		////////////////////////////////////////////////////////////////////////
		//  SetStatusText()
		////////////////////////////////////////////////////////////////////////
		private delegate void SetStatusTextCallback(string status, Font font, Color color);
		/// <summary>
		/// Called from the timer thread as well as the UI thread; Invoke re-enters this method
		/// synchronously on the UI thread, which then takes the else branch. A null font keeps the
		/// current one. Refresh repaints at once, since from a button handler the UI thread stays
		/// busy with card calls and would not paint until they finish.
		/// </summary>
		private void SetStatusText(string status, Font font, Color color)
		{ 
			if (statusText.InvokeRequired)
			{
				SetStatusTextCallback d = new SetStatusTextCallback(SetStatusText);
				this.Invoke(d, new object[] { status, font, color });
			}
			else
			{
				if (font != null)
				{
					statusText.Font = font;
				}
				statusText.ForeColor = color;
				statusText.Text = status;
				statusText.Refresh();
			}
		}

		////////////////////////////////////////////////////////////////////////
		//  SetCardInfo()
		////////////////////////////////////////////////////////////////////////
		private delegate void SetCardInfoCallback(string serialNum, string description);
		/// <summary>
		/// Shows the serial number and card type string from PresentCard; marshals like
		/// SetStatusText.
		/// </summary>
		private void SetCardInfo(string serialNum, string description)
		{ 
			if (serialNumText.InvokeRequired)
			{
				SetCardInfoCallback d = new SetCardInfoCallback(SetCardInfo);
				this.Invoke(d, new object[] { serialNum, description });
			}
			else
			{
				this.serialNumText.Text = serialNum;
				this.serialNumText.Refresh();
				this.cardTypeText.Text = description;
				this.cardTypeText.Refresh();
			}
		}

		////////////////////////////////////////////////////////////////////////
		//  SetUserInfo()
		////////////////////////////////////////////////////////////////////////
		private delegate void SetUserInfoCallback(string cardNum, string name, string pFinger, string sFinger);
		/// <summary>
		/// Card number and name are always overwritten; an empty finger string leaves that box
		/// untouched.
		/// </summary>
		private void SetUserInfo(string cardNum, string name, string pFinger, string sFinger)
		{ 
			if (cardNumText.InvokeRequired)
			{
				SetUserInfoCallback d = new SetUserInfoCallback(SetUserInfo);
				this.Invoke(d, new object[] { cardNum, name, pFinger, sFinger });
			}
			else
			{
				this.cardNumText.Text = cardNum;
				this.cardNumText.Refresh();
				this.cardNameText.Text = name;
				this.cardNameText.Refresh();
				if (pFinger != "")
				{
					this.pFingerText.Text = pFinger;
					this.pFingerText.Refresh();
				}
				if (sFinger != "")
				{
					this.sFingerText.Text = sFinger;
					this.sFingerText.Refresh();
				}
			}
		}

		////////////////////////////////////////////////////////////////////////
		//  SetLockPicture()
		////////////////////////////////////////////////////////////////////////
		private delegate void SetLockPictureCallback(Image img);
		/// <summary>
		/// Shows one of the imageList1 images; marshals like SetStatusText.
		/// </summary>
		private void SetLockPicture(Image  img)
		{ 
			if (lockPicture.InvokeRequired)
			{
				SetLockPictureCallback d = new SetLockPictureCallback(SetLockPicture);
				this.Invoke(d, new object[] { img });
			}
			else
			{
				lockPicture.Image = img;
				lockPicture.Refresh();
			}
		}

		////////////////////////////////////////////////////////////////////////
		//  SetEraseButtons() - set the enabled state of the two buttons
		////////////////////////////////////////////////////////////////////////
		private delegate void SetEraseButtonsCallback(bool enabled);
		/// <summary>
		/// Erase and program are always enabled or disabled together.
		/// </summary>
		private void SetEraseButtons(bool enabled)
		{ 
			if (eraseButton.InvokeRequired)
			{
				SetEraseButtonsCallback d = new SetEraseButtonsCallback(SetEraseButtons);
				this.Invoke(d, new object[] { enabled });
			}
			else
			{
				eraseButton.Enabled = enabled;
				programButton.Enabled = enabled;
			}
		}

		////////////////////////////////////////////////////////////////////////
		//  SetFingerText()
		////////////////////////////////////////////////////////////////////////
		private delegate void SetFingerTextCallback(string pstr, string sStr);
		/// <summary>
		/// An empty string for either argument leaves that box as it is, letting ProgramCard update
		/// one finger's status without touching the other.
		/// </summary>
		private void SetFingerText(string pStr, string sStr)
		{ 
			if (pFingerText.InvokeRequired)
			{
				SetFingerTextCallback d = new SetFingerTextCallback(SetFingerText);
				this.Invoke(d, new object[] { pStr, sStr });
			}
			else
			{
				if (pStr != "")
				{
					pFingerText.Text = pStr;
					pFingerText.Refresh();
				}
				if (sStr != "")
				{
					sFingerText.Text = sStr;
					sFingerText.Refresh();
				}
			}
		}
	}


}
