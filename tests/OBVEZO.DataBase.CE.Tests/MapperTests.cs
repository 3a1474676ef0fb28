/*
 * Calls MapFinal on in-memory documents with false, so no database is involved, and checks which
 * entity list comes back. The table is chosen from the root element name regardless of case, and a
 * SKYDRIVEFOLDER root gives SKYFILE rows. An unknown root or a null document gives null instead of
 * a list.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using Xunit;

namespace OBVEZO.DataBase.CE.Tests
{
    public class MapperTests
    {
        [Fact]
        public void MapFinal_ReturnsTheTypedRowsOfTheDocument()
        {
            var doc = XDocument.Parse(
                "<KDSTAMM>" +
                "<KDSTAMM><MAINKEY>K1</MAINKEY><KDKUNDNR>1001</KDKUNDNR><KDNAME1>Alpha</KDNAME1></KDSTAMM>" +
                "<KDSTAMM><MAINKEY>K2</MAINKEY><KDKUNDNR>1002</KDKUNDNR><KDNAME1>Beta</KDNAME1></KDSTAMM>" +
                "</KDSTAMM>");

            // IsType checks the exact list type and casts it; the rows keep document order, K1
            // then K2.
            var rows = Assert.IsType<List<KDSTAMM>>(new Mapper().MapFinal(doc, false));

            Assert.Equal(new[] { "K1", "K2" }, rows.ConvertAll(r => r.MAINKEY));
            Assert.Equal(new[] { "1001", "1002" }, rows.ConvertAll(r => r.KDKUNDNR));
            Assert.Equal(new[] { "Alpha", "Beta" }, rows.ConvertAll(r => r.KDNAME1));
        }

        [Fact]
        public void MapFinal_PicksTheTableByRootNameInAnyCase()
        {
            var mapper = new Mapper();

            var lower = mapper.MapFinal(XDocument.Parse("<wastamm><WASTAMM><MAINKEY>W1</MAINKEY><WABEZ>Tuch</WABEZ></WASTAMM></wastamm>"), false);
            Assert.Equal("Tuch", Assert.Single(Assert.IsType<List<WASTAMM>>(lower)).WABEZ);

            var folder = mapper.MapFinal(XDocument.Parse("<SKYDRIVEFOLDER><SKYFILE><MAINKEY>S1</MAINKEY><SFILENAME>a.xml</SFILENAME></SKYFILE></SKYDRIVEFOLDER>"), false);
            Assert.Equal("a.xml", Assert.Single(Assert.IsType<List<SKYFILE>>(folder)).SFILENAME);

            Assert.Null(mapper.MapFinal(XDocument.Parse("<NOTABLE><ROW/></NOTABLE>"), false));
            Assert.Null(mapper.MapFinal(null, false));
        }
    }
}
