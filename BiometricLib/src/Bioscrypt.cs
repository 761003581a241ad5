/*
 * Drives a fingerprint reader and its smart-card slot through a native library called by P/Invoke,
 * and implements the FingerPrint operations on top of it: opening the serial link, enrolling and
 * verifying fingers against templates in the reader's store, listing and erasing those templates,
 * and copying templates and Wiegand words onto a card. InitComm must succeed first, because most
 * reader operations check the m_initialized flag it sets. Each native result goes into m_err,
 * which GetLastError turns into text, so that call must follow the failing operation. Card writes
 * get a key from Login, which asks for a password once and caches it in m_password. Capture leaves
 * scores in m_quality and m_content for GetCaptureQuality, and GetCardInfo leaves m_unitType for
 * EraseCard.
 */
namespace BiometricLib
{
	public class Bioscrypt : FingerPrint
	{
		/// <summary>
		/// Every extern below binds by entry-point name to the same native DLL and returns an int
		/// status. The DLL is loaded on the first call, so a missing DLL or entry point shows up as
		/// an exception at that call, which VerifyDLL relies on.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("BII_V1100.dll", EntryPoint = "BII_Open_PC_Comm")]
		public static extern int BII_Open_PC_Comm(int port);

		[System.Runtime.InteropServices.DllImport("BII_V1100.dll", EntryPoint = "BII_Close_PC_Comm")]
		public static extern int BII_Close_PC_Comm();

		[System.Runtime.InteropServices.DllImport("BII_V1100.dll", EntryPoint = "BII_ESI_Host_ModeEx")]
		public static extern int BII_ESI_Host_ModeEx(int async);

		[System.Runtime.InteropServices.DllImport("BII_V1100.dll", EntryPoint = "BII_ESI_Status")]
		public static extern int BII_ESI_Status();

		[System.Runtime.InteropServices.DllImport("BII_V1100.dll", EntryPoint = "BII_ESI_Version")]
		public static extern int BII_ESI_Version(ref Bioscrypt.Char_Array version);

		[System.Runtime.InteropServices.DllImport("BII_V1100.dll", EntryPoint = "BII_Set_Port_Comm_Params")]
		public static extern int BII_Set_Port_Comm_Params(int port, int baudRate, int stopBits, int async);

		/// <summary>
		/// Called with port -1 by AutoBaud. The baud value stays -1 unless the reader answered, so
		/// callers preset it to -1 and test it along with the return code.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("BII_V1100.dll", EntryPoint = "BII_Get_Port_Comm_Params")]
		public static extern int BII_Get_Port_Comm_Params(int port, ref int baudRate, ref int stop_bits);

		[System.Runtime.InteropServices.DllImport("BII_V1100.dll", EntryPoint = "BII_Set_PC_Baud_Rate")]
		public static extern int BII_Set_PC_Baud_Rate(int baudRate);

		[System.Runtime.InteropServices.DllImport("BII_V1100.dll", EntryPoint = "BII_Get_Current_NetID")]
		public static extern int BII_Get_Current_NetID();

		[System.Runtime.InteropServices.DllImport("BII_V1100.dll", EntryPoint = "BII_Get_Net_ID")]
		public static extern int BII_Get_Net_ID();

		[System.Runtime.InteropServices.DllImport("BII_V1100.dll", EntryPoint = "BII_Set_Net_ID")]
		public static extern int BII_Set_Net_ID(int nNetID, int async);

		[System.Runtime.InteropServices.DllImport("BII_V1100.dll", EntryPoint = "BII_Set_Current_NetID")]
		public static extern int BII_Set_Current_NetID(int netID);

		[System.Runtime.InteropServices.DllImport("BII_V1100.dll", EntryPoint = "BII_Status")]
		public static extern int BII_Status();

		[System.Runtime.InteropServices.DllImport("BII_V1100.dll", EntryPoint = "BII_Get_CM_Version")]
		public static extern int BII_Get_CM_Version(ref Bioscrypt.Char_Array version);

		[System.Runtime.InteropServices.DllImport("BII_V1100.dll", EntryPoint = "BII_Get_Kit_Version")]
		public static extern int BII_Get_Kit_Version(ref Bioscrypt.Char_Array version);

		[System.Runtime.InteropServices.DllImport("BII_V1100.dll", EntryPoint = "BII_Get_Serial_Number")]
		public static extern int BII_Get_Serial_Number(ref Bioscrypt.Char_Array serialNumber, int async);

		[System.Runtime.InteropServices.DllImport("BII_V1100.dll", EntryPoint = "BII_Get_Max_NTemplates")]
		public static extern int BII_Get_Max_NTemplates();

		[System.Runtime.InteropServices.DllImport("BII_V1100.dll", EntryPoint = "BII_Get_Num_Templates")]
		public static extern int BII_Get_Num_Templates();

		[System.Runtime.InteropServices.DllImport("BII_V1100.dll", EntryPoint = "BII_Get_Product_Type")]
		public static extern int BII_Get_Product_Type(ref Bioscrypt.Product_Type product);

		[System.Runtime.InteropServices.DllImport("BII_V1100.dll", EntryPoint = "BII_Get_Product_Name_From_Type")]
		public static extern int BII_Get_Product_Name_From_Type(uint type, ref Bioscrypt.Char_Array name);

		[System.Runtime.InteropServices.DllImport("BII_V1100.dll", EntryPoint = "BII_Full_Version")]
		public static extern int BII_Full_Version(ref Bioscrypt.Char_Array dll, ref Bioscrypt.Char_Array algorithm, ref Bioscrypt.Char_Array kernel, ref Bioscrypt.Char_Array pic);

		[System.Runtime.InteropServices.DllImport("BII_V1100.dll", EntryPoint = "BII_Version")]
		public static extern int BII_Version(ref Bioscrypt.Char_Array dll, ref Bioscrypt.Char_Array algorithm, ref Bioscrypt.Char_Array kernel);

		/// <summary>
		/// Must be paired with BII_Finish_FPREnroll_Transfer: Capture calls start, re-prompts the
		/// user, then calls finish to get the template and its quality and content scores.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("BII_V1100.dll", EntryPoint = "BII_Start_FPREnroll_Transfer")]
		public static extern int BII_Start_FPREnroll_Transfer(uint id);

		[System.Runtime.InteropServices.DllImport("BII_V1100.dll", EntryPoint = "BII_Send_Index_Template")]
		public static extern int BII_Send_Index_Template(ref Bioscrypt.BII_Template template, int option, int async);

		[System.Runtime.InteropServices.DllImport("BII_V1100.dll", EntryPoint = "BII_Finish_FPREnroll_Transfer")]
		public static extern int BII_Finish_FPREnroll_Transfer(ref Bioscrypt.BII_Template template, ref int quality, ref int content);

		[System.Runtime.InteropServices.DllImport("BII_V1100.dll", EntryPoint = "BII_Get_Template")]
		public static extern int BII_Get_Template(uint templateId, uint templateIndex, ref Bioscrypt.BII_Template template);

		[System.Runtime.InteropServices.DllImport("BII_V1100.dll", EntryPoint = "BII_Get_Template_Nx_Ny")]
		public static extern int BII_Get_Template_Nx_Ny(ref Bioscrypt.BII_Template template, ref int x, ref int y);

		[System.Runtime.InteropServices.DllImport("BII_V1100.dll", EntryPoint = "BII_Uncompress")]
		public static extern int BII_Uncompress(ref Bioscrypt.BII_Template template, global::System.IntPtr image);

		[System.Runtime.InteropServices.DllImport("BII_V1100.dll", EntryPoint = "BII_Get_Template_Admin_List")]
		public static extern int BII_Get_Template_Admin_List(global::System.IntPtr templateList, int option);

		/// <summary>
		/// Takes parallel native arrays of ids and indexes plus a count. DeleteSpecificIds passes
		/// one-element arrays with count 1, while DeleteAllIds passes two null pointers with count
		/// -1 for the whole store.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("BII_V1100.dll", EntryPoint = "BII_Erase_Templates")]
		public static extern int BII_Erase_Templates(global::System.IntPtr idList, global::System.IntPtr indexList, int number, int async);

		/// <summary>
		/// Verification is a two-step pair like enrollment: start with a stored template, then
		/// finish to get the match result and score.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("BII_V1100.dll", EntryPoint = "BII_Start_FPRVerify_Template")]
		public static extern int BII_Start_FPRVerify_Template(ref Bioscrypt.BII_Template template, int async);

