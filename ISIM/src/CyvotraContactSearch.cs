/*
 * Searches the calling service's directory for people and sends them contact requests. The Search
 * button, or Return in any field, clears the result list and submits either a basic search on the
 * user name alone or a combined search built from every non-blank field. Results arrive later
 * through ValriTec events, which the constructor subscribes to and which are moved onto the UI
 * thread before rows are added. Double-clicking a row, or the quick-add button, opens an input
 * dialog on the main form's thread so the user can edit the note before the request goes out.
 */
using System;
using System.Windows.Forms;
using ValriTec;

namespace ISIM
{
    public partial class CyvotraContactSearch : Form
    {
        /// <summary>
        /// Wraps a search result so the list box shows a readable line for it through ToString.
        /// </summary>
        class MyContact
        {
            public SktContact contact;
            public MyContact(SktContact contact)
            {
                this.contact = contact;
            }

            /// <summary>
            /// Builds "username fullname city" plus at most one translated remark, since both
            /// checks compare the same property.
            /// </summary>
            public override string ToString()
            {
                String alert = "";
                if (contact.P_GIVEN_AUTHLEVEL == SktContact.AUTHLEVEL.AUTHORIZED_BY_ME) { alert = " (" + Global.LangManager.Translate("alreadyInContactList") + ")"; }
                if (contact.P_GIVEN_AUTHLEVEL == SktContact.AUTHLEVEL.BLOCKED_BY_ME) { alert = " (" + Global.LangManager.Translate("blocked") + ")"; }
                return contact.P_SKYPENAME + " " + contact.P_FULLNAME + " " + contact.P_CITY + alert;
            }
        }

        /// <summary>
        /// Only the event hub and the search factories of this session are used here.
        /// </summary>
        private SktCyvotra cyvotra;

        public CyvotraContactSearch(SktCyvotra cyvotra)
        {
            InitializeComponent();
            this.label2.Text = Global.LangManager.Translate("fullName");
            this.quickAddButton.Text = Global.LangManager.Translate("quickAdd");
            this.search.Text = Global.LangManager.Translate("search");
            this.cyvotra = cyvotra;
            // Nothing in the handlers filters by sender, so they react to every contact search
            // raised on this session while this window is open, not only those started by it.
            this.cyvotra.events.OnContactSearchContactSearchStatus += OnContactSearchContactSearchStatus;
            this.cyvotra.events.OnContactSearchNewResult += OnContactSearchNewResult;
            this.FormClosed += delegate
            {
                this.cyvotra.events.OnContactSearchContactSearchStatus -= OnContactSearchContactSearchStatus;
                this.cyvotra.events.OnContactSearchNewResult -= OnContactSearchNewResult;
            };
            this.contactSearchResultLB.HorizontalScrollbar = true;
        }

        public void OnContactSearchNewResult(SktContactSearch sender, SktEvents.OnContactSearchNewResultArgs e)
        {
            // Events can arrive off the UI thread, so the call is re-run on the form's thread; the
            // return keeps the list update from running twice.
            if (this.InvokeRequired) { this.Invoke(new MethodInvoker(() => { OnContactSearchNewResult(sender, e); })); return; }
            this.contactSearchResultLB.Items.Add(new MyContact(e.contact));
        }

        public void OnContactSearchContactSearchStatus(SktContactSearch sender, SktEvents.OnContactSearchContactSearchStatusArgs e)
        {
            if (this.InvokeRequired) { this.Invoke(new MethodInvoker(() => { OnContactSearchContactSearchStatus(sender, e); })); return; }
            // The search is released only once it reaches FINISHED, FAILED or EXTENDABLE; other
            // statuses leave it alive so it can still deliver results.
            if (e.value == SktContactSearch.STATUS.FINISHED || e.value == SktContactSearch.STATUS.FAILED || e.value == SktContactSearch.STATUS.EXTENDABLE)
            {
                sender.Release();
            }
        }

