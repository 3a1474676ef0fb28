/*
 * Maps the GSCOLOR table for LINQ to SQL and exports lists of its rows as XML files in isolated
 * storage. Columns are strings defaulting to "0", with PHOTO defaulting to "YES". Setters notify
 * before and after a store and skip values equal by string comparison. ConvertToFile chooses a
 * path, replaces any older file and writes the full tree built from ListInput in one step.
 */
using System;
using System.Collections.ObjectModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Net.NetworkInformation;
using System.Windows;
using System.IO.IsolatedStorage;
using System.IO;
using System.Xml.Linq;

namespace OBVEZO.DataBase.CE
{
    /// <summary>
    /// Only members marked Column are mapped to the GSCOLOR table.
    /// </summary>
    [Table(Name="GSCOLOR")]
    public class GSCOLOR : TBBASE
    {
        /// <summary>
        /// LINQ to SQL fills and checks this version itself, and the export does not include it.
        /// </summary>
        [Column(IsVersion=true)] private Binary _version;
        #region Spalten

        private string _MAINKEY = "0";

        /// <summary>
        /// The primary key cannot be null and must be unique per row.
        /// </summary>
        [Column(IsPrimaryKey = true, CanBeNull = false)]
        public string MAINKEY
        {
            get
            {
                return this._MAINKEY;
            }
            set
            {
                if ((value != this._MAINKEY))
                {
                    this.NotifyPropertyChanging("MAINKEY");
                    this._MAINKEY = value;
                    this.NotifyPropertyChanged("MAINKEY");
                }
            }
        }
										
		
			/// <summary>
			/// PHOTO starts as "YES" and is the one column property the export skips.
			/// </summary>
			private string _Photo = "YES";

				[Column]
				public string PHOTO
				{
					get
					{
						return this._Photo;
					}
					set
					{
						if ((this._Photo != value))
						{
							this.NotifyPropertyChanging("PHOTO");
							this._Photo = value;
							this.NotifyPropertyChanged("PHOTO");
						}
					}
				}
				/// <summary>
				/// Each column setter stores the value only when it differs by string value, between
				/// NotifyPropertyChanging and NotifyPropertyChanged with its name.
				/// </summary>
				private string _GSCMANDANT = "0";

				/// <summary>
				/// Each property name is also its XML element name in ConvertToFile.
				/// </summary>
				[Column]
				public string GSCMANDANT
				{
					get
					{
						return this._GSCMANDANT;
					}
					set
					{
						if ((value != this._GSCMANDANT))
						{
							this.NotifyPropertyChanging("GSCMANDANT");
							this._GSCMANDANT = value;
							this.NotifyPropertyChanged("GSCMANDANT");
						}
					}
				}
				private string _GSCART = "0";

				[Column]
				public string GSCART
				{
					get
					{
						return this._GSCART;
					}
					set
					{
						if ((value != this._GSCART))
						{
							this.NotifyPropertyChanging("GSCART");
							this._GSCART = value;
							this.NotifyPropertyChanged("GSCART");
						}
					}
				}
				private string _GSCVAR = "0";

				[Column]
				public string GSCVAR
				{
					get
					{
						return this._GSCVAR;
					}
					set
					{
						if ((value != this._GSCVAR))
						{
							this.NotifyPropertyChanging("GSCVAR");
							this._GSCVAR = value;
							this.NotifyPropertyChanged("GSCVAR");
						}
					}
				}
				private string _GSCFARBE = "0";

				[Column]
				public string GSCFARBE
				{
					get
					{
						return this._GSCFARBE;
					}
					set
					{
						if ((value != this._GSCFARBE))
						{
							this.NotifyPropertyChanging("GSCFARBE");
							this._GSCFARBE = value;
							this.NotifyPropertyChanged("GSCFARBE");
						}
					}
				}
				private string _GSCBEZ = "0";

				[Column]
				public string GSCBEZ
				{
					get
					{
						return this._GSCBEZ;
					}
					set
					{
						if ((value != this._GSCBEZ))
						{
							this.NotifyPropertyChanging("GSCBEZ");
							this._GSCBEZ = value;
							this.NotifyPropertyChanged("GSCBEZ");
						}
					}
				}
        #endregion
        /// <summary>
        /// Writes ListInput to one XML file in isolated storage, one GSCOLOR element per record in
        /// list order. An exception closes the file and is passed on to the caller.
        /// </summary>
        public void ConvertToFile(IsolatedStorageFile ISO, ObservableCollection<GSCOLOR> ListInput, string filep = "", string setguid = "")
        {
            StreamWriter writer = null;
            try
            {
                String FilePath = filep;
                // Example: if both filep and setguid are blank, a new GUID g gives
                // Data\PhoneDB\GSCOLOR\GSCOLORg.xml with root ITXg. If filep is given and setguid
                // is blank, the root is GSCOLOR.
                if (filep.Trim() == "")
                {
                    if (setguid.Trim() == "") setguid = System.Guid.NewGuid().ToString();
                    FilePath = "Data\\PhoneDB\\GSCOLOR\\GSCOLOR" + setguid + ".xml";
                }
                String folder = "Data\\PhoneDB\\GSCOLOR";
                if (!ISO.DirectoryExists(folder))
                {
                    ISO.CreateDirectory(folder);
                }
                // The delete guarantees the file holds only this call's rows.
                if (ISO.FileExists(FilePath))
                    ISO.DeleteFile(FilePath);
                writer = new StreamWriter(ISO.CreateFile(FilePath));
                XDocument doc = new XDocument();
                XElement root = new XElement("GSCOLOR");
                if (setguid.Trim() != "")
                {
                    // A GUID may begin with a digit, which is not allowed as an XML name start, so
                    // ITX is put in front.
                    root = new XElement("ITX" + setguid);
                }
                doc.Add(root);

                foreach (var record in ListInput)
                {
                  // Each record yields MAINKEY, GSCMANDANT, GSCART, GSCVAR, GSCFARBE and GSCBEZ,
                  // in collection order.
                  XElement row = new XElement("GSCOLOR");             
                  XElement Mainkey = new XElement("MAINKEY");
                  // A null property value throws here, after the file has already been created.
                  Mainkey.Value = record.MAINKEY;
                  row.Add(Mainkey);
                  XElement GSCMANDANT = new XElement("GSCMANDANT");
                  GSCMANDANT.Value = record.GSCMANDANT;
                  row.Add(GSCMANDANT);
                  XElement GSCART = new XElement("GSCART");
                  GSCART.Value = record.GSCART;
                  row.Add(GSCART);
                  XElement GSCVAR = new XElement("GSCVAR");
                  GSCVAR.Value = record.GSCVAR;
                  row.Add(GSCVAR);
                  XElement GSCFARBE = new XElement("GSCFARBE");
                  GSCFARBE.Value = record.GSCFARBE;
                  row.Add(GSCFARBE);
                  XElement GSCBEZ = new XElement("GSCBEZ");
                  GSCBEZ.Value = record.GSCBEZ;
                  row.Add(GSCBEZ);
                  root.Add(row);
                }

                // The file receives doc.ToString(), which is indented and has no XML declaration.
                writer.Write(doc);
                writer.Close();
                writer.Dispose();

            }
            catch (Exception)
            {
                // The writer is null if the failure happened before CreateFile succeeded.
                if (writer != null) writer.Dispose();
                throw;
            }
        }
    }
}
