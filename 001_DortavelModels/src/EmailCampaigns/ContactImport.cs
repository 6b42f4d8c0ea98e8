/*
 * Carries a contact import request: the key and name of the target list, plus the contacts as a
 * single string, with no validation on any field.
 */
namespace Dortavel.Models.EmailCampaigns {
    using Dortavel.Interfaces;

    public class ContactImport : IDependency {
        int listKey;
        string listName;
        string contactList;

        public int ListKey {
            get { return listKey; }
            set { listKey = value; }
        }

        public string ListName {
            get { return listName; }
            set { listName = value; }
        }

        public string ContactList {
            get { return contactList; }
            set { contactList = value; }
        }
    }
}
