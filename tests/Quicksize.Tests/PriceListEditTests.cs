using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using log4net;
using PriceListEditV2;
using Xunit;
using W = DocumentFormat.OpenXml.Wordprocessing;

public class PriceListEditTests
{
    [Fact]
    public void Program_FillsTemplateBookmarksFromExchangeXml()
    {
        string dir = Directory.CreateTempSubdirectory().FullName;
        string xml = Path.Combine(dir, "exchange.xml"), template = Path.Combine(dir, "modele.doc"), output = Path.Combine(dir, "spec.docx");
        File.WriteAllText(xml, "<exchange><argv><langue>en</langue><change>2</change><symbol>EUR</symbol></argv><options>"
            + "<option name='Kit A' qte='2' opt_signetnom='MAN_1' ongletname='ONG1' optionstate='2' prixoffre='3000'/></options>"
            + "<vars><var opt_signetnom='S_COL' value='SURVANT'/><var opt_signetnom='TOTAL_HT' value='12000'/></vars></exchange>");
        using (var package = WordprocessingDocument.Create(template, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
        {
            var body = new W.Body();
            int id = 0;
            foreach (string name in new[] { "DDD_S_COL", "DDD_TOTAL_HT2", "DDD_UNKNOWN", "MAN_1", "TAB_PLUSVALUE_ONG1" })
                body.AppendChild(new W.Paragraph(new W.BookmarkStart { Id = (++id).ToString(), Name = name }, new W.Run(new W.Text("?")), new W.BookmarkEnd { Id = id.ToString() }));
            package.AddMainDocumentPart().Document = new W.Document(body);
        }

        Assert.Equal(0, Program.Main(new[] { xml, template, output, dir }));

        using var saved = WordprocessingDocument.Open(output, false);
        var savedBody = saved.MainDocumentPart.Document.Body;
        var texts = savedBody.Elements<W.Paragraph>().Select(p => p.InnerText).ToList();
        Assert.Contains("SURVANT", texts);
        Assert.Contains("6 000 EUR", texts);
        Assert.Contains("Kit A", texts);
        var red = savedBody.Descendants<W.Run>().Single(r => r.RunProperties?.Color?.Val == "FF0000");
        Assert.Equal("No value for this field", red.InnerText);
        var rows = savedBody.Descendants<W.TableRow>().Select(r => string.Join("|", r.Elements<W.TableCell>().Select(c => c.InnerText)));
        Assert.Equal(new[] { "Description|Price|Quantity", "Kit A|1 500 EUR|2" }, rows);
        Assert.Empty(savedBody.Descendants<W.BookmarkStart>());
    }

    [Fact]
    public void FormatMontantSymbole_AppliesRateGroupsThousandsAndAddsSymbol()
    {
        Assert.Equal("1 234 567 EUR", Outils.FormatMontantSymbole("2 469 134 EUR", 2, "EUR"));
        Assert.Equal("-1 EUR", Outils.FormatMontantSymbole("-1", 2, "EUR"));
    }

    [Fact]
    public void SousFichierInserable_FollowsSsiAndNssiConditions()
    {
        var donnees = new DonneesDeGeneration();
        donnees.variables.Add("S_COL", "SURVANT");
        ILog log = LogManager.GetLogger(typeof(PriceListEditTests));
        Assert.Equal("SAA.doc", Outils.SousFichierInserable(donnees, "SAA1_SSI_S_COL_survant", log));
        Assert.Equal("", Outils.SousFichierInserable(donnees, "SAA1_SSI_S_COL_TOUTPLEIN", log));
        Assert.Equal("SAA.doc", Outils.SousFichierInserable(donnees, "SAA1_NSSI_S_COL_TOUTPLEIN", log));
        Assert.Equal("", Outils.SousFichierInserable(donnees, "SAA1_NSSI_S_COL_SURVANT", log));
        Assert.Equal("FFF_MOTEUR.doc", Outils.SousFichierInserable(donnees, "FFF_MOTEUR2", log));
    }

    [Fact]
    public void BookmarkNames_LoseWordSuffixes()
    {
        Assert.Equal("DDD_TOTAL_HT", Outils.RemoveEndDigit("DDD_TOTAL_HT12"));
        Assert.Equal("REP_KIT", Outils.GetSignetRealName("REP_KIT_PARA3"));
        Assert.Equal("REP_KIT", Outils.GetSignetRealName("REP_KIT"));
    }

    [Fact]
    public void LoadFromXML_ReturnsFalseOnBrokenFile()
    {
        string xml = Path.GetTempFileName();
        File.WriteAllText(xml, "<exchange><argv>");
        Assert.False(new DonneesDeGeneration().LoadFromXML(xml));
    }
}
