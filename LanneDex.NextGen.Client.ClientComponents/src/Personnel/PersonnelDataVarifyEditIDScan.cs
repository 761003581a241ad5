/*
 * Shows an editable form of the ID-scan attributes marked for quick search and writes the user's
 * edits back into those attribute objects. A caller first passes the full attribute list to
 * createLableTextBox. That method keeps only entries whose QuickSearchValue is "1", stores the
 * filtered list, and builds one label and one text box per entry plus a Find button. Each text box
 * is named after its attribute's FieldName, and that name is the only link back. The Find handler
 * and updateIdScanAttributeObject walk the form's text boxes and copy each one's text into the
 * attribute whose FieldName matches, ignoring case.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using System.Drawing;
using System.Linq;
using LanneDex.CrossFire.Common.Misc;
using Button = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.Button;
using Label = System.Windows.Forms.Label;
using TextBox = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox;

namespace LanneDex.NextGen.Client.ClientComponents.Personnel
{
    public partial class PersonnelDataVarifyEditIDScan : Form
    {
        /// <summary>
        /// Holds the filtered attributes once createLableTextBox has run and stays null until then.
        /// Both the Find handler and updateIdScanAttributeObject enumerate it.
        /// </summary>
        private List<IDScannerAttribute> idscanAttributeObjlistSearching = null;
        private string newTextvalue = string.Empty;
        /// <summary>
        /// Parallel arrays: index i of labels and of txtBoxes belong to the same attribute.
        /// </summary>
        private TextBox[] txtBoxes;
        private Label[] labels;

        Dictionary<string, string> sctorl = new Dictionary<string, string>();

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="PersonnelDataVarifyEditIDScan" /> class.
        /// </summary>
        public PersonnelDataVarifyEditIDScan()
        {
            InitializeComponent();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Creates a label and a text box for each searchable attribute.
        /// </summary>
        /// <param name="idscanAttributelist">The idscan attribute list.</param>
        public void createLableTextBox(List<IDScannerAttribute> idscanAttributelist)
        {
            idscanAttributeObjlistSearching = getIdScanSearchAttributeList(idscanAttributelist);
            // Both arrays are sized to the filtered count, so zero searchable attributes yields
            // empty arrays and a form holding only the Find button.
            labels = new Label[idscanAttributeObjlistSearching.Count];
            txtBoxes = new TextBox[idscanAttributeObjlistSearching.Count];
            Button button = new Button();
            string newlblValue = string.Empty;
            // Keeps the top of the last row so the button can sit below it. With no rows it stays
            // 0 and the button lands at y 35.
            int y = 0;


            for (int i = 0; i < txtBoxes.Count(); i++)
            {
                //Create a lable with search attribute
                labels[i] = new Label();
                string lblName = idscanAttributeObjlistSearching[i].FieldName;

                // The "lbl" prefix keeps the label's name distinct from the text box, which takes
                // the bare FieldName.
                labels[i].Name = "lbl" + lblName;
                newlblValue = setLabel(lblName);
                labels[i].Text = newlblValue;
                labels[i].AutoSize = true;
                // Labels sit at x 32 and text boxes at x 150 on the same row.
                labels[i].Location = new Point(32, 32 + (i * 28));
                labels[i].Visible = true;

                //Create a textbox with search attribute
                txtBoxes[i] = new TextBox();
                string strValue = idscanAttributeObjlistSearching[i].FieldValue;
                // The write-back loops match this name against FieldName, so it has to stay equal
                // to the attribute's FieldName.
                txtBoxes[i].Name = lblName;
                txtBoxes[i].Text = strValue;
                // Rows step 28 pixels down from y 32. With three attributes the rows sit at 32, 60
                // and 88, and the button goes below them at 35 + 88 = 123.
                y = 32 + (i * 28);
                txtBoxes[i].Location = new Point(150, y);
                txtBoxes[i].Width = 300;
                txtBoxes[i].Height = 30;
                txtBoxes[i].Visible = true;
                txtBoxes[i].TextChanged += new EventHandler(text_Click);
            }

            // Controls are added only after all of them are built, with the label before the text
            // box in each row.
            for (int a = 0; a < txtBoxes.Length; a++)
            {
                Controls.Add(labels[a]);
                Controls.Add(txtBoxes[a]);
            }

            button.Text = "Find";
            button.Location = new Point(160, 35 + y);
            button.Width = 120;
            button.Height = 30;
            button.Name = "btnFindPersonnel";
            button.Click += new EventHandler(btnFindPersonnel_Click);
            Controls.Add(button);
        }

        /// <summary>
        /// get id scan searchable attribute list
        /// </summary>
        /// <param name="idscanAttributelist">list of idscan</param>
        /// <returns>list of id scan searchable attributr</returns>
        private List<IDScannerAttribute> getIdScanSearchAttributeList(List<IDScannerAttribute> idscanAttributelist)
        {
            // Assigns the full, unfiltered list to the field; createLableTextBox then replaces it
            // with the filtered list this method returns.
            idscanAttributeObjlistSearching = idscanAttributelist;
            List<IDScannerAttribute> idscanSearchableAttri = new List<IDScannerAttribute>();
            foreach (IDScannerAttribute idscanObj in idscanAttributeObjlistSearching)
            {
                // Exact, case-sensitive string comparison: only the text "1" selects an attribute.
                if (idscanObj.QuickSearchValue == "1")
                {
                    idscanSearchableAttri.Add(idscanObj);
                }
            }
            return idscanSearchableAttri;
        }

      
        /// <summary>
        /// Updates the id scan attribute object.
        /// </summary>
        /// <returns></returns>
        public List<IDScannerAttribute> updateIdScanAttributeObject()
        {
            // Only controls whose runtime type is exactly the control-library TextBox are read, so
            // the labels and the Find button are skipped. The attributes are the same instances
            // held in the caller's list, so each new FieldValue is visible through that list too.
            foreach (Control ctrl in this.Controls)
            {
                if (ctrl.GetType() == typeof(TextBox))
                {
                    foreach (IDScannerAttribute item in idscanAttributeObjlistSearching)
                    {
                        // The third argument makes the comparison ignore case, so a box named
                        // "LastName" would update an attribute named "LASTNAME".
                        if (string.Compare(ctrl.Name, item.FieldName, true) == 0)
                        {
                            item.FieldValue = ctrl.Text;
                        }
                    }
                }
            }
            return idscanAttributeObjlistSearching;
        }
        #endregion



        #region Help Methods
        /// <summary>
        /// returns the help file path relative to windows application
        /// </summary>
        /// <returns>string</returns>
        public string HelpNameSpace
        {
            get
            {
                // Passes this relative help-file path to Utility.GetHelpNameSpace, whose result is
                // returned as is.
                return Utility.GetHelpNameSpace("help\\MainHelp.chm");
            }
        }

        /// <summary>
        /// returns the HelpKeyWord relative to windows application
        /// </summary>
        /// <returns>string</returns>
        public string HelpKeyWord
        {      
            get
            {
                return "Personnel.chm::/Personnel.htm";
            }
        }
        #endregion
        #region
        private void text_Click(object sender, EventArgs e)
        {
            string text = (sender as TextBox).Text;
        }

        /// <summary>
        /// Runs the same write-back as updateIdScanAttributeObject and then closes the form, so the
        /// edits are already in the attribute objects when the dialog returns.
        /// </summary>
        private void btnFindPersonnel_Click(object sender, EventArgs e)
        {
            foreach (Control ctrl in Controls)
            {
                if (ctrl.GetType() == typeof(TextBox))
                {
                    foreach (IDScannerAttribute item in idscanAttributeObjlistSearching)
                    {
                        if (string.Compare(ctrl.Name, item.FieldName, true) == 0)
                        {
                            item.FieldValue = ctrl.Text;
                        }
                    }
                }
            }
            Close();
        }

        /// <summary>
        /// Sets the label.
        /// This method is used to set labels correct name in search details form based on the searchable attribute fields.
        /// </summary>
        /// <param name="nameLabel">The name label.</param>
        /// <returns></returns>
        private string setLabel(string nameLabel)
        {
            // Maps the upper-case field keys to display text. The match is case-sensitive, and any
            // other name, such as "firstname" or "HEIGHT", is returned unchanged as the label.
            string name = nameLabel;
            switch (name)
            {
                case "FIRSTNAME":
                    name = "First Name";
                    break;
                case "MIDDLENAME":
                    name = "Middle Name";
                    break;
                case "LASTNAME":
                    name = "Last Name";
                    break;
                case "LICENSEID":
                    name = "License Id";
                    break;
                case "PASSPORTNUMBER":
                    name = "Passport Number";
                    break;
                case "DATEOFBIRTH":
                    name = "Date Of Birth";
                    break;
                case "EXPIRATIONDATE":
                    name = "Expiration Date";
                    break;
                case "ISSUEDATE":
                    name = "Issue Date";
                    break;
                case "PLACEOFBIRTH":
                    name = "Place Of Birth";
                    break;
                case "ADDRESS":
                    name = "Address";
                    break;
                case "COUNTRY":
                    name = "Country";
                    break;
                case "SEX":
                    name = "Sex";
                    break;
                case "RESTRICTION":
                    name = "Restriction";
                    break;
            }
            return name;
        }
        #endregion

        #region cleanup
        /// <summary>
        /// cleanup
        /// </summary>
        /// <param name="disposing">disposing</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(PersonnelDataVarifyEditIDScan));
            this.SuspendLayout();
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.HelpButton = true;
            this.Name = "PersonnelDataVarifyEditIDScan";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