        private void BasicContactSearch()
        {
            // Only the user-name field is used; search_Click routes here only when full name and
            // e-mail are both empty.
            SktContactSearch cs = cyvotra.CreateBasicContactSearch(cyvotraNameTextBox.Text);
            if (!cs.IsValid())
            {
                MessageBox.Show(this, Global.LangManager.Translate("searchingError"), Global.LangManager.Translate("error"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Submit returns before any match is known; matches come in one by one through
            // OnContactSearchNewResult.
            cs.Submit();
        }

        private void ComplexContactSearch()
        {
            SktContactSearch cs = cyvotra.CreateContactSearch();
            // A field adds a term only if it holds something besides spaces, e.g. "  " adds
            // nothing while "jan novak" adds a contains-words term.
            if (cyvotraNameTextBox.Text.Replace(" ", "").Length > 0) { cs.AddStrTerm(4, SktContactSearch.CONDITION.CONTAINS_WORDS, cyvotraNameTextBox.Text, false); };
            if (fullNameTextBox.Text.Replace(" ", "").Length > 0) { cs.AddStrTerm(5, SktContactSearch.CONDITION.CONTAINS_WORDS, fullNameTextBox.Text, false); };
            if (emailTextBox.Text.Replace(" ", "").Length > 0) { cs.AddEmailTerm(emailTextBox.Text, false); };

            // Validity is checked after the terms are added, so a search that ends up unusable
            // shows a warning instead of being submitted.
            if (!cs.IsValid())
            {
                MessageBox.Show(this, Global.LangManager.Translate("searchingError"), Global.LangManager.Translate("error"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            cs.Submit();
        }

        private void search_Click(object sender, EventArgs e)
        {
            // Clearing comes before the empty check, so searching with all fields empty just
            // empties the results.
            contactSearchResultLB.Items.Clear();
            // Equals("") counts a field of spaces as filled, unlike the trimmed check in
            // ComplexContactSearch; a full name of " " routes to the combined search, where it
            // adds no term.
            if (cyvotraNameTextBox.Text.Equals("") && fullNameTextBox.Text.Equals("") && emailTextBox.Text.Equals("")) { return; }
            if (fullNameTextBox.Text.Equals("") && emailTextBox.Text.Equals("")) { BasicContactSearch(); return; }
            ComplexContactSearch();
        }

        private void SearchFieldKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Reuses the button handler so Return in any of the three fields runs the same
                // search.
                search_Click(sender, e);
            }
        }

        private void contactSearchResultLB_DoubleClick(object sender, EventArgs e)
        {
            // Returns when the click lands on an empty list or with nothing selected, where
            // SelectedIndex is -1.
            if (contactSearchResultLB.Items.Count == 0 || contactSearchResultLB.SelectedIndex < 0) { return; }
            MyContact contact = (MyContact)contactSearchResultLB.Items[contactSearchResultLB.SelectedIndex];
            // A contact already in the all-buddies group gets a message and no second request.
            if (contact.contact.IsMemberOfHardwiredGroup(SktContactGroup.TYPE.ALL_BUDDIES))
            {
                MessageBox.Show(this, Global.LangManager.Translate("youAlreadyHaveThisContactAdded") + ": " + contact.contact.P_DISPLAYNAME, Global.LangManager.Translate("alreadyInContactList"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            else if (contact.contact.P_SKYPENAME == Global.OpenForms.mainForm.cyvotra.GetAccountInstance().P_SKYPENAME)
            {
                // A result whose user name matches the signed-in account returns here without
                // sending anything.
                MessageBox.Show(this, Global.LangManager.Translate("doYouReallyWantAddYourself"), Global.LangManager.Translate("doYouReallyWantAddYourself"), MessageBoxButtons.OK, MessageBoxIcon.Question);
                return;
            }
            // Invoke runs the dialog and request synchronously on the main form's thread and uses
            // the main form's session, not this.cyvotra.
            Global.OpenForms.mainForm.Invoke(new MethodInvoker(() =>
                {
                    // The default note is greeting, display name, then a phrase followed directly
                    // by the account's full name; passing it by ref lets the user's edit replace
                    // it.
                    String authRequestMessage = Global.LangManager.Translate("goodDay") + " " + contact.contact.P_DISPLAYNAME + ". " + Global.LangManager.Translate("iWouldLikeAddYouOnCyvotra") + Global.OpenForms.mainForm.cyvotra.GetAccountInstance().P_FULLNAME;
                    DialogResult result = ShowDialogs.InputDialog.Show(Global.LangManager.Translate("newCyvotraContact"), Global.LangManager.Translate("youCanAddYourTextToRequest"), ref authRequestMessage);
                    if (result == DialogResult.OK)
                    {
                        // The boolean from requestContactAuth alone picks the success or failure
                        // message.
                        if (Global.OpenForms.mainForm.cyvotra.requestContactAuth(contact.contact.P_SKYPENAME, authRequestMessage))
                        {
                            MessageBox.Show(Global.LangManager.Translate("authRequestWasSent"), Global.LangManager.Translate("authRequestWasSent"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                        }
                        else
                        {
                            MessageBox.Show(Global.LangManager.Translate("authRequestSendingFailed"), Global.LangManager.Translate("authRequestSendingFailed"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        }
                    }
                }));
        }

        private void quickAddButton_Click(object sender, EventArgs e)
        {
            // Seeds the dialog with the user-name field; the name is passed by ref, so the request
            // goes to whatever name the user leaves in the dialog.
            String cyvotraName = cyvotraNameTextBox.Text;
            Global.OpenForms.mainForm.Invoke(new MethodInvoker(() =>
            {
                // Same default note as the double-click path, minus a display name, since no
                // contact has been looked up.
                String authRequestMessage = Global.LangManager.Translate("goodDay") + ". " + Global.LangManager.Translate("iWouldLikeAddYouOnCyvotra") + Global.OpenForms.mainForm.cyvotra.GetAccountInstance().P_FULLNAME;
                DialogResult result = ShowDialogs.InputDialog.Show(Global.LangManager.Translate("newCyvotraContact"), Global.LangManager.Translate("enterCyvotraName"), ref cyvotraName, ref authRequestMessage);
                if (result == DialogResult.OK)
                {
                    if (Global.OpenForms.mainForm.cyvotra.requestContactAuth(cyvotraName, authRequestMessage))
                    {
                        MessageBox.Show(Global.LangManager.Translate("authRequestWasSent"), Global.LangManager.Translate("authRequestWasSent"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    }
                    else
                    {
                        MessageBox.Show(Global.LangManager.Translate("authRequestSendingFailed"), Global.LangManager.Translate("authRequestSendingFailed"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
            }));
        }
    }
}
