/*
 * Gathers everything a customer login request can carry into one flat object: credentials,
 * identity and contact details, lead and credit-check data, residency and work-permit details,
 * payout wallet, employer link and referral fields. It has no logic, and the nullable properties
 * allow values to be absent.
 */
using FenreVex;
using System;

namespace FenreVex
{
    public class CustomerLoginModel
    {
        public ClientLoginMethod LoginType { get; set; }
        public string LoginIdentifier { get; set; }
        public string AlternateLoginIdentifier { get; set; }
        public string Password { get; set; }
        public string IdNumber { get; set; }
        public string UserAgentString { get; set; }
        public string OriginIpAdress { get; set; }
        public bool IgnoreIdNumberValidation { get; set; }
        public string FirstName { get; set; }
        public string Surname { get; set; }
        /// <summary>
        /// DateOfBirth is a non-nullable DateTime, so when unset it holds DateTime.MinValue rather
        /// than null, unlike WorkPermitExpiryDate.
        /// </summary>
        public DateTime DateOfBirth { get; set; }
        public string EmailAddress { get; set; }
        public string CellNumber { get; set; }
        public Guid? PasswordToken { get; set; }
        public LeadSource LeadSource { get; set; }
        public string LeadTransactionId { get; set; }
        public string CreditCheckXml { get; set; }
        public CreditCheckProviderTypes? CreditCheckProvider { get; set; }
        public bool? IsResident { get; set; }
        public string WorkPermitNumber { get; set; }
        public DateTime? WorkPermitExpiryDate { get; set; }
        public string PassportNumber { get; set; }
        public string EmployeeNumber { get; set; }
        public PayoutMethod? WalletType { get; set; }
        public long? EmployerRefId { get; set; }
        public bool HasBeenReferred { get; set; }
        public string PromoCode { get; set; }
        public string ReferredCode { get; set; }
        public bool CanGetReferralDiscount { get; set; }
    }
}