		[System.Runtime.InteropServices.DllImport("BII_V1100.dll", EntryPoint = "BII_Finish_FPRVerify_Template")]
		public static extern int BII_Finish_FPRVerify_Template(ref int score, int async);

		[System.Runtime.InteropServices.DllImport("BII_V1100.dll", EntryPoint = "BII_ESI_Set_Store_Wiegand")]
		public static extern int BII_ESI_Set_Store_Wiegand(int storeWiegand, int async);

		[System.Runtime.InteropServices.DllImport("BII_V1100.dll", EntryPoint = "BII_Get_Wiegand")]
		public static extern int BII_Get_Wiegand(ref Bioscrypt.BII_Wiegand_Struct wiegand);

		/// <summary>
		/// The struct is passed by value here, unlike BII_Get_Wiegand, which fills one by
		/// reference. InitWiegand uses the two as a read-modify-write pair.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("BII_V1100.dll", EntryPoint = "BII_Set_Wiegand")]
		public static extern int BII_Set_Wiegand(Bioscrypt.BII_Wiegand_Struct wiegand, int async);

		[System.Runtime.InteropServices.DllImport("BII_V1100.dll", EntryPoint = "BII_ESI_Is_SmartCard_Present")]
		public static extern int BII_ESI_Is_SmartCard_Present();

		[System.Runtime.InteropServices.DllImport("BII_V1100.dll", EntryPoint = "BII_ESI_Get_Smartcard_Manufacturer_Info")]
		public static extern int BII_ESI_Get_Smartcard_Manufacturer_Info(global::System.IntPtr info);

		[System.Runtime.InteropServices.DllImport("BII_V1100.dll", EntryPoint = "BII_ESI_Get_Unit_Type")]
		public static extern int BII_ESI_Get_Unit_Type(ref int unitType);

		[System.Runtime.InteropServices.DllImport("BII_V1100.dll", EntryPoint = "BII_ESI_IClass_Get_Smartcard_InfoEx")]
		public static extern int BII_ESI_IClass_Get_Smartcard_InfoEx(uint pageSelect, ref Bioscrypt.BII_IClass_Smartcard_Info info);

		[System.Runtime.InteropServices.DllImport("BII_V1100.dll", EntryPoint = "BII_ESI_Get_Num_Templates")]
		public static extern int BII_ESI_Get_Num_Templates();

		[System.Runtime.InteropServices.DllImport("BII_V1100.dll", EntryPoint = "BII_ESI_Get_Template_Admin_List")]
		public static extern int BII_ESI_Get_Template_Admin_List(global::System.IntPtr list);

		/// <summary>
		/// primaryKey is the 32-byte card key buffer that callers copy from m_password after Login
		/// succeeds.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("BII_V1100.dll", EntryPoint = "BII_ESI_Get_Template")]
		public static extern int BII_ESI_Get_Template(global::System.IntPtr primaryKey, int templateNumber, int templateIndex, ref Bioscrypt.BII_Template template);

		[System.Runtime.InteropServices.DllImport("BII_V1100.dll", EntryPoint = "BII_ESI_Unsecure_Smartcard")]
		public static extern int BII_ESI_Unsecure_Smartcard(global::System.IntPtr primaryKey, int code, int async);

		[System.Runtime.InteropServices.DllImport("BII_V1100.dll", EntryPoint = "BII_ESI_Send_Index_Template")]
		public static extern int BII_ESI_Send_Index_Template(global::System.IntPtr primaryKey, ref Bioscrypt.BII_Template template, int option, int async);

		[System.Runtime.InteropServices.DllImport("BII_V1100.dll", EntryPoint = "BII_ESI_Reset_Smartcard_Layout")]
		public static extern int BII_ESI_Reset_Smartcard_Layout(global::System.IntPtr primaryKey, int async);

		[System.Runtime.InteropServices.DllImport("BII_V1100.dll", EntryPoint = "BII_ESI_IClass_Reset_Page_Offset")]
		public static extern int BII_ESI_IClass_Reset_Page_Offset(global::System.IntPtr primaryKey, int async);

		[System.Runtime.InteropServices.DllImport("BII_V1100.dll", EntryPoint = "BII_ESI_IClass_Reset_Page_Layout")]
		public static extern int BII_ESI_IClass_Reset_Page_Layout(global::System.IntPtr primaryKey, int async);

		[System.Runtime.InteropServices.DllImport("BII_V1100.dll", EntryPoint = "BII_ESI_Set_Wiegand_String")]
		public static extern int BII_ESI_Set_Wiegand_String(int templateNum, global::System.IntPtr primaryKey, global::System.IntPtr WiegandString, int async);

		[System.Runtime.InteropServices.DllImport("BII_V1100.dll", EntryPoint = "BII_ESI_Secure_Smartcard")]
		public static extern int BII_ESI_Secure_Smartcard(int async);

		[System.Runtime.InteropServices.DllImport("BII_V1100.dll", EntryPoint = "BII_ESI_Get_Wiegand_String")]
		public static extern int BII_ESI_Get_Wiegand_String(int templateNum, global::System.IntPtr wiegand);

		[System.Runtime.InteropServices.DllImport("BII_V1100.dll", EntryPoint = "BII_ESI_Erase_Templates")]
		public static extern int BII_ESI_Erase_Templates(global::System.IntPtr primaryKey, int code, int async);

		[System.Runtime.InteropServices.DllImport("BII_V1100.dll", EntryPoint = "BII_ESI_Erase_Wiegand_String")]
		public static extern int BII_ESI_Erase_Wiegand_String(int templateNum, global::System.IntPtr primaryKey, int async);

		/// <summary>
		/// Loads the localized string table used for every prompt and label, and keeps the host
		/// form, which positions the message boxes and is hidden while Accept's dialog runs.
		/// </summary>
		public Bioscrypt(global::System.Windows.Forms.Form frm)
		{
			MiscRoutines miscRoutines = new MiscRoutines();
			string fileName = "BiometricLib.Strings";
			this.m_resources = miscRoutines.GetLanguageResource(fileName);
			this.m_form = frm;
			// The bound is GetUpperBound(0) + 1, which is 64 for the 64-byte password array, so
			// every byte of the key buffer starts at zero until Login fills it.
			for (int i = this.m_password.GetUpperBound(0) + 1, j = 0; j < i; j++)
			{
				this.m_password[j] = 0;
			}
		}

