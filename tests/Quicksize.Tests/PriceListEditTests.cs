/*
 * Drives the PriceListEditV2 program and its Outils helpers on small Word documents made on the
 * fly. Document writes a package with one paragraph per bookmark. The main test lays out an
 * exchange XML, a template and the sub-documents its bookmarks call for in one temp folder. It
 * then runs Program.Main and reads back the saved document's paragraphs, tables and bookmarks. The
 * other tests pin amount formatting, the sub-file chosen for conditional bookmark names, suffix
 * removal and the result for a broken exchange file.
 */
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using log4net;
using PriceListEditV2;
using Xunit;
using W = DocumentFormat.OpenXml.Wordprocessing;

public class PriceListEditTests
{
    // A document with one paragraph per bookmark, each holding "?"
    static void Document(string path, params string[] bookmarks)
    {
        using var package = WordprocessingDocument.Create(path, DocumentFormat.OpenXml.WordprocessingDocumentType.Document);
        var body = new W.Body();
        int id = 0;
        foreach (string name in bookmarks)
            body.AppendChild(new W.Paragraph(new W.BookmarkStart { Id = (++id).ToString(), Name = name }, new W.Run(new W.Text("?")), new W.BookmarkEnd { Id = id.ToString() }));
        package.AddMainDocumentPart().Document = new W.Document(body);
    }

    [Fact]
    public void Program_FillsTemplateBookmarksFromExchangeXml()
    {
        string dir = Directory.CreateTempSubdirectory().FullName;
        string xml = Path.Combine(dir, "exchange.xml"), template = Path.Combine(dir, "modele.doc"), output = Path.Combine(dir, "spec.docx");
        // change 2 is the rate amounts are divided by, so TOTAL_HT 12000 prints as 6 000 EUR. Kit
        // B's price of -1 is the case the table leaves blank.
        File.WriteAllText(xml, "<exchange><argv><langue>en</langue><unifilairepath>" + dir + "</unifilairepath><change>2</change><symbol>EUR</symbol></argv><options>"
            + "<option name='Kit A' qte='2' opt_signetnom='MAN_1' ongletname='ONG1' optionstate='2' prixoffre='3000'/>"
            + "<option id='7' name='Kit B' qte='1' opt_signetnom='OPT' ongletname='ONG1' optionstate='2' prixoffre='-1'/></options>"
            + "<vars><var opt_signetnom='S_COL' value='SURVANT'/><var opt_signetnom='TOTAL_HT' value='12000'/><var opt_signetnom='s_std_ge' value='x1'/></vars>"
            + "<selectedfff><fff filename='EN_FFF_MOTEUR2.doc'/></selectedfff></exchange>");
        // DDD_ names take variable values once their trailing digits are dropped, and MAN_1 takes
        // Kit A's name. TAB_PLUSVALUE_ONG1 gets a table of the ONG1 options. The SSI and NSSI
        // names test S_COL to decide which sub-files go in.
        Document(template, "DDD_S_COL", "DDD_TOTAL_HT2", "DDD_UNKNOWN", "MAN_1", "TAB_PLUSVALUE_ONG1", "IMG_GE", "SAA1_SSI_S_COL_SURVANT", "SAB_NSSI_S_COL_SURVANT", "MUL_UNIFILAIRE", "FFF_MOTEUR1");
        Document(Path.Combine(dir, "IMG_GE_X1.doc"), "DDD_S_COL3");
        Document(Path.Combine(dir, "SAA.doc"), "DDD_TOTAL_HT3");
        Document(Path.Combine(dir, "SAB.doc"), "DDD_UNKNOWN2");
        Document(Path.Combine(dir, "EN_FFF_MOTEUR2.doc"), "DDD_S_COL5");
        Directory.CreateDirectory(Path.Combine(dir, "FILE"));
        Document(Path.Combine(dir, "FILE", "MUL_UNIFILAIRE.doc"), "SPE_SCHEMANAME", "SPE_SCHEMATITLE");
        File.WriteAllText(Path.Combine(dir, "SCHEMA_1.xml"), "<schema><title>TGBT</title></schema>");

        // The fourth argument is the folder the sub-documents and SCHEMA_1.xml are found in.
        Assert.Equal(0, Program.Main(new[] { xml, template, output, dir }));

        using var saved = WordprocessingDocument.Open(output, false);
        var savedBody = saved.MainDocumentPart.Document.Body;
        var texts = savedBody.Elements<W.Paragraph>().Select(p => p.InnerText).Where(t => t != "").ToList();
        // IMG_GE keeps its text ("?") and the generator document follows it; SAA.doc is inserted, SAB.doc is not; the user's FFF file lands at FFF_MOTEUR1
        Assert.Equal(new[] { "SURVANT", "6 000 EUR", "No value for this field", "Kit A", "?", "SURVANT", "6 000 EUR", "SCHEMA 1", "TGBT", "SURVANT" }, texts);
        // Only the field with no value, DDD_UNKNOWN, is written in red.
        var red = savedBody.Descendants<W.Run>().Single(r => r.RunProperties?.Color?.Val == "FF0000");
        Assert.Equal("No value for this field", red.InnerText);
        var rows = savedBody.Descendants<W.TableRow>().Select(r => string.Join("|", r.Elements<W.TableCell>().Select(c => c.InnerText)));
        // Kit B's price of -1 leaves its price cell empty. Kit A's 3000 over rate 2 gives 1 500
        // EUR, with quantity 2.
        Assert.Equal(new[] { "Description|Price|Quantity", "Kit B||1", "Kit A|1 500 EUR|2" }, rows);
        // Every bookmark, including those inside inserted documents, is gone from the saved body.
        Assert.Empty(savedBody.Descendants<W.BookmarkStart>());
    }

