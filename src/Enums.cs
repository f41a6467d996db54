/*
 * Enumerations of the FenreVex namespace, of which only AtlasReplyStatus has a member, Pending.
 */
namespace FenreVex
{
    public enum AtlasReplyStatus { Pending }
    public enum ClientLoginMethod { }
    public enum LeadSource { }
    public enum CreditCheckProviderTypes { }
    public enum PayoutMethod { }
    public enum UserType { }
    public enum SystemLanguage { }
    public enum MonitorResult { }
}
