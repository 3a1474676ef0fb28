/*
 * Maps the GPBST table for LINQ to SQL and dumps lists of its rows to XML files in isolated
 * storage. Its string columns default to "0" and PHOTO to "YES". Each setter calls the change
 * notifications around the store, and only when the value differs by string comparison.
 * ConvertToFile takes its records from ListInput rather than from the instance, builds the
 * complete tree in memory and writes it with one Write.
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
    /// The class binds to the GPBST table, and only members marked Column are mapped.
    /// </summary>
    [Table(Name="GPBST")]
    public class GPBST : TBBASE
    {
        /// <summary>
        /// This is the row version that LINQ to SQL manages for concurrency checks. It is not part
        /// of the exported XML.
        /// </summary>
        [Column(IsVersion=true)] private Binary _version;
        #region Spalten

        private string _MAINKEY = "0";

        /// <summary>
        /// This is the non-nullable key that identifies a GPBST row, so it must be unique in the
        /// table.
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
			/// PHOTO starts as "YES" and is left out of every row that ConvertToFile writes.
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
				/// Each following column stores a new value only when it differs, between
				/// NotifyPropertyChanging and NotifyPropertyChanged with its own name.
				/// </summary>
				private string _GPBMANDANT = "0";

				/// <summary>
				/// Property names double as XML element names in ConvertToFile, so renaming one
				/// also changes the file format.
				/// </summary>
				[Column]
				public string GPBMANDANT
				{
					get
					{
						return this._GPBMANDANT;
					}
					set
					{
						if ((value != this._GPBMANDANT))
						{
							this.NotifyPropertyChanging("GPBMANDANT");
							this._GPBMANDANT = value;
							this.NotifyPropertyChanged("GPBMANDANT");
						}
					}
				}
				private string _GPBPARTIE = "0";

				[Column]
				public string GPBPARTIE
				{
					get
					{
						return this._GPBPARTIE;
					}
					set
					{
						if ((value != this._GPBPARTIE))
						{
							this.NotifyPropertyChanging("GPBPARTIE");
							this._GPBPARTIE = value;
							this.NotifyPropertyChanged("GPBPARTIE");
						}
					}
				}
				private string _GPBPARTIEKZ = "0";

				[Column]
				public string GPBPARTIEKZ
				{
					get
					{
						return this._GPBPARTIEKZ;
					}
					set
					{
						if ((value != this._GPBPARTIEKZ))
						{
							this.NotifyPropertyChanging("GPBPARTIEKZ");
							this._GPBPARTIEKZ = value;
							this.NotifyPropertyChanged("GPBPARTIEKZ");
						}
					}
				}
				private string _GPBLO = "0";

				[Column]
				public string GPBLO
				{
					get
					{
						return this._GPBLO;
					}
					set
					{
						if ((value != this._GPBLO))
						{
							this.NotifyPropertyChanging("GPBLO");
							this._GPBLO = value;
							this.NotifyPropertyChanged("GPBLO");
						}
					}
				}
				private string _GPBLB = "0";

				[Column]
				public string GPBLB
				{
					get
					{
						return this._GPBLB;
					}
					set
					{
						if ((value != this._GPBLB))
						{
							this.NotifyPropertyChanging("GPBLB");
							this._GPBLB = value;
							this.NotifyPropertyChanged("GPBLB");
						}
					}
				}
				/// <summary>
				/// Column() and Column mean the same mapping.
				/// </summary>
				private string _GPBART = "0";

				[Column()]
				public string GPBART
				{
					get
					{
						return this._GPBART;
					}
					set
					{
						if ((value != this._GPBART))
						{
							this.NotifyPropertyChanging("GPBART");
							this._GPBART = value;
							this.NotifyPropertyChanged("GPBART");
						}
					}
				}
				private string _GPBVAR = "0";

				[Column()]
				public string GPBVAR
				{
					get
					{
						return this._GPBVAR;
					}
					set
					{
						if ((value != this._GPBVAR))
						{
							this.NotifyPropertyChanging("GPBVAR");
							this._GPBVAR = value;
							this.NotifyPropertyChanged("GPBVAR");
						}
					}
				}
				private string _GPBFARBE = "0";

				[Column()]
				public string GPBFARBE
				{
					get
					{
						return this._GPBFARBE;
					}
					set
					{
						if ((value != this._GPBFARBE))
						{
							this.NotifyPropertyChanging("GPBFARBE");
							this._GPBFARBE = value;
							this.NotifyPropertyChanged("GPBFARBE");
						}
					}
				}
				private string _GPBBSTKGG = "0";

				[Column()]
				public string GPBBSTKGG
				{
					get
					{
						return this._GPBBSTKGG;
					}
					set
					{
						if ((value != this._GPBBSTKGG))
						{
							this.NotifyPropertyChanging("GPBBSTKGG");
							this._GPBBSTKGG = value;
							this.NotifyPropertyChanged("GPBBSTKGG");
						}
					}
				}
        #endregion
        /// <summary>
        /// Writes ListInput as one XML file in isolated storage, with one GPBST element per record
        /// in list order. An empty list yields an empty root element. An exception closes the file
        /// and is passed on to the caller.
        /// </summary>
        public void ConvertToFile(IsolatedStorageFile ISO, ObservableCollection<GPBST> ListInput, string filep = "", string setguid = "")
        {
            // The writer is declared before the try so the catch can close the file it opened.
            StreamWriter writer = null;
            try
            {
                String FilePath = filep;
                // Example: with filep blank and setguid "s", the path becomes
                // Data\PhoneDB\GPBST\GPBSTs.xml and the root becomes ITXs. With both blank, a
                // fresh GUID plays the part of s.
                if (filep.Trim() == "")
                {
                    if (setguid.Trim() == "") setguid = System.Guid.NewGuid().ToString();
                    FilePath = "Data\\PhoneDB\\GPBST\\GPBST" + setguid + ".xml";
                }
                // This folder is created whether or not filep points into it.
                String folder = "Data\\PhoneDB\\GPBST";
                if (!ISO.DirectoryExists(folder))
                {
                    ISO.CreateDirectory(folder);
                }
                // Any file already at the path is removed, so records from an earlier call do not
                // survive.
                if (ISO.FileExists(FilePath))
                    ISO.DeleteFile(FilePath);
                writer = new StreamWriter(ISO.CreateFile(FilePath));
                XDocument doc = new XDocument();
                XElement root = new XElement("GPBST");
                if (setguid.Trim() != "")
                {
                    // The ITX prefix keeps the root a valid XML name even when the GUID text
                    // starts with a digit.
                    root = new XElement("ITX" + setguid);
                }
                doc.Add(root);

                // Rows follow the order of ListInput. An empty list leaves the root without
                // children.
                foreach (var record in ListInput)
                {
                  // The children are MAINKEY, GPBMANDANT, GPBPARTIE, GPBPARTIEKZ, GPBLO, GPBLB,
                  // GPBART, GPBVAR, GPBFARBE and GPBBSTKGG, in that order, without PHOTO.
                  XElement row = new XElement("GPBST");             
                  XElement Mainkey = new XElement("MAINKEY");
                  // Assigning null to Value throws, so one null column aborts the export and
                  // leaves the created file behind.
                  Mainkey.Value = record.MAINKEY;
                  row.Add(Mainkey);
                  XElement GPBMANDANT = new XElement("GPBMANDANT");
                  GPBMANDANT.Value = record.GPBMANDANT;
                  row.Add(GPBMANDANT);
                  XElement GPBPARTIE = new XElement("GPBPARTIE");
                  GPBPARTIE.Value = record.GPBPARTIE;
                  row.Add(GPBPARTIE);
                  XElement GPBPARTIEKZ = new XElement("GPBPARTIEKZ");
                  GPBPARTIEKZ.Value = record.GPBPARTIEKZ;
                  row.Add(GPBPARTIEKZ);
                  XElement GPBLO = new XElement("GPBLO");
                  GPBLO.Value = record.GPBLO;
                  row.Add(GPBLO);
                  XElement GPBLB = new XElement("GPBLB");
                  GPBLB.Value = record.GPBLB;
                  row.Add(GPBLB);
                  XElement GPBART = new XElement("GPBART");
                  GPBART.Value = record.GPBART;
                  row.Add(GPBART);
                  XElement GPBVAR = new XElement("GPBVAR");
                  GPBVAR.Value = record.GPBVAR;
                  row.Add(GPBVAR);
                  XElement GPBFARBE = new XElement("GPBFARBE");
                  GPBFARBE.Value = record.GPBFARBE;
                  row.Add(GPBFARBE);
                  XElement GPBBSTKGG = new XElement("GPBBSTKGG");
                  GPBBSTKGG.Value = record.GPBBSTKGG;
                  row.Add(GPBBSTKGG);
                  root.Add(row);
                }

                // The document's ToString text, indented and without an XML declaration, is
                // written in one call.
                writer.Write(doc);
                writer.Close();
                writer.Dispose();

            }
            catch (Exception)
            {
                // The writer is null when the failure came before the file was opened, and then
                // there is nothing to close.
                if (writer != null) writer.Dispose();
                throw;
            }
        }
    }
}