    [Fact]
    public void FormatMontantSymbole_AppliesRateGroupsThousandsAndAddsSymbol()
    {
        // Spaces and the symbol are stripped before the rate is applied: 2469134 / 2 = 1 234 567.
        Assert.Equal("1 234 567 EUR", Outils.FormatMontantSymbole("2 469 134 EUR", 2, "EUR"));
        Assert.Equal("123 456 EUR", Outils.FormatMontantSymbole("123456", 1, "EUR"));
        // -1 comes back undivided, with the symbol added.
        Assert.Equal("-1 EUR", Outils.FormatMontantSymbole("-1", 2, "EUR"));
        // Without a rate or symbol, only the thousands are grouped.
        Assert.Equal("1 234 567", Outils.FormatMontantSymbole("1234567"));
    }

    [Fact]
    public void SousFichierInserable_FollowsSsiAndNssiConditions()
    {
        var donnees = new DonneesDeGeneration();
        donnees.variables.Add("S_COL", "SURVANT");
        ILog log = LogManager.GetLogger(typeof(PriceListEditTests));
        // The value comparison ignores case, so survant matches SURVANT, and SAA1 gives SAA.doc.
        Assert.Equal("SAA.doc", Outils.SousFichierInserable(donnees, "SAA1_SSI_S_COL_survant", log));
        Assert.Equal("", Outils.SousFichierInserable(donnees, "SAA1_SSI_S_COL_TOUTPLEIN", log));
        // NSSI inverts the test, so the file is inserted when S_COL differs from the value.
        Assert.Equal("SAA.doc", Outils.SousFichierInserable(donnees, "SAA1_NSSI_S_COL_TOUTPLEIN", log));
        Assert.Equal("", Outils.SousFichierInserable(donnees, "SAA1_NSSI_S_COL_SURVANT", log));
        // A name with no condition still loses its trailing digit and gains .doc.
        Assert.Equal("FFF_MOTEUR.doc", Outils.SousFichierInserable(donnees, "FFF_MOTEUR2", log));
    }

    [Fact]
    public void BookmarkNames_LoseWordSuffixes()
    {
        // Both trailing digits are removed, not just the last.
        Assert.Equal("DDD_TOTAL_HT", Outils.RemoveEndDigit("DDD_TOTAL_HT12"));
    }

    [Fact]
    public void LoadFromXML_ReturnsFalseOnBrokenFile()
    {
        string xml = Path.GetTempFileName();
        File.WriteAllText(xml, "<exchange><argv>");
        // Truncated XML gives false instead of an exception.
        Assert.False(new DonneesDeGeneration().LoadFromXML(xml));
    }
}
