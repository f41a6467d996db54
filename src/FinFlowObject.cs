/*
 * Defines plain data shapes: a reply base with identifier, status, message and transaction
 * reference; a request base keyed by customer identifier and cell number; and a loan request
 * pairing a customer Guid with a loan reference.
 */
using FenreVex;
using System;

namespace FenreVex
{
    public class ReplyBaseObject
    {
        public string UniqueIdentifier { get; set; }
        public AtlasReplyStatus ReplyStatus { get; set; }  
        public string ReplyMessage { get; set; }
        public Int64 TransactionRef { get; set; }
    }
    public class RequestBaseObject
    {
        public string CustomerUniqueIdentifier { get; set; }
        public string CellNumber { get; set; }
    }

    public class RequestloanObject
    {
        public Guid customerIdentifier { get; set; }

        public Int64 loanRefId { get; set; }

    }

}
