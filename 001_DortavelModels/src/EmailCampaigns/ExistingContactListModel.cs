/*
 * Describes one existing contact list for selection, giving its key, its name and the number of
 * contacts it holds, with no validation or derived values.
 */
namespace Dortavel.Models.EmailCampaigns {
    using Dortavel.Interfaces;

    public class ExistingContactListModel : IDependency {
        int id;
        string name;
        int listCount;

        public int Id {
            get { return id; }
            set { id = value; }
        }

        public string Name {
            get { return name; }
            set { name = value; }
        }

        public int ListCount {
            get { return listCount; }
            set { listCount = value; }
        }
    }
}
