/*
 * Maps the GSDAT table for LINQ to SQL and serialises lists of its rows to XML files in isolated
 * storage. Every column is a string, "0" by default and "YES" for PHOTO. A setter stores a value
 * and makes its two notification calls only when the new string differs. ConvertToFile ignores the
 * instance it runs on. It derives the path and root name from filep and setguid, replaces any
 * older file and writes the completed tree once.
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
    /// The class binds to the GSDAT table, and only Column members take part in the mapping.
    /// </summary>
    [Table(Name="GSDAT")]
    public class GSDAT : TBBASE
    {
        /// <summary>
        /// This version column is maintained by LINQ to SQL for concurrency checks and is never
        /// exported.
        /// </summary>
        [Column(IsVersion=true)] private Binary _version;
        #region Spalten

        private string _MAINKEY = "0";

        /// <summary>
        /// The key must be non-null and unique for each GSDAT row.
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
			/// PHOTO defaults to "YES" and does not appear in the exported XML.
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
				/// Setters below store a value only when it differs by string value, between
				/// NotifyPropertyChanging and NotifyPropertyChanged with the property name.
				/// </summary>
				private string _GSMANDANT = "0";

				/// <summary>
				/// Each property name is reused unchanged as its element name when the row is
				/// written out.
				/// </summary>
				[Column]
				public string GSMANDANT
				{
					get
					{
						return this._GSMANDANT;
					}
					set
					{
						if ((value != this._GSMANDANT))
						{
							this.NotifyPropertyChanging("GSMANDANT");
							this._GSMANDANT = value;
							this.NotifyPropertyChanged("GSMANDANT");
						}
					}
				}
				private string _GSART = "0";

				[Column]
				public string GSART
				{
					get
					{
						return this._GSART;
					}
					set
					{
						if ((value != this._GSART))
						{
							this.NotifyPropertyChanging("GSART");
							this._GSART = value;
							this.NotifyPropertyChanged("GSART");
						}
					}
				}
				private string _GSVAR = "0";

				[Column]
				public string GSVAR
				{
					get
					{
						return this._GSVAR;
					}
					set
					{
						if ((value != this._GSVAR))
						{
							this.NotifyPropertyChanging("GSVAR");
							this._GSVAR = value;
							this.NotifyPropertyChanged("GSVAR");
						}
					}
				}
				private string _GSHANDLNR = "0";

				[Column]
				public string GSHANDLNR
				{
					get
					{
						return this._GSHANDLNR;
					}
					set
					{
						if ((value != this._GSHANDLNR))
						{
							this.NotifyPropertyChanging("GSHANDLNR");
							this._GSHANDLNR = value;
							this.NotifyPropertyChanged("GSHANDLNR");
						}
					}
				}
				private string _GSGARNBEZ = "0";

				/// <summary>
				/// Column() is the same attribute as Column.
				/// </summary>
				[Column()]
				public string GSGARNBEZ
				{
					get
					{
						return this._GSGARNBEZ;
					}
					set
					{
						if ((value != this._GSGARNBEZ))
						{
							this.NotifyPropertyChanging("GSGARNBEZ");
							this._GSGARNBEZ = value;
							this.NotifyPropertyChanged("GSGARNBEZ");
						}
					}
				}
				private string _GSNUMART = "0";

				[Column()]
				public string GSNUMART
				{
					get
					{
						return this._GSNUMART;
					}
					set
					{
						if ((value != this._GSNUMART))
						{
							this.NotifyPropertyChanging("GSNUMART");
							this._GSNUMART = value;
							this.NotifyPropertyChanged("GSNUMART");
						}
					}
				}
				private string _GSGARNNR = "0";

				[Column()]
				public string GSGARNNR
				{
					get
					{
						return this._GSGARNNR;
					}
					set
					{
						if ((value != this._GSGARNNR))
						{
							this.NotifyPropertyChanging("GSGARNNR");
							this._GSGARNNR = value;
							this.NotifyPropertyChanged("GSGARNNR");
						}
					}
				}
				private string _GSFACH = "0";

				[Column()]
				public string GSFACH
				{
					get
					{
						return this._GSFACH;
					}
					set
					{
						if ((value != this._GSFACH))
						{
							this.NotifyPropertyChanging("GSFACH");
							this._GSFACH = value;
							this.NotifyPropertyChanged("GSFACH");
						}
					}
				}
				private string _GSRECHNUM = "0";

				[Column()]
				public string GSRECHNUM
				{
					get
					{
						return this._GSRECHNUM;
					}
					set
					{
						if ((value != this._GSRECHNUM))
						{
							this.NotifyPropertyChanging("GSRECHNUM");
							this._GSRECHNUM = value;
							this.NotifyPropertyChanged("GSRECHNUM");
						}
					}
				}
				private string _GSRECHNR = "0";

				[Column()]
				public string GSRECHNR
				{
					get
					{
						return this._GSRECHNR;
					}
					set
					{
						if ((value != this._GSRECHNR))
						{
							this.NotifyPropertyChanging("GSRECHNR");
							this._GSRECHNR = value;
							this.NotifyPropertyChanged("GSRECHNR");
						}
					}
				}
        #endregion
        /// <summary>
        /// Serialises ListInput into one XML file in isolated storage, one GSDAT element per record
        /// in list order. An empty list gives an empty root. An exception closes the file and is
        /// passed on to the caller.
        /// </summary>
        public void ConvertToFile(IsolatedStorageFile ISO, ObservableCollection<GSDAT> ListInput, string filep = "", string setguid = "")
        {
            // The writer lives outside the try so the catch can close the file if a later step
            // fails.
            StreamWriter writer = null;
            try
            {
                String FilePath = filep;
                // Example: blank filep with setguid "s" writes Data\PhoneDB\GSDAT\GSDATs.xml under
                // root ITXs. With both blank, a new GUID is used as s. With a non-blank filep and
                // blank setguid, the root is GSDAT.
                if (filep.Trim() == "")
                {
                    if (setguid.Trim() == "") setguid = System.Guid.NewGuid().ToString();
                    FilePath = "Data\\PhoneDB\\GSDAT\\GSDAT" + setguid + ".xml";
                }
                String folder = "Data\\PhoneDB\\GSDAT";
                // The GSDAT folder is ensured even when filep leads elsewhere.
                if (!ISO.DirectoryExists(folder))
                {
                    ISO.CreateDirectory(folder);
                }
                // Removing an existing file keeps rows from an earlier export out of the new one.
                if (ISO.FileExists(FilePath))
                    ISO.DeleteFile(FilePath);
                // Once created, the file stays on disk even if the export later throws.
                writer = new StreamWriter(ISO.CreateFile(FilePath));
                XDocument doc = new XDocument();
                XElement root = new XElement("GSDAT");
                if (setguid.Trim() != "")
                {
                    // The prefix ITX guarantees a letter at the start of the root name, since a
                    // GUID string may begin with a digit.
                    root = new XElement("ITX" + setguid);
                }
                doc.Add(root);

                // Rows are written in ListInput order. A null list or entry throws inside this
                // loop.
                foreach (var record in ListInput)
                {
                  // Children are written in this order: MAINKEY, GSMANDANT, GSART, GSVAR,
                  // GSHANDLNR, GSGARNBEZ, GSNUMART, GSGARNNR, GSFACH, GSRECHNUM, GSRECHNR.
                  XElement row = new XElement("GSDAT");             
                  XElement Mainkey = new XElement("MAINKEY");
                  // XElement.Value rejects null, so a single null column aborts the whole export.
                  Mainkey.Value = record.MAINKEY;
                  row.Add(Mainkey);
                  XElement GSMANDANT = new XElement("GSMANDANT");
                  GSMANDANT.Value = record.GSMANDANT;
                  row.Add(GSMANDANT);
                  XElement GSART = new XElement("GSART");
                  GSART.Value = record.GSART;
                  row.Add(GSART);
                  XElement GSVAR = new XElement("GSVAR");
                  GSVAR.Value = record.GSVAR;
                  row.Add(GSVAR);
                  XElement GSHANDLNR = new XElement("GSHANDLNR");
                  GSHANDLNR.Value = record.GSHANDLNR;
                  row.Add(GSHANDLNR);
                  XElement GSGARNBEZ = new XElement("GSGARNBEZ");
                  GSGARNBEZ.Value = record.GSGARNBEZ;
                  row.Add(GSGARNBEZ);
                  XElement GSNUMART = new XElement("GSNUMART");
                  GSNUMART.Value = record.GSNUMART;
                  row.Add(GSNUMART);
                  XElement GSGARNNR = new XElement("GSGARNNR");
                  GSGARNNR.Value = record.GSGARNNR;
                  row.Add(GSGARNNR);
                  XElement GSFACH = new XElement("GSFACH");
                  GSFACH.Value = record.GSFACH;
                  row.Add(GSFACH);
                  XElement GSRECHNUM = new XElement("GSRECHNUM");
                  GSRECHNUM.Value = record.GSRECHNUM;
                  row.Add(GSRECHNUM);
                  XElement GSRECHNR = new XElement("GSRECHNR");
                  GSRECHNR.Value = record.GSRECHNR;
                  row.Add(GSRECHNR);
                  root.Add(row);
                }

                // The text written is doc.ToString(), which is indented and has no XML
                // declaration.
                writer.Write(doc);
                writer.Close();
                writer.Dispose();

            }
            catch (Exception)
            {
                // writer is null when the failure came before the file was opened, and then
                // nothing is closed.
                if (writer != null) writer.Dispose();
                throw;
            }
        }
    }
}
