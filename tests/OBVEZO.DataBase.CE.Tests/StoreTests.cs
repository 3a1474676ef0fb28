/*
 * Exercises the parts that touch the isolated store, which in these tests is the current
 * directory. Map reads a table file by a backslash store path, and ConvertToFile writes entity
 * collections as XML under Data/PhoneDB/<table>. LOGINFO entries export the same way, and the
 * photo properties build image paths or load pictures from Data/PhoneDB/Pictures. Output is read
 * straight from disk with XDocument, pinning down folder layout, file names and root element
 * names.
 */
extern alias CE;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;
using Store = CE::System.IO.IsolatedStorage.IsolatedStorageFile;

namespace OBVEZO.DataBase.CE.Tests
{
    public class StoreTests : InFreshStore
    {
        private static XElement Load(params string[] path)
        {
            return XDocument.Load(Path.Combine(path)).Root;
        }

        [Fact]
        public void Map_ReadsATableFileFromTheStore()
        {
            Directory.CreateDirectory(Path.Combine("Data", "PhoneDB", "import"));
            File.WriteAllText(Path.Combine("Data", "PhoneDB", "import", "WASTAMM.xml"),
                "<WASTAMM><WASTAMM><MAINKEY>W1</MAINKEY><WAART>A1</WAART></WASTAMM>" +
                "<WASTAMM><MAINKEY>W2</MAINKEY><WAART>A2</WAART></WASTAMM></WASTAMM>");

            var rows = Assert.IsType<List<WASTAMM>>(new Mapper().Map("Data\\PhoneDB\\import\\WASTAMM.xml", false));

            Assert.Equal(new[] { "A1", "A2" }, rows.Select(r => r.WAART));
            // A path with no file gives null rather than an exception.
            Assert.Null(new Mapper().Map("Data\\PhoneDB\\import\\NONE.xml", false));
        }

        [Fact]
        public void ConvertToFile_WritesTheRecordsUnderTheGuidAndReplacesTheFile()
        {
            var store = Store.GetUserStoreForApplication();
            var guid = Guid.NewGuid().ToString();
            var gsdat = new ObservableCollection<GSDAT> { new GSDAT { GSART = "G1" }, new GSDAT { GSART = "G2" } };
            var kdstamm = new ObservableCollection<KDSTAMM> { new KDSTAMM { MAINKEY = "K1", KDNAME1 = "Alpha" }, new KDSTAMM { MAINKEY = "K2", KDNAME1 = "Beta" } };

            new GSDAT().ConvertToFile(store, gsdat, "", guid);
            new KDSTAMM().ConvertToFile(store, kdstamm, "", guid);

            // The file is named for the table plus the guid and sits in a folder named for the
            // table. Its root is ITX followed by the guid for both GSDAT and KDSTAMM.
            var root = Load("Data", "PhoneDB", "GSDAT", "GSDAT" + guid + ".xml");
            Assert.Equal("ITX" + guid, root.Name.LocalName);
            Assert.Equal(new[] { "G1", "G2" }, root.Elements("GSDAT").Select(e => (string)e.Element("GSART")));
            root = Load("Data", "PhoneDB", "KDSTAMM", "KDSTAMM" + guid + ".xml");
            Assert.Equal("ITX" + guid, root.Name.LocalName);
            Assert.Equal(new[] { "K1=Alpha", "K2=Beta" }, root.Elements("KDSTAMM").Select(e => e.Element("MAINKEY").Value + "=" + e.Element("KDNAME1").Value));

            gsdat.RemoveAt(0);
            // Writing again with the same guid replaces the file: only G2 remains, not G1, G2 and
            // G2.
            new GSDAT().ConvertToFile(store, gsdat, "", guid);

            Assert.Equal(new[] { "G2" }, Load("Data", "PhoneDB", "GSDAT", "GSDAT" + guid + ".xml").Elements().Select(e => (string)e.Element("GSART")));

            gsdat[0].GSART = null;
            // A null GSART must make the export throw ArgumentNullException.
            Assert.Throws<ArgumentNullException>(() => new GSDAT().ConvertToFile(store, gsdat, "", guid));
        }

        [Fact]
        public void ConvertToFile_NamesTheRootByPathAndGuid()
        {
            var store = Store.GetUserStoreForApplication();
            var rows = new ObservableCollection<WDECK> { new WDECK { WDART = "D1" } };
            var guid = Guid.NewGuid().ToString();

            // With a full path and no guid the file goes exactly to that path, and Map reads it
            // back as WDECK rows.
            new WDECK().ConvertToFile(store, rows, "Data\\PhoneDB\\WDECK\\out.xml");
            new VAKOLL().ConvertToFile(store, new ObservableCollection<VAKOLL> { new VAKOLL() }, "", guid);

            var back = Assert.IsType<List<WDECK>>(new Mapper().Map("Data\\PhoneDB\\WDECK\\out.xml", false));
            Assert.Equal("D1", Assert.Single(back).WDART);
            // VAKOLL uses the root prefix DALDANEX where GSDAT and KDSTAMM use ITX.
            Assert.Equal("DALDANEX" + guid, Load("Data", "PhoneDB", "VAKOLL", "VAKOLL" + guid + ".xml").Name.LocalName);
        }

        [Fact]
        public void LogEntry_IsExportedUnderPhoneDB()
        {
            var log = new LOGINFO("disk full", "at Save()");

            log.ConvertToFile(Store.GetUserStoreForApplication(), new ObservableCollection<LOGINFO> { log });

            // Without a guid the test expects exactly one file in the LOGINFO folder, so its name
            // is looked up rather than built.
            var root = Load(Directory.GetFiles(Path.Combine("Data", "PhoneDB", "LOGINFO")).Single());
            Assert.Equal("PhoneDB", root.Name.LocalName);
            var entry = root.Element("LOGINFO");
            Assert.Equal("disk full", (string)entry.Element("LOGTEXT"));
            Assert.Equal("at Save()", (string)entry.Element("STACK"));
            // TIMESTAMP must be set when the entry is made, not left as 0.
            Assert.NotEqual("0", (string)entry.Element("TIMESTAMP"));
        }

        [Fact]
        public void Photo_PointsAtTheImageOrTheStoredPicture()
        {
            var menu = new WPMENU { Photo = "menu1" };
            // PhotoSource only prefixes the name with /Data/Images/, while a PHOTO that is already
            // a URL comes back unchanged.
            Assert.Equal("/Data/Images/menu1", menu.PhotoSource);
            Assert.Equal("http://host/a.jpg", new SKYFILE { PHOTO = "http://host/a.jpg" }.PHOTOSource);

            Assert.ThrowsAny<IOException>(() => menu.PhotoISOSource);

            Directory.CreateDirectory(Path.Combine("Data", "PhoneDB", "Pictures"));
            // A real 4x4 JPEG, so that PhotoISOSource can decode the stored picture for menu1.
            using (var picture = new Bitmap(4, 4))
                picture.Save(Path.Combine("Data", "PhoneDB", "Pictures", "menu1.jpg"), ImageFormat.Jpeg);
            File.WriteAllText(Path.Combine("Data", "PhoneDB", "Pictures", "YES.jpg"), "not a picture");
            Assert.NotNull(menu.PhotoISOSource);
            // menu2 has no file, yet once YES.jpg exists and is not an image, the expected
            // exception changes from IOException to ArgumentException.
            Assert.ThrowsAny<ArgumentException>(() => new WPMENU { Photo = "menu2" }.PhotoISOSource);
        }
    }
}
