/*
 * Row shape for a contact inside a list: its key, list key, email, display name and creation time.
 */
using Newtonsoft.Json;
using Dortavel.Interfaces;
using System;
using System.ComponentModel;
using ComponentModel = System.ComponentModel.DataAnnotations;


namespace Dortavel.Models.Mailers
{
  public class EmailContactListModel : IModelEntity, IDependency
  {
    public int Id { get; set; }
    public int ContactListKey { get; set; }
    public string Email { get; set; }
    public string DisplayName { get; set; }
    public DateTime DateCreated { get; set; }
  }
}
