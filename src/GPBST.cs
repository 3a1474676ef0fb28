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
    /// Maps to the GPBST table through LINQ to SQL. Each column is a string property that starts at
    /// "0".
    /// </summary>
    [Table(Name="GPBST")]
    public class GPBST : TBBASE
    {
        /// <summary>
        /// LINQ to SQL uses this field as the row version for optimistic concurrency. The database
        /// sets it, not this class.
        /// </summary>
        [Column(IsVersion=true)] private Binary _version;
        #region Spalten

        private string _MAINKEY = "0";

        /// <summary>
        /// This is the primary key and cannot be null. Equal MAINKEY values mean the same row.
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
                // Strings are compared by value here, so assigning an equal string stores nothing
                // and raises no notification.
                if ((value != this._MAINKEY))
                {
                    this.NotifyPropertyChanging("MAINKEY");
                    this._MAINKEY = value;
                    this.NotifyPropertyChanged("MAINKEY");
                }
            }
        }
										
		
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
            StreamWriter setData = null;
            try
            {
                String _Path_ = filep;
                // A blank filep builds the path from setguid, generating a GUID if needed. For
                // example, setguid "abc" gives "Data\\PhoneDB\\GPBST\\GPBSTabc.xml".
                if (filep.Trim() == "")
                {
                    if (setguid.Trim() == "") setguid = System.Guid.NewGuid().ToString();
                    _Path_ = "Data\\PhoneDB\\GPBST\\GPBST" + setguid + ".xml";
                }
                // Only this default folder is created. A custom filep relies on its folder
                // existing.
                String _myDir_ = "Data\\PhoneDB\\GPBST";
                if (!ISO.DirectoryExists(_myDir_))
                {
                    ISO.CreateDirectory(_myDir_);
                }
                // The existing file is removed before a new one is created, so no bytes from an
                // older, longer file remain.
                if (ISO.FileExists(_Path_))
                    ISO.DeleteFile(_Path_);
                setData = new StreamWriter(ISO.CreateFile(_Path_));
                XDocument doc = new XDocument();
                XElement books = new XElement("GPBST");
                // The root is "ITX" plus the GUID whenever a GUID is known. The prefix keeps the
                // element name valid when the GUID starts with a digit.
                if (setguid.Trim() != "")
                {
                    books = new XElement("ITX" + setguid);
                }
                doc.Add(books);

                foreach (var dataSet in ListInput)
                {
                  XElement book = new XElement("GPBST");             
                  XElement Mainkey = new XElement("MAINKEY");
                  Mainkey.Value = dataSet.MAINKEY;
                  book.Add(Mainkey);
                  XElement GPBMANDANT = new XElement("GPBMANDANT");
                  GPBMANDANT.Value = dataSet.GPBMANDANT;
                  book.Add(GPBMANDANT);
                  XElement GPBPARTIE = new XElement("GPBPARTIE");
                  GPBPARTIE.Value = dataSet.GPBPARTIE;
                  book.Add(GPBPARTIE);
                  XElement GPBPARTIEKZ = new XElement("GPBPARTIEKZ");
                  GPBPARTIEKZ.Value = dataSet.GPBPARTIEKZ;
                  book.Add(GPBPARTIEKZ);
                  XElement GPBLO = new XElement("GPBLO");
                  GPBLO.Value = dataSet.GPBLO;
                  book.Add(GPBLO);
                  XElement GPBLB = new XElement("GPBLB");
                  GPBLB.Value = dataSet.GPBLB;
                  book.Add(GPBLB);
                  XElement GPBART = new XElement("GPBART");
                  GPBART.Value = dataSet.GPBART;
                  book.Add(GPBART);
                  XElement GPBVAR = new XElement("GPBVAR");
                  GPBVAR.Value = dataSet.GPBVAR;
                  book.Add(GPBVAR);
                  XElement GPBFARBE = new XElement("GPBFARBE");
                  GPBFARBE.Value = dataSet.GPBFARBE;
                  book.Add(GPBFARBE);
                  XElement GPBBSTKGG = new XElement("GPBBSTKGG");
                  GPBBSTKGG.Value = dataSet.GPBBSTKGG;
                  book.Add(GPBBSTKGG);
                  books.Add(book);
                }

                setData.Write(doc);
                setData.Close();
                setData.Dispose();

            }
            catch (Exception err)
            {
                if (setData != null) setData.Dispose();
                throw;
            }
        }
    }
}
