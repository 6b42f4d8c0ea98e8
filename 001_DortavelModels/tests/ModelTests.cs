using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Dortavel.Models.EmailCampaigns;
using Dortavel.Models.Events;
using Dortavel.Models.Forms;
using Dortavel.Models.Mailers;
using Xunit;
using CampaignEditModel = Dortavel.Models.EmailCampaigns.EditModel;
using ContactListEditModel = Dortavel.Models.EmailCampaigns.ContactListEditModel;
using FormEditModel = Dortavel.Models.Forms.EditModel;

namespace Dortavel.Models.Tests
{
    public class ModelTests
    {
        /// <summary>
        /// Validates every property, as MVC does with a posted form, and gives member name and message
        /// of each error; Compare names no member, so its error stands under "".
        /// </summary>
        private static Dictionary<string, string> Errors(object model)
        {
            var results = new List<ValidationResult>();
            Validator.TryValidateObject(model, new ValidationContext(model, null, null), results, true);
            return results.ToDictionary(r => r.MemberNames.SingleOrDefault() ?? "", r => r.ErrorMessage);
        }

        private const string Good = "ana.ruiz@mail.example.com";
        private const string Bad = "ana+news@example.com";

        [Fact]
        public void ContactEditingChecksTheEmail()
        {
            Assert.Empty(Errors(new ContactEdit { Email = Good }));
            Assert.Equal("Please enter a valid Email", Errors(new ContactEdit { Email = Bad })["Email"]);
            Assert.Equal("Email is required.", Errors(new ContactEdit { Email = "" })["Email"]);

            Assert.Empty(Errors(new EmailContactEdit { Email = Good }));
            Assert.Equal("Please enter a valid Email", Errors(new EmailContactEdit { Email = Bad })["Email"]);
            Assert.Equal("Email is required.", Errors(new EmailContactEdit())["Email"]);

            Assert.Empty(Errors(new ContactListEditModel { Name = "Runners" }));
            Assert.Contains("Name", Errors(new ContactListEditModel { Name = "  " }).Keys);
        }

        [Fact]
        public void CampaignCreateAndEditRequireTheirFields()
        {
            Assert.Equal(new[] { "FromAddress", "Name", "Subject" }, Errors(new CreateModel()).Keys.OrderBy(k => k));
            var create = new CreateModel { Name = "Spring", FromAddress = Bad, Subject = "Race day" };
            Assert.Equal("Please enter a valid Email", Errors(create).Single().Value);

            Assert.Equal(new[] { "CampaignDate", "DefaultSmtpServer", "FromAddress", "Name", "Subject" },
                Errors(new CampaignEditModel()).Keys.OrderBy(k => k));
        }

        [Fact]
        public void CampaignFigures()
        {
            var edit = new CampaignEditModel { TotalOpenCount = 5 };
            Assert.Equal(0.0, edit.OpenPercentage);
            edit.TotalSentCount = 2000;
            edit.TotalOpenCount = 500;
            edit.TotalClickCount = 60;
            edit.TotalFailedCount = 20;
            edit.TotalUnsubscribedCount = 5;
            edit.TotalReportedSpamCount = 2;
            Assert.Equal(new[] { 25.0, 3.0, 1.0, 0.25, 0.1 }, new[] { edit.OpenPercentage, edit.ClickPercentage,
                edit.FailedPercentage, edit.UnsubscribePercentage, edit.ReportedSpamPercentage });

            var dashboard = new Dashboard { TotalContacts = 2500, TotalSent = 1000 };
            Assert.Equal(1, dashboard.CurrentBatch);
            Assert.Equal(3, dashboard.TotalBatches);
            Assert.Equal(40.0, dashboard.PercentComplete);
            dashboard.TotalSent = 2001;
            Assert.Equal(3, dashboard.CurrentBatch);
            Assert.Equal(100.0, dashboard.PercentComplete);

            Assert.Equal(3, new CampaignDashboard { TotalContacts = 2500 }.TotalBatches);
            Assert.Equal(25, new CampaignDashboard { TotalContacts = 4000 }.PercentComplete);
            Assert.Equal(100, new CampaignDashboard { TotalContacts = 500 }.PercentComplete);
        }

        [Fact]
        public void UnsubscribeNeedsTheBoxTicked()
        {
            Assert.Contains("ConfirmUnsubscribe", Errors(new UnsubscribeModel()).Keys);
            Assert.Empty(Errors(new UnsubscribeModel { ConfirmUnsubscribe = true }));
        }

        [Fact]
        public void VolunteerConfirmEmailMustMatch()
        {
            var volunteer = new VolunteerModel
            {
                VolunteerTypeKey = 1, FirstName = "Ana", LastName = "Ruiz", PhoneNumber = "555 0100",
                Email = "ana@example.com", ConfirmEmail = "ana@example.com"
            };
            Assert.Empty(Errors(volunteer));
            volunteer.ConfirmEmail = "Ana@example.com";
            Assert.Equal("The email and confirmation email do not match.", Errors(volunteer).Single().Value);
        }

        [Fact]
        public void MailersLimitTheSubjectAndRequireFrom()
        {
            string longSubject = new string('s', 101);
            Assert.Empty(Errors(new MailerModel { FromAddress = Good }));
            Assert.Equal(new[] { "FromAddress", "Subject" },
                Errors(new MailerModel { Subject = longSubject }).Keys.OrderBy(k => k));
            Assert.Equal(new[] { "From", "Subject" },
                Errors(new MassMailerModel { Subject = longSubject }).Keys.OrderBy(k => k));
            Assert.Equal(new[] { "From", "Subject" },
                Errors(new PromoCodeMailer { Subject = longSubject }).Keys.OrderBy(k => k));
            Assert.Empty(Errors(new PromoCodeMailer { From = Good, Subject = "Codes" }));
        }

        [Fact]
        public void CustomFormsReadSectionsAndCheckInputs()
        {
            var form = new FormEditModel { Name = "Entry", SerializedSections = "[{\"Id\":3,\"Name\":\"Runner\"},{\"Id\":4,\"Name\":\"Team\"}]" };
            Assert.Equal(new[] { "3 Runner", "4 Team" }, form.Sections.Select(s => s.Id + " " + s.Name));
            form.SerializedSections = "";
            Assert.Empty(form.Sections);

            var input = new FormInput { DisplayName = new string('d', 512), FieldType = "text", ValidationType = "none" };
            Assert.Empty(Errors(input));
            input.DisplayName += "d";
            Assert.Equal("Must be under 512 characters", Errors(input)["DisplayName"]);

            Assert.Equal(new[] { "Name", "PanelName" }, Errors(new EditFormModel()).Keys.OrderBy(k => k));
        }

        [Fact]
        public void RaceDayWaiverRequiresTheFirstWaiver()
        {
            Assert.Equal("Waiver1", Errors(new RaceDayWaiverEditModel()).Single().Key);
            Assert.Empty(Errors(new RaceDayWaiverEditModel { Waiver1 = "I take part at my own risk." }));
        }
    }
}