		/// <summary>
		/// Any cheap native call forces the DLL to load. Only an exception counts as failure, so a
		/// negative device status still returns true here. The catch shows the localized
		/// missing-DLL message in a modal box.
		/// </summary>
		public override bool VerifyDLL()
		{
			bool result;
			try
			{
				Bioscrypt.BII_ESI_Status();
				result = true;
			}
			catch
			{
				string message = this.m_resources.GetString("MissingBioScryptDLL.Text");
				string caption = this.m_resources.GetString("CCUREIDCapture.Text");
				global::System.Windows.Forms.MessageBox.Show(message, caption, global::System.Windows.Forms.MessageBoxButtons.OK, global::System.Windows.Forms.MessageBoxIcon.Hand);
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Opens the port, settles the baud rate, aligns the network id, and then uses one final
		/// BII_Status probe to decide success. Every failure path ends in Quit, so the port is not
		/// left open. baud 0 means autodetect. Any other value is forced: for example, baud 19200
		/// with a reader at 57600 makes ForceBaud detect 57600, reprogram the reader to 19200, and
		/// then switch the PC side.
		/// </summary>
		public override RetStatus InitComm()
		{
			this.m_err = Bioscrypt.BII_Open_PC_Comm(this.port);
			if (this.m_err >= 0)
			{
				RetStatus retStatus;
				if (this.baud == 0)
				{
					int stopBits = 0;
					int detectedBaud = 0;
					retStatus = this.AutoBaud(ref detectedBaud, ref stopBits);
				}
				else
				{
					retStatus = this.ForceBaud(this.baud);
					// Up to 40 status polls, each failed poll followed by another ForceBaud.
					// retStatus holds the last ForceBaud result even if every poll failed, and the
					// status check after SetNetId still decides the outcome.
					for (int i = 0; i < 40; i++)
					{
						this.m_err = Bioscrypt.BII_Status();
						if (this.m_err >= 0)
						{
							break;
						}
						retStatus = this.ForceBaud(this.baud);
					}
				}
				if (retStatus == RetStatus.Successfull)
				{
					// SetNetId always returns Successfull, so the BII_Status result on the next
					// line is what actually sets m_initialized.
					retStatus = this.SetNetId();
					this.m_err = Bioscrypt.BII_Status();
					if (this.m_err >= 0)
					{
						this.m_initialized = true;
						return RetStatus.Successfull;
					}
				}
			}
			this.Quit();
			return RetStatus.Failure;
		}

		/// <summary>
		/// Passes 0 to host mode before closing the port. Exceptions are swallowed so this can run
		/// from InitComm's failure path, or when the DLL is absent.
		/// </summary>
		public override void Quit()
		{
			try
			{
				Bioscrypt.BII_ESI_Host_ModeEx(0);
				Bioscrypt.BII_Close_PC_Comm();
			}
			catch
			{
			}
		}

		/// <summary>
		/// The guards run in a fixed order (site password, initialized, card number, finger 0 to
		/// 9), and each sets its own local code 4, 5, 6 or 7 that GetLastError later maps. They
		/// return before any window is created.
		/// </summary>
		public override RetStatus Capture(int finger, bool duressFlag)
		{
			if (this.sitePassword != "123")
			{
				this.m_err = 4;
				return RetStatus.Failure;
			}
			if (!this.m_initialized)
			{
				this.m_err = 5;
				return RetStatus.Failure;
			}
			if (this.cardNum < 0)
			{
				this.m_err = 6;
				return RetStatus.Failure;
			}
			if (finger < 0 | finger > 9)
			{
				this.m_err = 7;
				return RetStatus.Failure;
			}
			frmMessageBox messageBox = new frmMessageBox();
			messageBox.StartPosition = global::System.Windows.Forms.FormStartPosition.Manual;
			messageBox.msgText.Text = this.m_resources.GetString("placeFinger.Text");
			messageBox.Location = this.m_form.Location;
			// Puts the box 36 px left of the host form and about halfway down it. A form at (100,
			// 200) with height 400 gives (64, 364). This replaces the plain copy of the form
			// location on the previous line.
			messageBox.Location = new global::System.Drawing.Point(this.m_form.Location.X - 36, this.m_form.Location.Y + this.m_form.Size.Height / 2 - 36);
			messageBox.Show();
			messageBox.Refresh();
			// Unlike most checks here, this one needs a strictly positive result: a zero return
			// from the enroll start is treated as failure.
			this.m_err = Bioscrypt.BII_Start_FPREnroll_Transfer((uint)this.cardNum);
			if (this.m_err > 0)
			{
				messageBox.msgText.Text = this.m_resources.GetString("removeFinger.Text");
				messageBox.Refresh();
				Bioscrypt.BII_Template bii_Template = default(Bioscrypt.BII_Template);
				// The quality and content scores are written straight into the fields by
				// reference, so GetCaptureQuality reflects the latest enrollment. The ref
				// marshalling is also what gives the template its 16-byte name array, which the
				// name loop below writes into.
				this.m_err = Bioscrypt.BII_Finish_FPREnroll_Transfer(ref bii_Template, ref this.m_quality, ref this.m_content);
				if (this.m_err >= 0)
				{
					// finger is already checked to be 0 to 9, so the byte conversion cannot
					// overflow. A duress enrollment adds 16, so finger 3 is stored as 19.
					// GetCardTemplateInfo tests that bit to label duress fingers.
					bii_Template.finger = global::System.Convert.ToByte(finger);
					if (duressFlag)
					{
						bii_Template.finger += 16;
					}
					// index keeps the plain finger number without the duress bit. GetImage,
					// GetName, Verify and ProgramFinger look templates up by (card number,
					// finger), which matches this index.
					bii_Template.index = global::System.Convert.ToByte(finger);
					// id and employeeId are both the card number, so every finger enrolled for one
					// card shares one id and differs only by index.
					bii_Template.employeeId = (uint)this.cardNum;
					bii_Template.id = (uint)this.cardNum;
					// The name is cut to the 16-byte name field. Each char is cast to a byte,
					// which keeps only its low 8 bits for characters above 255.
					int nameLength = global::System.Math.Min(this.cardName.Length, 16);
					// Copying stops early if the name contains a NUL character, leaving the rest
					// of the field as the device returned it.
					for (int i = 0; i < nameLength; i++)
					{
						bii_Template.name[i] = (byte)this.cardName[i];
						if (bii_Template.name[i] == 0)
						{
							break;
						}
					}
					// A terminator is written only when the name is shorter than 16 bytes. A
					// 16-character name fills the field with no NUL after it.
					if (nameLength < 16)
					{
						bii_Template.name[nameLength] = 0;
					}
					// Stores the finished template in the reader's own template store (option 0,
					// synchronous), not on a card. ProgramFinger later reads it back from there.
					this.m_err = Bioscrypt.BII_Send_Index_Template(ref bii_Template, 0, 0);
					if (this.m_err >= 0)
					{
						// The waits block the calling thread: 1 s before the quality text appears
						// and 1.7 s while it shows, then the box is disposed.
						global::System.Threading.Thread.Sleep(1000);
						// These two buffers are only out parameters. GetCaptureQuality replaces
						// them with the percentage strings, and only its returned label text is
						// displayed.
						string pstrQuality = new string(' ', 20);
						string pstrContent = new string(' ', 20);
						messageBox.msgText.Text = this.GetCaptureQuality(ref pstrQuality, ref pstrContent);
						messageBox.Refresh();
						global::System.Threading.Thread.Sleep(1700);
						messageBox.Dispose();
						return RetStatus.Successfull;
					}
				}
			}
			// Every failure after the box was shown lands here. The box shows the text for
			// whichever native call last set m_err.
			messageBox.msgText.Text = this.GetLastError();
			messageBox.Refresh();
			global::System.Threading.Thread.Sleep(1700);
			messageBox.Dispose();
			return RetStatus.Failure;
		}

		/// <summary>
		/// Formats the scores saved by the last Capture. For example, m_quality 72 and m_content 15
		/// give quality "72%", content "15%", and a return of the highQuality and lowContent texts
		/// joined by a comma and two spaces. Before any capture, both fields are 0.
		/// </summary>
		public override string GetCaptureQuality(ref string quality, ref string content)
		{
			quality = this.m_quality.ToString() + "%";
			content = this.m_content.ToString() + "%";
			string qualityLabel = this.Quality2String(this.m_quality);
			string contentLabel = this.Content2String(this.m_content);
			return qualityLabel + ",  " + contentLabel;
		}

		/// <summary>
		/// Pre-fills every slot with -1 so unused slots are marked, then copies the given fingers
		/// in order. fingers must hold boxed ints and no more items than m_fingerIndexes has slots,
		/// or the cast or the index throws. The host form is hidden while the modal dialog runs,
		/// and only an OK result counts as success.
		/// </summary>
		public override RetStatus Accept(global::System.Collections.ArrayList fingers)
		{
			frmFingerCard fingerCardForm = new frmFingerCard(this);
			for (int i = 0; i < fingerCardForm.m_fingerIndexes.Length; i++)
			{
				fingerCardForm.m_fingerIndexes[i] = -1;
			}
			for (int j = 0; j < fingers.Count; j++)
			{
				fingerCardForm.m_fingerIndexes[j] = (int)fingers[j];
			}
			this.m_form.Hide();
			global::System.Windows.Forms.DialogResult dialogResult = fingerCardForm.ShowDialog();
			this.m_form.Show();
			if (dialogResult == global::System.Windows.Forms.DialogResult.OK)
			{
				return RetStatus.Successfull;
			}
			return RetStatus.Failure;
		}

		/// <summary>
		/// Guards run in a different order from Capture's: card number, finger, then
		/// initialization. The template is fetched by (card number, finger index). Its dimensions
		/// come from Nx_Ny, it is uncompressed into a width*height byte buffer, and the buffer is
		/// turned into a DIB and then a Bitmap. On any failure the result is null and m_err holds
		/// the cause.
		/// </summary>
		public override global::System.Drawing.Bitmap GetImage(int cardNum, int finger)
		{
			global::System.Drawing.Bitmap result = null;
			if (cardNum < 0)
			{
				this.m_err = 6;
				return null;
			}
			if (finger < 0 | finger > 9)
			{
				this.m_err = 7;
				return null;
			}
			if (!this.m_initialized)
			{
				this.m_err = 5;
				return null;
			}
			Bioscrypt.BII_Template bii_Template = default(Bioscrypt.BII_Template);
			this.m_err = Bioscrypt.BII_Get_Template((uint)cardNum, (uint)finger, ref bii_Template);
			int width = 0;
			int height = 0;
			if (this.m_err > 0)
			{
				this.m_err = Bioscrypt.BII_Get_Template_Nx_Ny(ref bii_Template, ref width, ref height);
				// One byte per pixel, so a 256 x 300 template needs 76,800 bytes. The buffer is
				// freed whether or not Uncompress succeeds.
				global::System.IntPtr pixels = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(global::System.Runtime.InteropServices.Marshal.SizeOf<byte>(0) * width * height);
				this.m_err = Bioscrypt.BII_Uncompress(ref bii_Template, pixels);
				if (this.m_err > 0)
				{
					// The intermediate DIB is freed right after ToBitmap, so the returned Bitmap
					// must not depend on that memory.
					global::System.IntPtr dib = this.CreateDib(pixels, width, height);
					result = this.ToBitmap(dib);
					global::System.Runtime.InteropServices.Marshal.FreeHGlobal(dib);
				}
				global::System.Runtime.InteropServices.Marshal.FreeHGlobal(pixels);
			}
			return result;
		}

		/// <summary>
		/// Uses the same guards and lookup as GetImage but returns only the stored name, decoded by
		/// MsgToString. Any failure returns "" with m_err set.
		/// </summary>
		public override string GetName(int cardNum, int finger)
		{
			string result = "";
			if (cardNum < 0)
			{
				this.m_err = 6;
				return "";
			}
			if (finger < 0 | finger > 9)
			{
				this.m_err = 7;
				return "";
			}
			if (!this.m_initialized)
			{
				this.m_err = 5;
				return "";
			}
			Bioscrypt.BII_Template bii_Template = default(Bioscrypt.BII_Template);
			this.m_err = Bioscrypt.BII_Get_Template((uint)cardNum, (uint)finger, ref bii_Template);
			if (this.m_err > 0)
			{
				result = this.MsgToString(bii_Template.name);
			}
			return result;
		}

		/// <summary>
		/// Queries the product type, serial number and several version strings in turn. Each call
		/// overwrites m_err, so afterwards it holds the BII_ESI_Version result. Once initialized,
		/// the method returns Successfull whatever those calls returned.
		/// </summary>
		public override RetStatus GetDeviceInfo()
		{
			if (!this.m_initialized)
			{
				this.m_err = 5;
				return RetStatus.Failure;
			}
			Bioscrypt.Product_Type product = default(Bioscrypt.Product_Type);
			this.m_err = Bioscrypt.BII_Get_Product_Type(ref product);
			Bioscrypt.Char_Array name = default(Bioscrypt.Char_Array);
			if (this.m_err >= 0)
			{
				this.m_err = Bioscrypt.BII_Get_Product_Name_From_Type(product.type, ref name);
				if (this.m_err >= 0)
				{
					new string(name.characters);
				}
				if (product.mode == 0U)
				{
					this.m_resources.GetString("oneToOne.Text");
				}
				else if (product.mode == 1U)
				{
					this.m_resources.GetString("searching.Text");
				}
			}
			Bioscrypt.Char_Array serialNumber = default(Bioscrypt.Char_Array);
			this.m_err = Bioscrypt.BII_Get_Serial_Number(ref serialNumber, 0);
			if (this.m_err >= 0)
			{
				new string(serialNumber.characters);
			}
			Bioscrypt.Char_Array dll = default(Bioscrypt.Char_Array);
			Bioscrypt.Char_Array algorithm = default(Bioscrypt.Char_Array);
			Bioscrypt.Char_Array kernel = default(Bioscrypt.Char_Array);
			Bioscrypt.Char_Array pic = default(Bioscrypt.Char_Array);
			// The full version call, which adds a fourth string, is tried first. It must return a
			// positive value, and anything else falls back to the three-string BII_Version.
			this.m_err = Bioscrypt.BII_Full_Version(ref dll, ref algorithm, ref kernel, ref pic);
			if (this.m_err > 0)
			{
				new string(dll.characters);
				new string(algorithm.characters);
				new string(kernel.characters);
				new string(pic.characters);
			}
			else
			{
				this.m_err = Bioscrypt.BII_Version(ref dll, ref algorithm, ref kernel);
				if (this.m_err >= 0)
				{
					new string(dll.characters);
					new string(algorithm.characters);
					new string(kernel.characters);
				}
			}
			Bioscrypt.Char_Array version = default(Bioscrypt.Char_Array);
			this.m_err = Bioscrypt.BII_Get_CM_Version(ref version);
			if (this.m_err >= 0)
			{
				new string(version.characters);
			}
			Bioscrypt.Char_Array version2 = default(Bioscrypt.Char_Array);
			this.m_err = Bioscrypt.BII_Get_Kit_Version(ref version2);
			if (this.m_err >= 0)
			{
				new string(version2.characters);
			}
			Bioscrypt.Char_Array version3 = default(Bioscrypt.Char_Array);
			this.m_err = Bioscrypt.BII_ESI_Version(ref version3);
			if (this.m_err >= 0)
			{
				new string(version3.characters);
			}
			return RetStatus.Successfull;
		}

		/// <summary>
		/// Only m_err is translated. Because nearly every method overwrites it, the text describes
		/// the most recent operation, including local codes such as 5 for not initialized.
		/// </summary>
		public override string GetLastError()
		{
			BioErrors bioErrors = new BioErrors();
			return bioErrors.Error2String(this.m_err);
		}

		/// <summary>
		/// Same as GetAllIds: both check initialization and delegate to GetIds, where an id of -1
		/// matches every template. When not initialized, this returns -1 with m_err 5 and leaves
		/// num untouched.
		/// </summary>
		public override int GetSpecificIds(global::System.Collections.ArrayList idList, global::System.Collections.ArrayList indexList, int id, ref int num)
		{
			if (!this.m_initialized)
			{
				this.m_err = 5;
				return -1;
			}
			return this.GetIds(idList, indexList, id, ref num);
		}

		/// <summary>
		/// GetIds returns the reader's template capacity, while num receives the number of stored
		/// templates, not the number of matches added to the lists.
		/// </summary>
		public override int GetAllIds(global::System.Collections.ArrayList idList, global::System.Collections.ArrayList indexList, int cardNum, ref int num)
		{
			if (!this.m_initialized)
			{
				this.m_err = 5;
				return -1;
			}
			return this.GetIds(idList, indexList, cardNum, ref num);
		}

		/// <summary>
		/// idList and indexList are parallel lists of boxed ints, as filled by GetIds. A
		/// non-negative index erases just that pair. A negative index erases every pair one call at
		/// a time and stops at the first negative result. With a negative index and empty lists, no
		/// call is made and the result depends on whatever m_err already held.
		/// </summary>
		public override RetStatus DeleteSpecificIds(global::System.Collections.ArrayList idList, global::System.Collections.ArrayList indexList, int index)
		{
			if (!this.m_initialized)
			{
				this.m_err = 5;
				return RetStatus.Failure;
			}
			int cb = 0;
			// SizeOf<int> is 4, so each buffer holds exactly one Int32. The same two buffers are
			// rewritten for every erase in the loop below.
			global::System.IntPtr idBuffer = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(global::System.Runtime.InteropServices.Marshal.SizeOf<int>(cb));
			global::System.IntPtr indexBuffer = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(global::System.Runtime.InteropServices.Marshal.SizeOf<int>(cb));
			if (index >= 0)
			{
				global::System.Runtime.InteropServices.Marshal.WriteInt32(idBuffer, (int)idList[index]);
				global::System.Runtime.InteropServices.Marshal.WriteInt32(indexBuffer, (int)indexList[index]);
				this.m_err = Bioscrypt.BII_Erase_Templates(idBuffer, indexBuffer, 1, 0);
			}
			else
			{
				int idCount = idList.Count;
				for (int i = 0; i < idCount; i++)
				{
					global::System.Runtime.InteropServices.Marshal.WriteInt32(idBuffer, (int)idList[i]);
					global::System.Runtime.InteropServices.Marshal.WriteInt32(indexBuffer, (int)indexList[i]);
					this.m_err = Bioscrypt.BII_Erase_Templates(idBuffer, indexBuffer, 1, 0);
					if (this.m_err < 0)
					{
						break;
					}
				}
			}
			global::System.Runtime.InteropServices.Marshal.FreeHGlobal(idBuffer);
			global::System.Runtime.InteropServices.Marshal.FreeHGlobal(indexBuffer);
			if (this.m_err >= 0)
			{
				return RetStatus.Successfull;
			}
			return RetStatus.Failure;
		}

		public override RetStatus DeleteAllIds()
		{
			if (!this.m_initialized)
			{
				this.m_err = 5;
				return RetStatus.Failure;
			}
			// Null pointers with a count of -1 ask for the whole store, with no id list.
			this.m_err = Bioscrypt.BII_Erase_Templates(global::System.IntPtr.Zero, global::System.IntPtr.Zero, -1, 0);
			if (this.m_err >= 0)
			{
				return RetStatus.Successfull;
			}
			return RetStatus.Failure;
		}

		/// <summary>
		/// Only initialization is checked, not the card number or finger range. The stored template
		/// for (card number, finger) is loaded, and a live finger is compared against it through
		/// the start and finish pair.
		/// </summary>
		public override RetStatus Verify(int cardNum, int finger)
		{
			if (!this.m_initialized)
			{
				this.m_err = 5;
				return RetStatus.Failure;
			}
			frmMessageBox messageBox = new frmMessageBox();
			messageBox.StartPosition = global::System.Windows.Forms.FormStartPosition.Manual;
			messageBox.msgText.Text = this.m_resources.GetString("placeFinger.Text");
			messageBox.Location = this.m_form.Location;
			messageBox.Location = new global::System.Drawing.Point(this.m_form.Location.X - 36, this.m_form.Location.Y + this.m_form.Size.Height / 2 - 36);
			messageBox.Show();
			messageBox.Refresh();
			Bioscrypt.BII_Template bii_Template = default(Bioscrypt.BII_Template);
			this.m_err = Bioscrypt.BII_Get_Template((uint)cardNum, (uint)finger, ref bii_Template);
			if (this.m_err >= 0)
			{
				this.m_err = Bioscrypt.BII_Start_FPRVerify_Template(ref bii_Template, 0);
				if (this.m_err >= 0)
				{
					messageBox.msgText.Text = this.m_resources.GetString("removeFinger.Text");
					messageBox.Refresh();
					int score = 0;
					this.m_err = Bioscrypt.BII_Finish_FPRVerify_Template(ref score, 0);
					if (this.m_err >= 0)
					{
						global::System.Threading.Thread.Sleep(1000);
						// A non-negative finish result splits in two: 0 shows the Failed text and
						// returns Failure, while a positive value shows Passed. Negative results
						// go to the error display below.
						if (this.m_err == 0)
						{
							messageBox.msgText.Text = this.m_resources.GetString("Failed.Text");
							messageBox.Refresh();
							global::System.Threading.Thread.Sleep(1500);
							messageBox.Dispose();
							return RetStatus.Failure;
						}
						messageBox.msgText.Text = this.m_resources.GetString("Passed.Text");
						messageBox.Refresh();
						global::System.Threading.Thread.Sleep(1500);
						messageBox.Dispose();
						return RetStatus.Successfull;
					}
				}
			}
			string errorText = this.GetLastError();
			messageBox.msgText.Text = errorText;
			messageBox.Refresh();
			global::System.Threading.Thread.Sleep(1700);
			messageBox.Dispose();
			return RetStatus.Failure;
		}

		/// <summary>
		/// Only a positive result means a card is present. Zero and errors both return Failure,
		/// with the code kept in m_err.
		/// </summary>
		public override RetStatus IsCardPresent()
		{
			this.m_err = Bioscrypt.BII_ESI_Is_SmartCard_Present();
			if (this.m_err > 0)
			{
				return RetStatus.Successfull;
			}
			return RetStatus.Failure;
		}

		/// <summary>
		/// Reads 8 bytes of manufacturer data and returns them as a hex string. type receives 0 on
		/// any later error, 1 when the unit type is 1, and otherwise numApplicationAreas from the
		/// iClass info. m_unitType is overwritten along the way, and EraseCard later branches on
		/// it, so this must run for the current card first.
		/// </summary>
		public override string GetCardInfo(ref int type)
		{
			byte[] manufacturerInfo = new byte[8];
			byte b = 0;
			global::System.IntPtr infoBuffer = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(global::System.Runtime.InteropServices.Marshal.SizeOf<byte>(b) * 8);
			this.m_err = Bioscrypt.BII_ESI_Get_Smartcard_Manufacturer_Info(infoBuffer);
			if (this.m_err < 0)
			{
				type = 0;
				global::System.Runtime.InteropServices.Marshal.FreeHGlobal(infoBuffer);
				return "";
			}
			global::System.Runtime.InteropServices.Marshal.Copy(infoBuffer, manufacturerInfo, 0, global::System.Runtime.InteropServices.Marshal.SizeOf<byte>(b) * 8);
			// Each byte is written as two upper-case hex digits right-aligned in width 2, and the
			// padding spaces then become zeros. Bytes 0x0A and 0xFF give "0A" and "FF", so the
			// full string is 16 characters.
			string manufacturerInfoHex = string.Format("{0,2:X}{1,2:X}{2,2:X}{3,2:X}{4,2:X}{5,2:X0}{6,2:X}{7,2:X}", new object[]
			{
				manufacturerInfo[0],
				manufacturerInfo[1],
				manufacturerInfo[2],
				manufacturerInfo[3],
				manufacturerInfo[4],
				manufacturerInfo[5],
				manufacturerInfo[6],
				manufacturerInfo[7]
			}).Replace(" ", "0");
			global::System.Runtime.InteropServices.Marshal.FreeHGlobal(infoBuffer);
			// The unit type is written straight into the field by reference. If this call fails,
			// the field may already have changed and type is set to 0.
			this.m_err = Bioscrypt.BII_ESI_Get_Unit_Type(ref this.m_unitType);
			if (this.m_err < 0)
			{
				type = 0;
				return manufacturerInfoHex;
			}
			if (this.m_unitType == 1)
			{
				type = 1;
				return manufacturerInfoHex;
			}
			Bioscrypt.BII_IClass_Smartcard_Info bii_IClass_Smartcard_Info = default(Bioscrypt.BII_IClass_Smartcard_Info);
			this.m_err = Bioscrypt.BII_ESI_IClass_Get_Smartcard_InfoEx(0U, ref bii_IClass_Smartcard_Info);
			if (this.m_err < 0)
			{
				this.m_unitType = 0;
				type = 0;
				return manufacturerInfoHex;
			}
			this.m_unitType = global::System.Convert.ToInt32(bii_IClass_Smartcard_Info.numApplicationAreas);
			type = this.m_unitType;
			return manufacturerInfoHex;
		}

		/// <summary>
		/// Returns the number of fingers listed, 0 when the card holds none, or -1 on error.
		/// fingers must be pre-sized by the caller. cardNumber and name are overwritten for each
		/// template, so they end up holding the last template's values.
		/// </summary>
		public override int GetCardTemplateInfo(ref string name, ref string cardNumber, ref string[] fingers)
		{
			this.m_err = Bioscrypt.BII_ESI_Get_Num_Templates();
			// A count result of -750 is not treated as an error, but as a value of 0 or below it
			// then returns 0 on the next check.
			if (this.m_err < 0 & this.m_err != -750)
			{
				return -1;
			}
			if (this.m_err <= 0)
			{
				return 0;
			}
			int templateCount = this.m_err;
			// The cap uses Length. With a 10-slot array, at most 10 templates are listed.
			if (templateCount > fingers.Length)
			{
				templateCount = fingers.Length;
			}
			// The buffer holds two ints per template: templateCount * 4 * 2 bytes, so 3 templates
			// take 24 bytes. templateCount has already been capped to the length of the caller's
			// fingers array.
			global::System.IntPtr buffer = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(global::System.Runtime.InteropServices.Marshal.SizeOf<int>(templateCount) * templateCount * 2);
			this.m_err = Bioscrypt.BII_ESI_Get_Template_Admin_List(buffer);
			if (this.m_err < 0)
			{
				global::System.Runtime.InteropServices.Marshal.FreeHGlobal(buffer);
				return -1;
			}
			Bioscrypt.BII_Template bii_Template = default(Bioscrypt.BII_Template);
			// Login runs only after the admin list has been read. On cancel, m_err becomes 15 and
			// -1 is returned.
			if (this.Login() != RetStatus.Successfull)
			{
				this.m_err = 15;
				return -1;
			}
			byte b = 0;
			global::System.IntPtr cardKey = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(global::System.Runtime.InteropServices.Marshal.SizeOf<byte>(b) * 32);
			// Only the first 32 of the 64 password bytes form the card key passed to the native
			// card calls.
			global::System.Runtime.InteropServices.Marshal.Copy(this.m_password, 0, cardKey, global::System.Runtime.InteropServices.Marshal.SizeOf<byte>(b) * 32);
			int address = (int)buffer;
			for (int i = 0; i < templateCount; i++)
			{
				// Each record is two Int32 values: the template number, then a second word whose
				// byte at offset 3 is taken as the finger index. Record i therefore has its number
				// at buffer+8*i and its index byte at buffer+8*i+7.
				int templateNumber = global::System.Runtime.InteropServices.Marshal.ReadInt32((global::System.IntPtr)address);
				address += global::System.Runtime.InteropServices.Marshal.SizeOf<int>(address);
				int fingerIndex = global::System.Runtime.InteropServices.Marshal.ReadByte((global::System.IntPtr)(address + 3));
				address += global::System.Runtime.InteropServices.Marshal.SizeOf<int>(address);
				this.m_err = Bioscrypt.BII_ESI_Get_Template(cardKey, templateNumber, fingerIndex, ref bii_Template);
				if (this.m_err < 0)
				{
					global::System.Runtime.InteropServices.Marshal.FreeHGlobal(buffer);
					global::System.Runtime.InteropServices.Marshal.FreeHGlobal(cardKey);
					return -1;
				}
				cardNumber = bii_Template.id.ToString();
				name = this.MsgToString(bii_Template.name);
				// The finger byte is printed raw, so a duress finger 3 shows as 19, with the
				// localized duress text added because bit 16 is set.
				string fingerText = cardNumber + "  " + bii_Template.finger.ToString();
				if ((bii_Template.finger & 16) != 0)
				{
					fingerText = fingerText + "  " + this.m_resources.GetString("duress.Text");
				}
				fingers[i] = fingerText;
			}
			global::System.Runtime.InteropServices.Marshal.FreeHGlobal(buffer);
			global::System.Runtime.InteropServices.Marshal.FreeHGlobal(cardKey);
			buffer = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(global::System.Runtime.InteropServices.Marshal.SizeOf<uint>(0U) * 2);
			address = (int)buffer;
			this.m_err = Bioscrypt.BII_ESI_Get_Wiegand_String(0, buffer);
			if (this.m_err >= 0)
			{
				global::System.Runtime.InteropServices.Marshal.ReadInt32((global::System.IntPtr)address);
				address += global::System.Runtime.InteropServices.Marshal.SizeOf<int>(address);
				global::System.Runtime.InteropServices.Marshal.ReadInt32((global::System.IntPtr)address);
			}
			global::System.Runtime.InteropServices.Marshal.FreeHGlobal(buffer);
			return templateCount;
		}

		/// <summary>
		/// Needs a cached or fresh login, uses the first 32 password bytes as the key, and
		/// unsecures the card with code 3. A -750 result there is let through. The next step
		/// depends on m_unitType from the last GetCardInfo: 1, 2 and 16 each run different native
		/// resets, and any other value skips straight to the final check.
		/// </summary>
		public override RetStatus EraseCard()
		{
			if (this.Login() != RetStatus.Successfull)
			{
				this.m_err = 0;
				return RetStatus.Failure;
			}
			if (this.Login() != RetStatus.Successfull)
			{
				this.m_err = 15;
				return RetStatus.Failure;
			}
			byte b = 0;
			global::System.IntPtr cardKey = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(global::System.Runtime.InteropServices.Marshal.SizeOf<byte>(b) * 32);
			global::System.Runtime.InteropServices.Marshal.Copy(this.m_password, 0, cardKey, global::System.Runtime.InteropServices.Marshal.SizeOf<byte>(b) * 32);
			this.m_err = Bioscrypt.BII_ESI_Unsecure_Smartcard(cardKey, 3, 0);
			if (this.m_err < 0 & this.m_err != -750)
			{
				return RetStatus.Failure;
			}
			int unitType = this.m_unitType;
			if (unitType != 1)
			{
				if (unitType != 2)
				{
					if (unitType == 16)
					{
						this.m_err = Bioscrypt.BII_ESI_IClass_Reset_Page_Layout(cardKey, 0);
					}
				}
				else
				{
					this.m_err = Bioscrypt.BII_ESI_IClass_Reset_Page_Offset(cardKey, 0);
				}
			}
			else
			{
				// For unit type 1, all three calls run regardless of each other's results, and the
				// final check sees only the last one, the erase of Wiegand slot 1.
				this.m_err = Bioscrypt.BII_ESI_Erase_Templates(cardKey, 3, 0);
				this.m_err = Bioscrypt.BII_ESI_Erase_Wiegand_String(0, cardKey, 0);
				this.m_err = Bioscrypt.BII_ESI_Erase_Wiegand_String(1, cardKey, 0);
			}
			// For unit types other than 1, 2 and 16, m_err still holds the unsecure result, so a
			// tolerated -750 makes the method return Failure here.
			if (this.m_err < 0)
			{
				return RetStatus.Failure;
			}
			return RetStatus.Successfull;
		}

		/// <summary>
		/// Copies a template from the reader's store onto the card: it is fetched by (cardNum
		/// field, finger) and sent with option -1 under the login key. There is no initialization
		/// check, so a failed fetch is reported only through m_err.
		/// </summary>
		public override RetStatus ProgramFinger(int finger)
		{
			Bioscrypt.BII_Template bii_Template = default(Bioscrypt.BII_Template);
			this.m_err = Bioscrypt.BII_Get_Template((uint)this.cardNum, (uint)finger, ref bii_Template);
			if (this.m_err < 0)
			{
				return RetStatus.Failure;
			}
			if (this.Login() != RetStatus.Successfull)
			{
				this.m_err = 15;
				return RetStatus.Failure;
			}
			byte b = 0;
			global::System.IntPtr cardKey = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(global::System.Runtime.InteropServices.Marshal.SizeOf<byte>(b) * 32);
			global::System.Runtime.InteropServices.Marshal.Copy(this.m_password, 0, cardKey, global::System.Runtime.InteropServices.Marshal.SizeOf<byte>(b) * 32);
			this.m_err = Bioscrypt.BII_ESI_Send_Index_Template(cardKey, ref bii_Template, -1, 0);
			global::System.Runtime.InteropServices.Marshal.FreeHGlobal(cardKey);
			if (this.m_err < 0)
			{
				return RetStatus.Failure;
			}
			return RetStatus.Successfull;
		}

		/// <summary>
		/// Writes the first two m_wiegand words into card Wiegand slot index under the login key.
		/// The two words are marshalled into an 8-byte WIEGAND buffer first, and both native
		/// buffers are freed before the result is checked.
		/// </summary>
		public override RetStatus ProgramWiegand(int index)
		{
			if (this.Login() != RetStatus.Successfull)
			{
				this.m_err = 15;
				return RetStatus.Failure;
			}
			byte b = 0;
			global::System.IntPtr cardKey = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(global::System.Runtime.InteropServices.Marshal.SizeOf<byte>(b) * 32);
			global::System.Runtime.InteropServices.Marshal.Copy(this.m_password, 0, cardKey, global::System.Runtime.InteropServices.Marshal.SizeOf<byte>(b) * 32);
			Bioscrypt.WIEGAND wiegand = default(Bioscrypt.WIEGAND);
			wiegand.w0 = this.m_wiegand[0];
			wiegand.w1 = this.m_wiegand[1];
			global::System.IntPtr wiegandBuffer = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(global::System.Runtime.InteropServices.Marshal.SizeOf<Bioscrypt.WIEGAND>(wiegand));
			global::System.Runtime.InteropServices.Marshal.StructureToPtr<Bioscrypt.WIEGAND>(wiegand, wiegandBuffer, true);
			this.m_err = Bioscrypt.BII_ESI_Set_Wiegand_String(index, cardKey, wiegandBuffer, 0);
			global::System.Runtime.InteropServices.Marshal.FreeHGlobal(cardKey);
			global::System.Runtime.InteropServices.Marshal.FreeHGlobal(wiegandBuffer);
			if (this.m_err < 0)
			{
				return RetStatus.Failure;
			}
			return RetStatus.Successfull;
		}

		/// <summary>
		/// Needs no login or key. It secures the card with one synchronous call and returns Failure
		/// on a negative result.
		/// </summary>
		public override RetStatus SecureCard()
		{
			this.m_err = Bioscrypt.BII_ESI_Secure_Smartcard(0);
			if (this.m_err < 0)
			{
				return RetStatus.Failure;
			}
			return RetStatus.Successfull;
		}

		/// <summary>
		/// Reads the current Wiegand setup, changes only the input and output formats, and writes
		/// it back, so the other fields keep the reader's values. fmtType 2 picks format 6 when
		/// cardType is 2032 and 5 otherwise. Any other fmtType picks 0.
		/// </summary>
		public override RetStatus InitWiegand()
		{
			this.m_err = Bioscrypt.BII_ESI_Status();
			if (this.m_err < 0)
			{
				return RetStatus.Failure;
			}
			Bioscrypt.BII_Wiegand_Struct bii_Wiegand_Struct = default(Bioscrypt.BII_Wiegand_Struct);
			this.m_err = Bioscrypt.BII_Get_Wiegand(ref bii_Wiegand_Struct);
			if (this.m_err < 0)
			{
				return RetStatus.Failure;
			}
			int fmtType = this.fmtType;
			if (fmtType == 2)
			{
				if (this.cardType == 2032)
				{
					bii_Wiegand_Struct.Input_Wiegand_Format = 6U;
					bii_Wiegand_Struct.Output_Wiegand_Format = 6U;
				}
				else
				{
					bii_Wiegand_Struct.Input_Wiegand_Format = 5U;
					bii_Wiegand_Struct.Output_Wiegand_Format = 5U;
				}
			}
			else
			{
				bii_Wiegand_Struct.Input_Wiegand_Format = 0U;
				bii_Wiegand_Struct.Output_Wiegand_Format = 0U;
			}
			this.m_err = Bioscrypt.BII_Set_Wiegand(bii_Wiegand_Struct, 0);
			if (this.m_err < 0)
			{
				// A -24 result with a nonzero Output_Action gets one retry with Output_Action
				// cleared. Any other failure, or a failed retry, returns Failure.
				if (this.m_err == -24 & bii_Wiegand_Struct.Output_Action != 0U)
				{
					bii_Wiegand_Struct.Output_Action = 0U;
					this.m_err = Bioscrypt.BII_Set_Wiegand(bii_Wiegand_Struct, 0);
				}
				if (this.m_err < 0)
				{
					return RetStatus.Failure;
				}
			}
			return RetStatus.Successfull;
		}

		/// <summary>
		/// The password is asked for only until one dialog succeeds, and after that every caller
		/// gets Successfull without a prompt. Cancel returns Failure and leaves m_password and the
		/// flag unchanged.
		/// </summary>
		public override RetStatus Login()
		{
			if (this.m_passInitialized)
			{
				return RetStatus.Successfull;
			}
			frmLogin loginForm = new frmLogin();
			if (loginForm.ShowDialog() == global::System.Windows.Forms.DialogResult.Cancel)
			{
				return RetStatus.Failure;
			}
            this.StringToMsg(loginForm.password, ref this.m_password);
			this.m_passInitialized = true;
			return RetStatus.Successfull;
		}

		/// <summary>
		/// Tries the PC rates in baudRates order (57600 down to 9600) and stops at the first one
		/// where the reader answers with a real baud value. On failure the PC side is left at the
		/// last rate tried and the method returns Failure.
		/// </summary>
		private RetStatus AutoBaud(ref int baud, ref int stopBits)
		{
			baud = -1;
			for (int i = 0; i <= this.baudRates.GetUpperBound(0); i++)
			{
				Bioscrypt.BII_Set_PC_Baud_Rate(this.baudRates[i]);
				if (Bioscrypt.BII_Get_Port_Comm_Params(-1, ref baud, ref stopBits) >= 0 && baud != -1)
				{
					return RetStatus.Successfull;
				}
			}
			return RetStatus.Failure;
		}

		private RetStatus SetBaud(int baudRate)
		{
			int stopBits = 0;
			int baud = 0;
			baud = -1;
			Bioscrypt.BII_Set_PC_Baud_Rate(baudRate);
			this.m_err = Bioscrypt.BII_Get_Port_Comm_Params(-1, ref baud, ref stopBits);
			if (baud == -1)
			{
				return RetStatus.Failure;
			}
			return RetStatus.Successfull;
		}

		/// <summary>
		/// Reprograms the reader only when autodetect succeeds and finds a different rate: first
		/// the reader, on this.port with the detected stop bits, then the PC side. When autodetect
		/// fails it still returns Successfull, so InitComm's BII_Status polling is what catches a
		/// dead link.
		/// </summary>
		private RetStatus ForceBaud(int baudRate)
		{
			int stopBits = 0;
			int detectedBaud = 0;
			if (this.AutoBaud(ref detectedBaud, ref stopBits) == RetStatus.Successfull && detectedBaud != baudRate)
			{
				this.m_err = Bioscrypt.BII_Set_Port_Comm_Params(this.port, baudRate, stopBits, 0);
				if (this.m_err < 0)
				{
					return RetStatus.Failure;
				}
				Bioscrypt.BII_Set_PC_Baud_Rate(baudRate);
			}
			return RetStatus.Successfull;
		}

		/// <summary>
		/// Writes the stored and the current network id only when each differs from device. Results
		/// of these calls are ignored and m_err is left untouched, so the method always reports
		/// Successfull.
		/// </summary>
		private RetStatus SetNetId()
		{
			int currentNetId = Bioscrypt.BII_Get_Current_NetID();
			int storedNetId = Bioscrypt.BII_Get_Net_ID();
			if (this.device != storedNetId)
			{
				Bioscrypt.BII_Set_Net_ID(this.device, 0);
			}
			if (this.device != currentNetId)
			{
				Bioscrypt.BII_Set_Current_NetID(this.device);
			}
			return RetStatus.Successfull;
		}

		/// <summary>
		/// Reads the stored count and the capacity, then the whole admin list, and adds each (id,
		/// index) pair whose id equals id, or every pair when id is -1. id is compared as uint, so
		/// it must match the stored id's bit pattern.
		/// </summary>
		private int GetIds(global::System.Collections.ArrayList idList, global::System.Collections.ArrayList indexList, int id, ref int templateCount)
		{
			templateCount = Bioscrypt.BII_Get_Num_Templates();
			if (templateCount < 0)
			{
				this.m_err = templateCount;
				templateCount = 0;
				return 0;
			}
			int maxTemplates = Bioscrypt.BII_Get_Max_NTemplates();
			if (maxTemplates < 0)
			{
				this.m_err = maxTemplates;
				templateCount = 0;
				return 0;
			}
			Bioscrypt.BII_Template_Admin bii_Template_Admin = default(Bioscrypt.BII_Template_Admin);
			bii_Template_Admin.id = 0U;
			bii_Template_Admin.index = 0U;
			bii_Template_Admin.adminLevel = 0;
			// One record more than the stored count is allocated, so a count of 0 still gets a
			// 12-byte buffer. For example, 5 templates allocate 72 bytes.
			global::System.IntPtr adminList = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(global::System.Runtime.InteropServices.Marshal.SizeOf<Bioscrypt.BII_Template_Admin>(bii_Template_Admin) * (templateCount + 1));
			this.m_err = Bioscrypt.BII_Get_Template_Admin_List(adminList, -1);
			if (this.m_err >= 0)
			{
				// The walk advances by the marshalled size of one admin record (12 bytes for three
				// 4-byte fields). Only the first templateCount records are read, even if the device returned
				// more.
				int recordAddress = (int)adminList;
				for (int i = 0; i < templateCount; i++)
				{
					bii_Template_Admin = (Bioscrypt.BII_Template_Admin)global::System.Runtime.InteropServices.Marshal.PtrToStructure((global::System.IntPtr)recordAddress, typeof(Bioscrypt.BII_Template_Admin));
					if (bii_Template_Admin.id == (long)((ulong)((uint)id)) | id == -1)
					{
						idList.Add((int)bii_Template_Admin.id);
						indexList.Add((int)bii_Template_Admin.index);
					}
					recordAddress += global::System.Runtime.InteropServices.Marshal.SizeOf<Bioscrypt.BII_Template_Admin>(bii_Template_Admin);
				}
			}
			global::System.Runtime.InteropServices.Marshal.FreeHGlobal(adminList);
			// Returns the device's template capacity. The number of stored templates comes back
			// through templateCount instead. On an error both the return value and templateCount are 0, and m_err
			// holds the native code.
			return maxTemplates;
		}

		/// <summary>
		/// Maps a content percentage to a localized label: 81 to 100 very high, 61 to 80 high, 21
		/// to 60 fair, 11 to 20 low, 0 to 10 very low. Anything outside 0 to 100 gives "". For
		/// example, 15 falls through to level 2, the lowContent text.
		/// </summary>
		private string Content2String(int content)
		{
			int contentLevel;
			if (content <= 80 || content > 100)
			{
				if (content <= 60 || content > 80)
				{
					if (content <= 20 || content > 60)
					{
						if (content <= 10 || content > 20)
						{
							if (content >= 0 && content <= 10)
							{
								contentLevel = 1;
							}
							else
							{
								contentLevel = -1;
							}
						}
						else
						{
							contentLevel = 2;
						}
					}
					else
					{
						contentLevel = 3;
					}
				}
				else
				{
					contentLevel = 4;
				}
			}
			else
			{
				contentLevel = 5;
			}
			string label = "";
            switch (contentLevel)
            {
                case 1:
                    label = this.m_resources.GetString("veryLowContent.Text");
                    break;
                case 2:
					label = this.m_resources.GetString("lowContent.Text");
					break;
				case 3:
					label = this.m_resources.GetString("fairContent.Text");
					break;
				case 4:
					label = this.m_resources.GetString("highContent.Text");
					break;
				case 5:
					label = this.m_resources.GetString("veryHighContent.Text");
					break;
				default:
					label = "";
					break;
			}
			return label;
		}

		/// <summary>
		/// Uses the same idea as Content2String with even 20-point bands: 81 to 100, 61 to 80, 41
		/// to 60, 21 to 40, 0 to 20. Values outside 0 to 100 give "". For example, 45 gives level
		/// 3, the fairQuality text.
		/// </summary>
		private string Quality2String(int quality)
		{
			int qualityLevel;
			if (quality <= 80 || quality > 100)
			{
				if (quality <= 60 || quality > 80)
				{
					if (quality <= 40 || quality > 60)
					{
						if (quality <= 20 || quality > 40)
						{
							if (quality >= 0 && quality <= 20)
							{
								qualityLevel = 1;
							}
							else
							{
								qualityLevel = -1;
							}
						}
						else
						{
							qualityLevel = 2;
						}
					}
					else
					{
						qualityLevel = 3;
					}
				}
				else
				{
					qualityLevel = 4;
				}
			}
			else
			{
				qualityLevel = 5;
			}
			string label = "";
            switch (qualityLevel)
            {
                case 1:
                    label = this.m_resources.GetString("veryLowQuality.Text");
                    break;
                case 2:
					label = this.m_resources.GetString("lowQuality.Text");
					break;
				case 3:
					label = this.m_resources.GetString("fairQuality.Text");
					break;
				case 4:
					label = this.m_resources.GetString("highQuality.Text");
					break;
				case 5:
					label = this.m_resources.GetString("veryHighQuality.Text");
					break;
				default:
					label = "";
					break;
			}
			return label;
		}

		/// <summary>
		/// Written by reference in BII_Finish_FPREnroll_Transfer during Capture. GetCaptureQuality
		/// reads it.
		/// </summary>
		private int m_quality;

		private int m_content;

		/// <summary>
		/// Holds either the last native status, negative meaning failure, or a local code: 4, 5, 6,
		/// 7 from the guards, 15 for a failed login, and 0 from EraseCard's first login check.
		/// </summary>
		private int m_err;

		/// <summary>
		/// Set to true only when InitComm ends with a good status. Reader-store operations check it
		/// before touching the device.
		/// </summary>
		private bool m_initialized;

		private bool m_passInitialized;

		/// <summary>
		/// Filled by GetCardInfo, either from the unit type query or from the iClass
		/// application-area count. EraseCard branches on values 1, 2 and 16.
		/// </summary>
		private int m_unitType;

		private global::System.Resources.ResourceManager m_resources;

		private global::System.Windows.Forms.Form m_form;

		/// <summary>
		/// Order matters: AutoBaud probes from the fastest rate down and keeps the first one the
		/// reader answers on.
		/// </summary>
		private int[] baudRates = new int[]
		{
			57600,
			38400,
			19200,
			9600
		};

		/// <summary>
		/// Filled by StringToMsg in Login. Only the first 32 bytes are copied into the card key
		/// buffers.
		/// </summary>
		private byte[] m_password = new byte[64];

		/// <summary>
		/// Four uints with Pack 2, so the layout is 16 bytes with no padding. Only
		/// numApplicationAreas is read, by GetCardInfo.
		/// </summary>
		[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 2)]
		public struct BII_IClass_Smartcard_Info
		{
			public uint numApplicationAreas;

			public uint pageLength;

			public uint lockedAppAreas;

			public uint fuseValue;
		}

		/// <summary>
		/// Field order and the ByValArray sizes define a 5,564-byte native layout (12 + 2 + 16 + 4
		/// + 18 + 9 + 3 + 5500) with no padding under Pack 2. Adding, removing or resizing a field
		/// changes what every template call reads and writes.
		/// </summary>
		[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 2)]
		public struct BII_Template
		{
			public uint id;

