/*
 * Describes one option as string fields plus a quantity, an Order number and a map of computed
 * parameters, and it sorts by Order.
 */
using System;
using System.Collections.Generic;

namespace QuickSizeBO.QuickspecData
{
    public class QSD_Option : IComparable<QSD_Option>
    {
        /// <summary>
        /// The parameter map starts empty, so lookups and additions work on a fresh option.
        /// </summary>
        public QSD_Option()
        {
            ParametresCalcules = new Dictionary<String, String>();
        }

        public Dictionary<String, String> ParametresCalcules { get; set; }
        public String id { get; set; }
        public String name { get; set; }
        public Int32 quantite { get; set; }
        public String SignetNom { get; set; }
        public String moduleComplexe { get; set; }
        public String docummentRemplacementDataModule { get; set; }
        public String commentaireRemplacementDataModule { get; set; }
        public Int32 Order { get; set; }
        public String commentaireReadOnly { get; set; }
        public String onglet { get; set; }
        public String optionState { get; set; }
        public String prixVente { get; set; }
        public String prixOffre { get; set; }

        /// <summary>
        /// Sorts by Order ascending, so Order 2 comes before Order 5. Equal Order values return 0,
        /// and List.Sort gives ties no fixed order; a null argument throws.
        /// </summary>
        public int CompareTo(QSD_Option other)
        {
            return Order.CompareTo(other.Order);
        }
    }
}
