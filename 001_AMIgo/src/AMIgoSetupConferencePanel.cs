/*
 * Edits one conference entry of the client's shared conference list. Entries are string
 * dictionaries; a ConferenceConfig object bound to the text boxes carries the editable values, and
 * the letters of its Options string are shown as check boxes. Selecting an entry converts its
 * dictionary into a fresh ConferenceConfig and rebinds. New switches the buttons into create mode.
 * Create and Update convert the bound config plus the check boxes back into a dictionary and hand
 * it to the client. Both conversions also read or write the shared "general" entry, which holds
 * the admin, firstavailable and dynamic values.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Concurrent;
using System.Collections.Generic;
using static AMIgo.AMIgoSetupPanel;

namespace AMIgo
{
    [ToolboxBitmap(typeof(AMIgoSetupConferencePanel), "Resources.Control_TableLayoutPanel.bmp")]
    public partial class AMIgoSetupConferencePanel : AMIgoConfigControl
    {
        /// <summary>
        /// The record the text boxes edit; it is replaced rather than changed, so every replacement
        /// must be followed by repointing conferenceConfigBindingSource.
        /// </summary>
        ConferenceConfig conferenceConf = new ConferenceConfig();

        public AMIgoSetupConferencePanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// "FileName" is skipped and "Category" becomes ConfNo. Each check box follows one
        /// case-sensitive letter in Options: "Mq" checks Music and Quiet, and leaves Count
        /// unchecked because it looks for lowercase "c". If the dictionary has no "Options" key,
        /// the check boxes keep whatever state they had before.
        /// </summary>
        private void DicoToConferenceConfig(Dictionary<string, string> Dico, ConferenceConfig ConferenceConf)
        {
            string myGeneralValue;

            foreach (KeyValuePair<string, string> val in Dico)
            {
                if (val.Key != "FileName")
                {
                    if (val.Key == "Category") ConferenceConf.ConfNo = val.Value;
                    else if (val.Key == "ConfName") ConferenceConf.ConfName = val.Value;
                    else if (val.Key == "ConfPIN") ConferenceConf.ConfPIN = val.Value;
                    else if (val.Key == "Options")
                    {
                        ConferenceConf.Options = val.Value;
                        checkBoxMusic.Checked = (ConferenceConf.Options.IndexOf("M") != -1);
                        checkBoxAnnounce.Checked = (ConferenceConf.Options.IndexOf("I") != -1);
                        checkBoxCount.Checked = (ConferenceConf.Options.IndexOf("c") != -1);
                        checkBoxOptimize.Checked = (ConferenceConf.Options.IndexOf("o") != -1);
                        checkBoxQuiet.Checked = (ConferenceConf.Options.IndexOf("q") != -1);
                        checkBoxWaitAdmin.Checked = (ConferenceConf.Options.IndexOf("w") != -1);
                        checkBoxCloseAdmin.Checked = (ConferenceConf.Options.IndexOf("x") != -1);
                        checkBoxOfferMenu.Checked = (ConferenceConf.Options.IndexOf("s") != -1);
                        checkBoxTalkerDetection.Checked = (ConferenceConf.Options.IndexOf("T") != -1);
                    }
                }
            }
            // These three values come from the shared "general" entry, not from Dico; any missing
            // key leaves the property at its ConferenceConfig default.
            int myIndexInList = AMI_ClientInstance.GetDicoIndexInList(AMI_ClientInstance._ConferencesConfigList, "general");
            if (myIndexInList != -1)
            {
                if (AMI_ClientInstance._ConferencesConfigList[myIndexInList].TryGetValue("admin", out myGeneralValue)) ConferenceConf.AdminAccessExten = myGeneralValue;
                if (AMI_ClientInstance._ConferencesConfigList[myIndexInList].TryGetValue("firstavailable", out myGeneralValue)) ConferenceConf.FirstAvailableExten = myGeneralValue;
                if (AMI_ClientInstance._ConferencesConfigList[myIndexInList].TryGetValue("dynamic", out myGeneralValue)) ConferenceConf.DynamicExten = myGeneralValue;
            }
        }

        private void ConferenceConfigToDico (ConferenceConfig ConferenceConf, Dictionary<string, string> Dico)
        {
            string myExistingValue = "";
            string myNewOptionsString = "";

            // Clearing first is needed because Dictionary.Add throws on a key that is already
            // present.
            Dico.Clear();
            Dico.Add("FileName", "meetme.conf");
            Dico.Add("ConfName", ConferenceConf.ConfName);
            Dico.Add("ConfPIN", ConferenceConf.ConfPIN);
            Dico.Add("Category", ConferenceConf.ConfNo);

            if (checkBoxMusic.Checked) myNewOptionsString += "M";
            if (checkBoxAnnounce.Checked) myNewOptionsString += "I";
            if (checkBoxCount.Checked) myNewOptionsString += "c";
            if (checkBoxOptimize.Checked) myNewOptionsString += "o";
            if (checkBoxQuiet.Checked) myNewOptionsString += "q";
            if (checkBoxWaitAdmin.Checked) myNewOptionsString += "w";
            if (checkBoxCloseAdmin.Checked) myNewOptionsString += "x";
            if (checkBoxOfferMenu.Checked) myNewOptionsString += "s";
            if (checkBoxTalkerDetection.Checked) myNewOptionsString += "T";

            ConferenceConf.Options = myNewOptionsString;
            Dico.Add("Options", myNewOptionsString);

            Dictionary<string, string> myGeneralDico;
            int myGeneralIndex = AMI_ClientInstance.GetDicoIndexInList(AMI_ClientInstance._ConferencesConfigList, "general");
            // Creates the "general" entry if it is missing, so the three settings below always
            // have an entry to land in.
            if (myGeneralIndex == -1)
            {
                myGeneralDico = new Dictionary<string, string>();
                myGeneralDico.Add("Category", "general");
                AMI_ClientInstance._ConferencesConfigList.Add(myGeneralDico);
            }
            else myGeneralDico = AMI_ClientInstance._ConferencesConfigList[myGeneralIndex];
            // Overwrites the value if the key exists, otherwise adds it; a plain Add here would
            // throw on an existing key.
            if (myGeneralDico.TryGetValue("admin", out myExistingValue)) myGeneralDico["admin"] = ConferenceConf.AdminAccessExten;
            else myGeneralDico.Add("admin", ConferenceConf.AdminAccessExten);

            if (myGeneralDico.TryGetValue("firstavailable", out myExistingValue)) myGeneralDico["firstavailable"] = ConferenceConf.FirstAvailableExten;
            else myGeneralDico.Add("firstavailable", ConferenceConf.FirstAvailableExten);

            if (myGeneralDico.TryGetValue("dynamic", out myExistingValue)) myGeneralDico["dynamic"] = ConferenceConf.DynamicExten;
            else myGeneralDico.Add("dynamic", ConferenceConf.DynamicExten);

        }

        /// <summary>
        /// An index of -1 starts a new conference. An index past the end of the list binds an empty
        /// ConferenceConfig. The method does nothing while AMI_ClientInstance is null.
        /// </summary>
        public void SelectConference (int IndexInList)
        {
            if (AMI_ClientInstance != null)
            {
                if (IndexInList == -1) buttonNewConf_Click(this, null);
                else
                {

                    conferenceConf = new ConferenceConfig();
                    if (AMI_ClientInstance._ConferencesConfigList.Count > IndexInList) DicoToConferenceConfig(AMI_ClientInstance._ConferencesConfigList[IndexInList], conferenceConf);
                    conferenceConfigBindingSource.DataSource = conferenceConf;
                }
            }
        }

        private void dataGridViewConferences_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The header row reports RowIndex -1 and is ignored here; passing it on would start a
            // new conference.
            if (e.RowIndex >= 0) SelectConference(e.RowIndex);
        }

        private void buttonNewConf_Click(object sender, EventArgs e)
        {
            conferenceConf = new ConferenceConfig();
            // The new number comes from GetNextUnusedExtension, given the "mm_start" and "mm_end"
            // keys and the list to check against.
            conferenceConf.ConfNo = GetNextUnusedExtension("mm_start", "mm_end", AMI_ClientInstance._ConferencesConfigList);
            conferenceConfigBindingSource.DataSource = conferenceConf;
            // In create mode New is disabled, Create and Cancel are shown, and Update and Delete
            // are hidden. ConfNo is editable only in this mode.
            buttonNewConf.Enabled = false;
            buttonCancelConf.Visible = true;
            buttonCreateConf.Visible = true;
            buttonUpdateConf.Visible = false;
            buttonDeleteConf.Visible = false;
            textBoxConfNo.ReadOnly = false;
        }

        /// <summary>
        /// Restores browse mode but does not rebind, so the unsaved new config stays in the text
        /// boxes.
        /// </summary>
        private void buttonCancelConf_Click(object sender, EventArgs e)
        {
            buttonNewConf.Enabled = true;
            buttonCreateConf.Visible = false;
            buttonCancelConf.Visible = false;
            buttonUpdateConf.Visible = true;
            buttonDeleteConf.Visible = true;
            textBoxConfNo.ReadOnly = true;
        }

        private void buttonCreateConf_Click(object sender, EventArgs e)
        {
            // Unlike Update, this path does not add the new dictionary to the local list itself
            // before passing it to the client.
            if (AMI_ClientInstance != null)
            {
                // After sending, Cancel's handler is reused to return the buttons to browse mode.
                Dictionary<string, string> myNewDico = new Dictionary<string, string>();
                ConferenceConfigToDico(conferenceConf, myNewDico);
                AMI_ClientInstance.ConfigCreateConference(myNewDico, conferenceConf.ConfName, conferenceConf.ConfNo, conferenceConf.ConfPIN, conferenceConf.Options);
                buttonCancelConf_Click(sender, e);
            }
        }

        private void buttonUpdateConf_Click(object sender, EventArgs e)
        {
            Dictionary<string, string> myNewDico = new Dictionary<string, string>();
            ConferenceConfigToDico(conferenceConf, myNewDico);
            // The local list entry is replaced first, and then the same dictionary is sent to the
            // client.
            UpdateDicolist(AMI_ClientInstance._ConferencesConfigList, myNewDico);
            AMI_ClientInstance.ConfigUpdateConference(myNewDico, conferenceConf.ConfName, conferenceConf.ConfNo,  conferenceConf.ConfPIN, conferenceConf.Options);
        }

        private void buttonDeleteConf_Click(object sender, EventArgs e)
        {
            // Deletes by ConfNo only after the user answers Yes.
            if (AMI_ClientInstance != null)
                if (MessageBox.Show("Delete AstConference ? Please confirm.", "Delete AstConference", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                AMI_ClientInstance.ConfigDeleteConference(conferenceConf.ConfNo, true);
        }

        /// <summary>
        /// The designer hides Close; a caller must show it. Clicking it closes whichever form
        /// contains this panel.
        /// </summary>
        public void SetCloseButtonVisible()
        {
            buttonClose.Visible = true;
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.ParentForm.Close();
        }
    }
}
