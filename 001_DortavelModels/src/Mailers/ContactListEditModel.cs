/*
 * Holds one contact list for editing: its key, owning organization key, name and current contact
 * count, plus a paged set of its contacts.
 */
using Newtonsoft.Json;
using Dortavel.Interfaces;
using Dortavel.Paging;
using ComponentModel = System.ComponentModel.DataAnnotations;


namespace Dortavel.Models.Mailers
{
  public class ContactListEditModel : IModelEntity, IDependency
  {
    public int Id { get; set; }
    public int OrganizationKey { get; set; }
    public string Name { get; set; }
    public int CurrentContactCount { get; set; }
    public Dortavel.Interfaces.IPagedList Contacts { get; set; }
  }
}
