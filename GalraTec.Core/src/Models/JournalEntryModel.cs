/*
 * Data shapes for journal records. JournalEntryModel is one journal line with settable properties;
 * the three internal classes hold results grouped by transaction type and optional division, with
 * decimal amounts. None of them computes anything, and nullable members stay null when no value
 * was supplied.
 */
using EsiSharp;

namespace GalraTec.Core.Models
{
    public class JournalEntryModel
    {
        public long JournalId { get; set; }
        public int Owner { get; set; }
        /// <summary>
        /// Starts at DateTime.MinValue until a real date is assigned.
        /// </summary>
        public DateTime Date { get; set; } = DateTime.MinValue;
        public TransactionType TransactionType { get; set; }
        public string Description { get; set; }
        public double? Amount { get; set; }
        public double? Balance { get; set; }
        public string Reason { get; set; }
        public long? ContextId { get; set; }
        public JournalContextType? ContextType { get; set; }
        public int? FirstPartyId { get; set; }
        public int? SecondPartyId { get; set; }
        public double? Tax { get; set; }
        public int? TaxReceiverId { get; set; }
        public byte Division { get; set; }
    }

    /// <summary>
    /// Pairs an amount total and an optional tax total with a transaction type and division.
    /// </summary>
    internal class JournalPivotModel
    {
        internal TransactionType TransType;
        internal byte? Division;
        internal decimal Abount;
        internal decimal? Tax;
    }

    /// <summary>
    /// Adds the first and second party ids and names to the grouped amount, along with an int
    /// Trans.
    /// </summary>
    internal class JournalTransactionModel
    {
        internal TransactionType TransType;
        internal byte? Division;
        internal int? FirstPartyId;
        internal string FirstPartyName;
        internal int? SecondPartyId;
        internal string SecondPartyName;
        internal decimal Amount;
        internal int Trans;
    }

    /// <summary>
    /// Keyed by a single affected party rather than a party pair.
    /// </summary>
    internal class TraderBrokerFeeModel
    {
        internal TransactionType TransType;
        internal int? AffectedPartyId;
        internal decimal Amount;
        internal string PartyName;
        internal int Trans;
    }
}
