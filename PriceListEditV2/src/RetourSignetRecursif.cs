/*
 * Holds a document together with the option and bookmark linked to it; the constructor only stores
 * the three references as given.
 */
using Aspose.Words;

namespace PriceListEditV2
{
    class RetourSignetRecursif
    {

        // objet vide si c'est le séte initial
        public Document document;
        public Option optionLiee;
        public Bookmark Signet;

        public RetourSignetRecursif(Document doc, Option option,Bookmark SignetLie)
        {
            this.Signet = SignetLie;
            this.document = doc;
            this.optionLiee = option;
        }

    }
}
