/*
 * Describes a user returned in a reply, extending the reply base with identity, contact, account,
 * language and role details, and derives a display name in FullName.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace FenreVex
{
    public class UserViewModel : FenreVex.ReplyBaseObject
    {
        public string EmailAddress { get; set; }
        public Guid Id { get; set; }
        public Int64 RefId { get; set; }
        public string FirstName { get; set; }
        public string Surname { get; set; }
        public string Description { get; set; }
        public DateTime LastPasswordChange { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public Int64 CountryRefId { get; set; }
        public int Status { get; set; }
        public UserType UserType { get; set; }
        public string UserTypeDisplay { get; set; }
        public List<string> Roles { get; set; }
        public int? PasswordPolicy { get; set; }
        public string IdNumber { get; set; }
        public string CellNumber { get; set; }
        public string Extension { get; set; }
        public SystemLanguage? SystemLanguage { get; set; }

        /// <summary>
        /// Builds the name from whichever of FirstName and Surname are non-blank, falling back to
        /// UserName. Both blank gives just the user name; both present gives "Sam Reed".
        /// </summary>
        public string FullName
        {
            get
            {
                var name = new StringBuilder();

                if (string.IsNullOrWhiteSpace(FirstName) && string.IsNullOrWhiteSpace(Surname))
                {
                    name.Append(this.UserName);
                    return name.ToString();
                }

                if (!string.IsNullOrWhiteSpace(FirstName))
                {
                    name.Append(FirstName);
                    name.Append(" ");
                }
                if (!string.IsNullOrWhiteSpace(Surname))
                {
                    name.Append(Surname);
                }

                // With only one name present, the user name is appended in brackets. For example,
                // first name "Sam" with user name "user1" gives "Sam  (user1)" with two spaces,
                // because one follows the first name and another precedes the bracket; surname
                // "Reed" alone gives "Reed (user1)".
                if (string.IsNullOrWhiteSpace(FirstName) || string.IsNullOrWhiteSpace(Surname))
                {
                    name.Append(" (");
                    name.Append(this.UserName);
                    name.Append(")");
                    return name.ToString();
                }
                return name.ToString();
            }
        }
    }
}
