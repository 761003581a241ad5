namespace BiometricLib {
   using System;
   using System.IO;
   using System.Resources;
   using System.Runtime.InteropServices;
   using System.Threading;
   using System.Drawing;
   using System.Text;
   using System.Windows.Forms;
   using System.Collections;//For ArrayList

   /// <summary>
   /// Description of Biocentric devices.
   /// </summary>
   public class Biocentric: FingerPrint {
      private ResourceManager m_resources;
      private bool m_initialized = false;
      private int m_err;
      private int m_quality;
      private IntPtr m_image;
      private int m_width;
      private int m_height;
      /// <summary>
      /// Fixed 80-byte buffer (QC_defines.MessageSize) that the driver fills with status text
      /// during capture; GetCaptureQuality and GetLastError read back the same 80 bytes.
      /// </summary>
      private IntPtr m_msg = Marshal.AllocHGlobal(80);
      private TransferData m_tdInfo;
      private System.Windows.Forms.Form m_form;//Parent form

      /// <summary>
      /// Constructor
      /// </summary>
      public Biocentric(System.Windows.Forms.Form frm) {
         // The string table is loaded once here; Capture and Accept read their on-screen prompts
         // from it.
         MiscRoutines mr = new MiscRoutines();
         string assemblyName = "BiometricLib.Strings";
         this.m_resources = mr.GetLanguageResource(assemblyName);

         this.m_form = frm;
      }//Constructor


      /// <summary>
      /// Initializes communication with the device
      /// </summary>
      /// <returns>RetStatus</returns>
      public override RetStatus InitComm() {
         // Login runs first. If any of the three steps fails, m_initialized stays false, so
         // Capture, GetImage and the delete methods keep refusing with code 5.
         if (this.Login() != RetStatus.Successfull) {
            this.m_err = 13;//LOGIN_FAILED error
            return RetStatus.Failure;
         }

         if (!QC_SetCombiPort(this.port)) {
            this.m_err = 9;//BAD_PORT error
            return RetStatus.NoDevice;
         }

         // The configured sensorType integer is cast straight to typeofSensor, so values outside
         // 0..2 reach the driver unchecked.
         Biocentric.typeofSensor type = new Biocentric.typeofSensor();
         type = (Biocentric.typeofSensor) this.sensorType;
         if (!QC_SetSensorType(type)) {
            this.m_err = 10;//NO_DEVICE error
            return RetStatus.NoDevice;
         }

         // After the driver fills the structure, every minutiae slot is set to Zero.
         // FreeMinutiaeList and DeleteSpecificIds depend on this to tell owned buffers from empty
         // slots.
         QC_InitializeTD(ref this.m_tdInfo);
         // The bound NumPrints = 3 matches the SizeConst of the minutiae array in TransferData.
         for (uint i = 0; i < (uint)Biocentric.QC_defines.NumPrints; i++)
            this.m_tdInfo.minutiae[i] = System.IntPtr.Zero;
         
         // This is set only after login, port, sensor and structure setup have all succeeded.
         this.m_initialized = true;
         return RetStatus.Successfull;
      }//InitComm()


      /// <summary>
      /// Release resources
      /// </summary>
      public override void Quit() {
         // Frees the message buffer and then every minutiae buffer still held in m_tdInfo.
         // FreeMinutiaeList does nothing if InitComm never succeeded.
         Marshal.FreeHGlobal(this.m_msg);
         this.FreeMinutiaeList();
      }//Quit()


      /// <summary>
      /// Capture image and extract minutaie
      /// </summary>
      /// <param name="finger">Finger index [0..2]</param>
      /// <param name="flag">Unused</param>
      /// <returns>RetStatus</returns>
      public override RetStatus Capture(int finger, bool flag) {
         // The checks run in a fixed order, so m_err reports the first one that fails: site
         // password (4), initialization (5), card number (6), finger index (7).
         if (this.sitePassword != "123") {
            this.m_err = 4;//INVALID_SITE_CODE error
            return RetStatus.Failure;
         }
         if (!this.m_initialized) {
            this.m_err = 5;//DEVICE_NOT_INITIALIZED error
            return RetStatus.Failure;
         }
         
         if (this.cardNum < 0) {
            this.m_err = 6;//INVALID_CARD_NUMBER error
            return RetStatus.Failure;
         }
         // The finger index must lie in 0..2, one slot per minutiae entry.
         if (finger < 0 |finger > 2) {
            this.m_err = 7;//INVALID_FINGER_INDEX error
            return RetStatus.Failure;
         }

         uint retVal;
         uint pccode = 0;
         // The buffer size comes from the driver. On success this buffer is stored in
         // m_tdInfo.minutiae[finger], which then holds it until a delete or Quit.
         IntPtr minutiaeList = Marshal.AllocHGlobal((int)QC_GetMinutiaeListSize());
         
         //Put "Place Finger" message on the screen
         frmMessageBox frm = new frmMessageBox();
         frm.StartPosition = FormStartPosition.Manual;
         frm.msgText.Text = m_resources.GetString("placeFinger.Text");
         frm.Location = this.m_form.Location;
         // Places the prompt 150 px left of the parent and about vertically centred. For example,
         // a parent at Y=100 with height 400 gives Y = 100 + 200 - 36 = 264.
         frm.Location = new System.Drawing.Point(this.m_form.Location.X -150, 
                                                 this.m_form.Location.Y + 
                                                 this.m_form.Size.Height/2 - 36);
                                                 
         // Refresh paints the prompt before the blocking native capture holds the UI thread.
         frm.Show();
         frm.Refresh();
         
         //Make measurement
        try {  
         // Blocks until capture ends. The return value is the minutiae count, and pccode receives
         // the driver's bpp value.
         retVal = QC_CaptureFingerprintImage(minutiaeList,
                                              ref this.m_image, 
                                              ref this.m_width,
                                              ref this.m_height,
                                              ref pccode,
                                              this.m_msg);
        } catch {
           // Any exception from the native call counts as zero minutiae, so it ends in
           // CAPTURE_ERROR.
           retVal = 0;
        }
         
        //Remove finger message
        frm.msgText.Text = m_resources.GetString("removeFinger.Text");
        frm.Refresh();
        // Keeps the remove-finger prompt up for 1.5 s. The UI thread is blocked during this time.
        Thread.Sleep(1500);
        frm.Dispose();
                
        // m_quality keeps the count even when the capture fails.
        this.m_quality = (int)retVal;
         // Success needs a nonzero minutiae count and positive image dimensions.
         if (retVal > 0 && this.m_width > 0 && this.m_height > 0) {
            this.m_tdInfo.minutiae[finger] = minutiaeList;
            return RetStatus.Successfull;
         }
         this.m_err = 11;//CAPTURE_ERROR error
         return RetStatus.Failure;
       } //Capture()

      /// <summary>
      /// Returns description of descriptive parameters of successful measurement
      /// </summary>
      /// <param name="quality">Measurement quality description</param>
      /// <param name="content">Content description</param>
      /// <returns>Description of successful measurement</returns>
      public override string GetCaptureQuality(ref string quality, ref string content) {
         // The quality text is the driver message from the last capture, limited to 80 bytes. The
         // content argument is left as it was.
         quality = this.MsgToString(this.m_msg, 80);
         return string.Format("{0} minutiae in captured image", this.m_quality);
      }//GetCaptureQuality()
      
      /// <summary>
      /// Sets the transport Keys
      /// </summary>
      /// <returns>RetStatus</returns>
      public override RetStatus SetTransportCode() {         
      // Null is passed as the key, and the driver's bool result decides the status.
      if (Biocentric.QC_SetSmartCardTransportKey(null)) {
         return RetStatus.Successfull;
      }
      else {
         return RetStatus.Failure;
      }//if
      }//SetTransportCode()
      
      /// <summary>
      /// Returns properties of sensor
      /// </summary>
      /// <returns>RetStatus</returns>
      public override RetStatus GetDeviceInfo() {          
         // The version number is discarded, and this method always reports success.
         Biocentric.QC_GetDLLVersion();
         return RetStatus.Successfull;
      }//GetDeviceInfo()
      
      
      /// <summary>
      /// Writes minutae and other data to token
      /// </summary>
      /// <param name="fingers">List of fingers to accept</param>
      /// <returns>RetStatus</returns>
      public override RetStatus Accept(ArrayList fingers) {
         // Wiegand encoding must run before m_wiegand is copied into the transfer data below.
         this.EncodeWiegand();
         IntPtr cardNameBuf = Marshal.AllocHGlobal(40);
         Biocentric.Char_Array cardNameArray = new Biocentric.Char_Array();
         // 40 slots. CopyTo throws if cardName is longer than 40, and unused slots stay '\0'. With
         // the struct's default ANSI marshalling each char takes one byte, so the data fits the
         // 40-byte buffer.
         cardNameArray.characters= new char[40];
         this.cardName.CopyTo(0, cardNameArray.characters, 0, this.cardName.Length);
         Marshal.StructureToPtr(cardNameArray, cardNameBuf, true);
         
         // The driver receives the marshalled size of TransferData with Pack=2.
         m_tdInfo.size = (uint)Marshal.SizeOf(typeof(Biocentric.TransferData));
         m_tdInfo.usePDFBarcode = false;
         m_tdInfo.userName = cardNameBuf;
         // Casting to ushort keeps only the low 16 bits of siteCode. For example, 65537 becomes 1.
         m_tdInfo.siteID = (ushort)this.siteCode;
         m_tdInfo.cardID = (uint)this.cardNum;
         m_tdInfo.wiegandData[0] = this.m_wiegand[0];
         m_tdInfo.wiegandData[1] = this.m_wiegand[1];
         m_tdInfo.wiegandData[2] = this.m_wiegand[0];
         m_tdInfo.wiegandData[3] = this.m_wiegand[1];         
         
         string strPrompt = m_resources.GetString("presentCard.Text");
         // Blocks while the driver prompts the user to present a card.
         int retVal = QC_WriteEnrollment(this.port, 
                                  this.device, 
                                  (tokenTypes)this.tokenType,
                                  ref this.m_tdInfo,
                                  ref strPrompt,
                                  (IntPtr)0, 
                                  (IntPtr)0);
         
         if (retVal != 0) {
            // Driver result -9 is stored as -754, which BioErrors shows as ESI_CARDNOTPRESENT. Any
            // other nonzero result stores code 12 and copies the driver's error text into m_msg.
            if (retVal == -9) {
               m_err = -754;
            }
            else {
               this.m_err = 12;//SmartCardError
               byte[] errBytes = new byte[80];
               string errText = Marshal.PtrToStringAnsi(Biocentric.QC_GetSmartCardError(retVal));
               if (errText != null) {
                  byte[] textBytes = Encoding.Default.GetBytes(errText);
                  Array.Copy(textBytes, errBytes, Math.Min(textBytes.Length, 79));
               }
               Marshal.Copy(errBytes, 0, this.m_msg, 80);
            }

            // The name buffer is freed on both the failure and the success path.
            Marshal.FreeHGlobal(cardNameBuf);            
            return RetStatus.Failure;
         }//if(retVal != 0)
            
         // Save to disc if this.centralStorage
         if (this.centralStorage) {
            // Runs only after the card write succeeded. A file error sets m_err to 14, but Accept
            // still returns success.
            this.WriteToCentralStorage();
         }
        
         Marshal.FreeHGlobal(cardNameBuf);
         return RetStatus.Successfull;
       }//Accept()

      /// <summary>
      /// Returns image grabbed with the last Capture command
      /// </summary>
      /// <param name="cardNum">Card number</param>
      /// <param name="index">Image index, not used</param>
      /// <returns>Returns image grabbed with the last Capture command</returns>
      public override Bitmap GetImage(int cardNum, int index) {
         if (!this.m_initialized) {
            this.m_err = 5;//DEVICE_NOT_INITIALIZED error
            return null;
         }
         
         // Uses the image pointer and dimensions from the last capture. The DIB is freed once the
         // Bitmap has been built from it.
         IntPtr dib = this.CreateDib(this.m_image, this.m_width, this.m_height);
         Bitmap img = this.ToBitmap(dib);
         Marshal.FreeHGlobal(dib);
         
         return img;
      }//GetImage()

      /// <summary>
      /// Gets last device specific error
      /// </summary>
      /// <returns>Last error</returns>
      public override string GetLastError() {
         // Code 12 means m_msg holds driver text. Every other code goes through the localized
         // BioErrors table.
         if (m_err != 12) {
            BioErrors  be = new BioErrors();  
            return be.Error2String(this.m_err);
         }
         else {
            return this.MsgToString(this.m_msg, 80);
         }
         //if
      }//GetLastError();

      /// <summary>
      /// Deletes an id
      /// </summary>
      /// <param name="idList">idList[index] specific id to delete</param>
      /// <param name="indexList">indexList[index] indexlist definition</param>
      /// <param name="index">Index of the finger</param>
      /// <returns>RetStatus</returns>
      public override RetStatus DeleteSpecificIds(ArrayList idList, ArrayList indexList, int index) {
         if (!this.m_initialized) {
            this.m_err = 5;//DEVICE_NOT_INITIALIZED error
            return RetStatus.Failure;
         }

         //Free memory area
         if (index > -1 & index < (int)Biocentric.QC_defines.NumPrints) {
            if (this.m_tdInfo.minutiae[index] != System.IntPtr.Zero) {
               Marshal.FreeHGlobal(this.m_tdInfo.minutiae[index]);
               this.m_tdInfo.minutiae[index] = System.IntPtr.Zero;
            }
         }
         return RetStatus.Successfull;
      }//DeleteId()
      
      /// <summary>
      /// Deletes all ids in list
      /// </summary>
      /// <returns>RetStatus</returns>
      public override RetStatus DeleteAllIds() {
         if (!this.m_initialized) {
            this.m_err = 5;//DEVICE_NOT_INITIALIZED error
            return RetStatus.Failure;
         }

         this.FreeMinutiaeList();
         return RetStatus.Successfull;
      }//DeleteAllIds()

      /// <summary>
      /// Login
      /// </summary>
      /// <returns>RetStatus</returns>
      public override RetStatus Login() {
         bool passwordAccepted;
         //Check for default password
         try {
            // Two credentials are tried in order. An exception counts as a rejection, so a missing
            // or failing DLL gives Failure instead of throwing.
            passwordAccepted = Biocentric.QC_InitializeDLL("administrator", "administrator");
         } catch {
            passwordAccepted = false;
         }
         if (passwordAccepted) {
            return RetStatus.Successfull;
         }
         
         //Check for empty password
         try {
            passwordAccepted = Biocentric.QC_InitializeDLL("administrator", "");
         } catch {
            passwordAccepted = false;
         }
         if (passwordAccepted) {
            return RetStatus.Successfull;
         }
        
         //No valid password found
         return RetStatus.Failure;
      }//Login()
        
      //PRIVATE
      /// <summary>
      /// Free allocated minutae list
      /// </summary>  
      private void FreeMinutiaeList() {
         // Before InitComm the slots have not been set to Zero, so nothing is freed.
         if (!this.m_initialized)
            return;

         for(int i = 0; i < (int)QC_defines.NumPrints; i++) {
            if (this.m_tdInfo.minutiae[i] != System.IntPtr.Zero) {
               Marshal.FreeHGlobal(this.m_tdInfo.minutiae[i]);
               this.m_tdInfo.minutiae[i] = System.IntPtr.Zero;
            }
         }
      }//FreeAllocatedMemory()
        
      /// <summary>
      /// Write package data to disc
      /// </summary>
      private void WriteToCentralStorage() {
         // The buffer is one byte above the driver's maximum for non-PDF data.
         uint memSize = QC_GetMaxEnrollmentDataSize(true) + 1;
         IntPtr ptr = Marshal.AllocHGlobal((int)memSize);
         // A result above zero means the package was produced. The file always holds memSize + 1
         // bytes whatever the actual package length. For example, a maximum of 1000 gives a
         // 1001-byte copy into a 1002-byte array.
         if (Biocentric.QC_PackageEnrollmentData(ref this.m_tdInfo, ptr) > 0){
            Byte[] dataBytes = new Byte[memSize + 1];
            Marshal.Copy(ptr, dataBytes, 0, (int)memSize);
            FileStream stream=null; 
            try {
               // FileMode.Create overwrites any existing file with this name.
               stream = new FileStream(this.fileName, FileMode.Create);
               BinaryWriter writer = new BinaryWriter(stream);
               writer.Write(dataBytes);
               writer.Close();
               stream.Close();
            } catch {
               // Any file error is reported as FILE_IO_ERROR (14).
               m_err = this.m_err = 14;
            }
         }
      }//WriteToDisc()
      
      /// <summary>
      /// "CharArray" structure definition
      /// </summary>
      [StructLayout(LayoutKind.Sequential, Pack=2)]
      public struct Char_Array {
         /// <summary>
         /// 40 entries, matching the 40-byte buffer allocated in Accept.
         /// </summary>
         [MarshalAs(UnmanagedType.ByValArray, SizeConst=40)]
         public char[] characters;
      }

      /// <summary>
      /// Field order, types and Pack=2 must match the driver's layout; any change shifts every
      /// later field. The bool marshals as a 4-byte Win32 BOOL.
      /// </summary>
      [StructLayout(LayoutKind.Sequential, Pack=2)]
      public struct TransferData
      {
         public uint size;
         public bool usePDFBarcode;
         public IntPtr userName;    // 64 characters max
         public uint cardID;
         /// <summary>
         /// filler keeps siteID at the offset the driver expects.
         /// </summary>
         public ushort filler;
         public ushort siteID; // for enrollment only
         /* pointer to minutiae list */
         [MarshalAs(UnmanagedType.ByValArray, SizeConst=(int)QC_defines.NumPrints)]
             public IntPtr[] minutiae;
         /* defaults for MV1000 bio */
         public uint issueCode;
         public uint userData;
         public uint activationDate;
         public uint expirationDate;
         public uint validHours;
         [MarshalAs(UnmanagedType.ByValArray, SizeConst=2)]
             public uint[] grouping;
         /* defaults not supported in MV1100 */
         public ushort varCode;
         /* used if user wants write his own Wiegand card, 
            card type is denoted by tokenType */             
         public byte cardSeries;
         public byte validDaysOfWeek;                        
         /// <summary>
         /// Four entries. Accept fills all four from the two m_wiegand values.
         /// </summary>
         [MarshalAs(UnmanagedType.ByValArray, SizeConst=4)]
             public uint[] wiegandData;
      }//struc TransferData

      /// <summary>
      /// These values are passed to the driver as-is. The Mifare variants jump to 51..53.
      /// </summary>
      public enum tokenTypes
      {
         PDF = 0,
         Mem16k = 1,
         Mem64k = 2,
         Cryptoflex = 3,
         iButton = 4,
         Payflex = 5,
         Mifare = 6,
         GemPlus = 7,
         Mifare1 = 51,
         Mifare2 = 52,
         Mifare3 = 53
      }//enum tokenTypes
      
      public enum cardModes
      {  
         CardNormalMode = 0,
         CardThresholdMode = 1,
         CardOnlyMode = 2
      }//cardModes
      
      public enum typeofSensor {
         UndefinedSensorType = 0,
         AuthenTecSensorType = 1,
         CombiSensorType = 2
      }//typeofSensor

      /// <summary>
      /// NumPrints sizes the minutiae array and every loop over it. MessageSize matches the 80-byte
      /// message buffer.
      /// </summary>
      private enum QC_defines {
         MinCardThreshold = 0,
         DefaultCardThreshold = 8, /* Default card threshold */
         MaxCardThreshold = 15,
         NumPrints = 3,
         KeySize = 64,
         UserWiegand = 16,
         MaxNameSize = 64,
         MessageSize = 80
      }//QC_defines
        
      //Minutae extraction
      //Capture, Minutae extraction and validation
      /// <summary>
      /// Gets DLL version
      /// </summary>
      [DllImport("QCEnroll.dll")]
      public static extern uint QC_GetDLLVersion();
      /// <summary>
      /// Gets pointer to smart card error
      /// </summary>
      [DllImport("QCEnroll.dll")]
      public static extern IntPtr QC_GetSmartCardError(int Errcode);
      /// <summary>
      /// Gets combi port
      /// </summary>
      [DllImport("QCEnroll.dll")]
      public static extern int QC_GetCombiPort();
      /// <summary>
      /// Gets sensor type
      /// </summary>
      [DllImport("QCEnroll.dll")]
      public static extern typeofSensor QC_GetSensorType();
      /// <summary>
      /// Gets transport key
      /// </summary>
      [DllImport("QCEnroll.dll")]
      public static extern bool QC_GetSmartCardTransportKey(IntPtr key, int length);
      /// <summary>
      /// Initializes DLL
      /// </summary>
      [DllImport("QCEnroll.dll")]
      public static extern bool QC_InitializeDLL(string userName, string password);
      /// <summary>
      /// Initializes enrollment transfer data structure
      /// </summary>
      [DllImport("QCEnroll.dll")]
      public static extern void QC_InitializeTD(ref TransferData data);
      /// <summary>
      /// Displays error message
      /// </summary>
      [DllImport("QCEnroll.dll")]
      public static extern IntPtr QC_EnrollmentErrorMsg(int nErrorNum);
      /// <summary>
      /// Generates minutiae list
      /// </summary>
      [DllImport("QCEnroll.dll")]
      public static extern uint QC_CaptureMinutiaeList(uint number, IntPtr minutiae);
      /// <summary>
      /// "Capture fingerprint image"
      /// </summary>
      [DllImport("QCEnroll.dll")]
      public static extern uint QC_CaptureFingerprintImage(IntPtr minutiae,
                                 ref System.IntPtr image,
                                 ref int width,
                                 ref int height,
                                 ref uint bpp,
                                 IntPtr msg);
      /// <summary>
      /// Gets maximum size of enrollment data with and without PDf barcode data
      /// </summary>
      [DllImport("QCEnroll.dll")]
      public static extern uint QC_GetMaxEnrollmentDataSize(
                                 bool usePDFBarcode);
      /// <summary>
      /// Gets size of minutae list
      /// </summary>
      [DllImport("QCEnroll.dll")]
      public static extern uint QC_GetMinutiaeListSize();

      /// <summary>
      /// Packages enrollment data
      /// </summary>
      [DllImport("QCEnroll.dll")]
      public static extern uint QC_PackageEnrollmentData(ref TransferData data,
                                             IntPtr output);


      /// <summary>
      /// Set transport key
      /// </summary>
      [DllImport("QCEnroll.dll")]
      public static extern bool QC_SetSmartCardTransportKey(string key);
      
      /// <summary>
      /// Sets combi port
      /// </summary>
      [DllImport("QCEnroll.dll")]
      public static extern bool QC_SetCombiPort(int nCombiPort);
      /// <summary>
      /// Sets sensor type
      /// </summary>
      [DllImport("QCEnroll.dll")]
      public static extern bool QC_SetSensorType(typeofSensor type);
      /// <summary>
      /// Writes entire block of enrollment data to Mifare card
      /// </summary>
      [DllImport("QCEnroll.dll")]
      public static extern uint QC_WriteSmartCard(string readerName, int offSet,
                                                  int bytesToWrite, IntPtr data);
      /// <summary>
      /// Write enrollment data using "old" method
      /// </summary>                                      
      [DllImport("QCEnroll.dll")]
      public static extern int QC_WriteEnrollment(int port, int device,
                                                  tokenTypes tokenType,
                                                  ref TransferData data,
                                                  ref string prompt,
                                                  IntPtr msg, IntPtr progress);
      /// <summary>
      /// Write enrollment data using "new" method
      /// </summary>                                      
      [DllImport("QCEnroll.dll")]
      public static extern int QC_WriteEnrollmentEx(int nPortNum, int nDeviceID,
                                                  tokenTypes tokenType,
                                                  ref TransferData data);
   }//Biocentric
}//namespace BiometricLib