			public uint employeeId;

			public uint password;

			public byte sensorVersion;

			public byte templateVersion;

			[global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 16)]
			public byte[] name;

			public byte finger;

			public byte adminLevel;

			public byte schedule;

			public byte securityThresh;

			[global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 18)]
			public byte[] noiseLevel;

			[global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 3)]
			public byte[] corramb;

			[global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 3)]
			public byte[] ihcore;

			[global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 3)]
			public byte[] ivcore;

			public byte tempXoffset;

			public byte tempYoffset;

			public byte index;

			[global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 5500)]
			public byte[] inphase;
		}

		/// <summary>
		/// Has no StructLayout attribute, so the C# default of sequential layout applies. Its three
		/// 4-byte fields must stay in this order to match the records GetIds walks.
		/// </summary>
		private struct BII_Template_Admin
		{
			public uint id;

			public uint index;

			public int adminLevel;
		}

		/// <summary>
		/// Eight uints, 32 bytes. InitWiegand changes only the two format fields and, on a -24
		/// retry, Output_Action.
		/// </summary>
		[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 2)]
		public struct BII_Wiegand_Struct
		{
			public uint Input_Wiegand_Format;

			public uint Output_Wiegand_Format;

			public uint Output_Action;

			public uint Output_Fail_Code_0;

			public uint Output_Fail_Code_1;

			public uint Output_Site_Code;

			public uint Output_Pulse_Width;

			public uint Output_Pulse_Interval;
		}

		/// <summary>
		/// Holds 80 characters. new string(characters) keeps all of them, so any trailing NULs end
		/// up in the resulting string.
		/// </summary>
		[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 2)]
		public struct Char_Array
		{
			[global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 80)]
			public char[] characters;
		}

		/// <summary>
		/// Six uints, 24 bytes. GetDeviceInfo uses type to look up the product name and compares
		/// mode with 0 and 1.
		/// </summary>
		[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 2)]
		public struct Product_Type
		{
			public uint key;

			public uint mode;

			public uint fingerDetect;

			public uint searchRange;

			public uint type;

			public uint res1;
		}

		/// <summary>
		/// Two 32-bit words marshalled into the 8-byte buffer that ProgramWiegand passes to
		/// BII_ESI_Set_Wiegand_String.
		/// </summary>
		[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 2)]
		private struct WIEGAND
		{
			public uint w0;

			public uint w1;
		}
	}
}
