/*
 * Holds what a printed batch close needs: header fields for branch, terminal, card, acquirer,
 * merchant, batch and transaction, all kept as preformatted strings. Below them is a list of
 * CierreDeLoteTransData rows, each with an issuer and its total, tax refund amount and transaction
 * count, also as strings.
 */
using MileLio.Entities;
using System.Collections.Generic;

namespace MileLio.Reports.ListadosOperativos.Adapters
{
    public class CierreDeLoteData
    {
        public CierreDeLoteData() { }
        public string BranchName { get; set; }
        public string PrintDate { get; set; }
        public string RUT { get; set; }
        public string Direccion { get; set; }
        public string TotalAmount { get; set; }
        public string CardNumber { get; set; }
        public string Ci { get; set; }
        public string PosId { get; set; }
        public string Aquirer { get; set; }
        public string Merchant { get; set; }
        public string Batch { get; set; }
        public string PosResponseCode { get; set; }
        public string TransactionDate { get; set; }
        public string TransactionHour { get; set; }
        /// <summary>
        /// The constructor does not create this list, so it stays null until a caller assigns one.
        /// </summary>
        public List<CierreDeLoteTransData> TransData { get; set; }
    }

    public class CierreDeLoteTransData
    {
        public CierreDeLoteTransData() { }
        public string TotalAmount { get; set; }
        public string TotalTaxRefoundAmount { get; set; }
        public string TransactionsCount { get; set; }
        public string Issuer { get; set; }
    }
}
