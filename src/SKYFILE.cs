/*
 * Maps four record kinds to LINQ to SQL tables and writes lists of them to XML files in isolated
 * storage. Every property setter raises a changing notice, stores the value only when it differs,
 * then raises a changed notice, so a DataContext or a data binding can follow each edit. Each type
 * has a ConvertToFile that chooses or builds a file path, makes sure the type's folder exists,
 * replaces any old file, and writes one child element per list item under a root named either
 * after the type or "ITX" plus a guid. SKYFILE also turns its picture name into a web or app path
 * and loads a matching image from isolated storage. The writers share no state with each other or
 * with the object they are called on.
 */
using System;
using System.Linq;
using System.IO;
using System.IO.IsolatedStorage;
using System.Collections.ObjectModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Windows.Media.Imaging;
using System.ComponentModel;
using System.Xml.Linq;



namespace OBVEZO.DataBase.CE
{
	/// <summary>
	/// Class SKYFILE 
	/// </summary>
	[Table(Name = "SKYFILE")]
	public class SKYFILE : INotifyPropertyChanging, INotifyPropertyChanged
	{
		// Define ID: private field, public property and database column.
		private string _MAINKEY = "0";
		
		/// <summary>
		/// Primary key column that may not be null. Because the field starts as "0", two new
		/// objects whose key is never set both carry "0", and the table can hold only one of them.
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
				// String inequality compares text, not references, so assigning the text the field
				// already holds raises no events. Null is accepted and counts as a change from
				// "0".
				if (value != this._MAINKEY)
				{
					// Raised before the write, so a listener such as a LINQ to SQL DataContext
					// sees the object while it still holds the old value. The changed notice after
					// the write then reports the new one.
					this.NotifyPropertyChanging("MAINKEY");
					this._MAINKEY = value;
					this.NotifyPropertyChanged("MAINKEY");
				}
			}
		}

		/// <summary>
		/// Like every string field in these types, it starts as "0" rather than null. A new object
		/// that is saved or written to XML without being filled in therefore shows "0" in every
		/// column.
		/// </summary>
		private string _STBNAME = "0";
		
		[Column]
		public string STBNAME
		{
			get
			{
				return this._STBNAME;
			}
			set
			{
				if (value != this._STBNAME)
				{
					this.NotifyPropertyChanging("STBNAME");
					this._STBNAME = value;
					this.NotifyPropertyChanged("STBNAME");
				}
			}
		}
		private string _SFILENAME = "0";
		
		[Column]
		public string SFILENAME
		{
			get
			{
				return this._SFILENAME;
			}
			set
			{
				if (value != this._SFILENAME)
				{
					this.NotifyPropertyChanging("SFILENAME");
					this._SFILENAME = value;
					this.NotifyPropertyChanged("SFILENAME");
				}
			}
		}
		private string _SFILEID = "0";
		
		[Column]
		public string SFILEID
		{
			get
			{
				return this._SFILEID;
			}
			set
			{
				if (value != this._SFILEID)
				{
					this.NotifyPropertyChanging("SFILEID");
					this._SFILEID = value;
					this.NotifyPropertyChanged("SFILEID");
				}
			}
		}
		private string _SLOCAL = "0";
		
		[Column]
		public string SLOCAL
		{
			get
			{
				return this._SLOCAL;
			}
			set
			{
				if (value != this._SLOCAL)
				{
					this.NotifyPropertyChanging("SLOCAL");
					this._SLOCAL = value;
					this.NotifyPropertyChanged("SLOCAL");
				}
			}
		}
		/// <summary>
		/// Kept as text like every other column here; nothing in this type parses or checks its
		/// content.
		/// </summary>
		private string _DOWNLOADED = "0";

		[Column]
		public string DOWNLOADED
		{
			get
			{
				return this._DOWNLOADED;
			}
			set
			{
				if (value != this._DOWNLOADED)
				{
					this.NotifyPropertyChanging("DOWNLOADED");
					this._DOWNLOADED = value;
					this.NotifyPropertyChanged("DOWNLOADED");
				}
			}
		}
		private string _SINDB = "0";

		[Column]
		public string SINDB
		{
			get
			{
				return this._SINDB;
			}
			set
			{
				if (value != this._SINDB)
				{
					this.NotifyPropertyChanging("SINDB");
					this._SINDB = value;
					this.NotifyPropertyChanged("SINDB");
				}
			}
		}

        /// <summary>
        /// Writes the given list, not this object, to one XML file; the instance's own fields are
        /// never read. For example, with filep "" and setguid "abc" the file is
        /// "Data\PhoneDB\SKYFILE\SKYFILEabc.xml" and its root element is "ITXabc".
        /// </summary>
        public void ConvertToFile(IsolatedStorageFile ISO, ObservableCollection<SKYFILE> ListInput, String filep = "", String setguid = "")
        {
            // Any exception, such as an I/O error, a null list or a null item, closes the writer
            // and is passed on, so the caller learns that the file was not written.
            StreamWriter writer = null;
            try
            {
                // A non-blank filep is used as given, relative to the isolated store; the
                // generated name below is used only when filep is empty or whitespace.
                string setfile = filep;
                if (filep.Trim() == "")
                {
                    // Blank or whitespace setguid is replaced with a fresh guid, so when no path
                    // is given the root below is always "ITX" plus that guid, never "SKYFILE".
                    if (setguid.Trim() == "") setguid = Guid.NewGuid().ToString();
                    setfile = "Data\\PhoneDB\\SKYFILE\\SKYFILE" + setguid + ".xml";
                }
                // The fixed folder is created even when filep points somewhere else. A filep in
                // another folder still needs that folder to exist already, or CreateFile fails.
                String foldersave = "Data\\PhoneDB\\SKYFILE";
                if (!ISO.DirectoryExists(foldersave))
                {
                    ISO.CreateDirectory(foldersave);
                }
                // Any file at the target path is removed first, so the new document fully replaces
                // it rather than mixing with old content.
                if (ISO.FileExists(setfile)) ISO.DeleteFile(setfile);
                writer = new StreamWriter(ISO.CreateFile(setfile));
                XDocument doc = new XDocument();
                XElement xRoot = new XElement("SKYFILE");
                // With filep given and setguid blank, the root stays "SKYFILE"; otherwise it is
                // "ITX" plus the guid. The "ITX" prefix keeps the name a valid XML name, since a
                // guid string may begin with a digit, which an XML name may not.
                if (setguid.Trim() != "")
                {
                    xRoot = new XElement("ITX" + setguid);
                }
                doc.Add(xRoot);
                // An empty list yields a file holding only the root element. A null item throws
                // when its properties are read, which sends control to the catch block.
                foreach (SKYFILE item in ListInput)
                {
                    XElement row = new XElement("SKYFILE");
                    // MAINKEY carries the item's key.
                    XElement xMAINKEY = new XElement("MAINKEY");
                    // XElement.Value throws ArgumentNullException on null, so any property set to
                    // null aborts the whole write; the file is then left created but unwritten.
                    xMAINKEY.Value = item.MAINKEY;
                    row.Add(xMAINKEY);
                    XElement xSTBNAME = new XElement("STBNAME"); xSTBNAME.Value = item.STBNAME; row.Add(xSTBNAME);
                    XElement xSFILENAME = new XElement("SFILENAME"); xSFILENAME.Value = item.SFILENAME; row.Add(xSFILENAME);
                    XElement xSFILEID = new XElement("SFILEID"); xSFILEID.Value = item.SFILEID; row.Add(xSFILEID);
                    XElement xSLOCAL = new XElement("SLOCAL"); xSLOCAL.Value = item.SLOCAL; row.Add(xSLOCAL);
                    XElement xDOWNLOADED = new XElement("DOWNLOADED"); xDOWNLOADED.Value = item.DOWNLOADED; row.Add(xDOWNLOADED);
                    XElement xSINDB = new XElement("SINDB"); xSINDB.Value = item.SINDB; row.Add(xSINDB);
                    xRoot.Add(row);
                }
                // Write(object) writes doc.ToString(), which gives indented XML without an XML
                // declaration line.
                writer.Write(doc);               
                // Closing the StreamWriter also closes the isolated storage stream under it, so
                // the file is flushed and released here; the Dispose after it does nothing more.
                writer.Close();
                writer.Dispose();
            }
            catch (Exception)
            {
                // Writer is null when the failure comes before CreateFile, for example a null
                // filep throwing on Trim; otherwise disposing it releases the half-written file
                // before the exception is passed on.
                if (writer != null) writer.Dispose();
                throw;
            }
        }
		// NotifyPropertyChanged
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// The handler is copied to a local first, so a subscriber removed between the null check
		/// and the call cannot cause a null call.
		/// </summary>
		private void NotifyPropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler handler = this.PropertyChanged;
			if (null != handler)
			{
				handler(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		// NotifyPropertyChanging
		public event PropertyChangingEventHandler PropertyChanging;
		/// <summary>
		/// Raises PropertyChanging with the property's name; the setters call this before they
		/// change the field.
		/// </summary>
		private void NotifyPropertyChanging(string propertyName)
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, new PropertyChangingEventArgs(propertyName));
			}
		}

		// Version column aids in update conflict detection.
		[Column(IsVersion = true)]
		private Binary _version;

        /// <summary>
        /// PHOTO has no Column attribute here, so it is not stored in the SKYFILE table, and
        /// ConvertToFile does not write it. New objects start with the name "YES".
        /// </summary>
        private String _PHOTO = "YES";
        public string PHOTO
        {
            get
            {
                return _PHOTO;
            }
            set
            {
                if (value != this._PHOTO)
                {
                    this.NotifyPropertyChanging("PHOTO");
                    this._PHOTO = value;
                    this.NotifyPropertyChanged("PHOTO");
                    // PHOTOISOSource is computed from PHOTO, so its change is announced too and a
                    // bound image reloads. PHOTOSource, also derived from PHOTO, is not announced
                    // here.
                    this.NotifyPropertyChanged("PHOTOISOSource");
                }
            }
        }
        public String PHOTOSource
        {
            get
            {
                if (!PHOTO.Contains("http://"))
                    return String.Format("/Data/Images/{0}", PHOTO);
                else
                    return PHOTO;
            }
        }
        
        /// <summary>
        /// Each read builds a new BitmapImage and reads the file again. For example, PHOTO "A1"
        /// loads "Data/PhoneDB/Pictures/A1.jpg", and if that file is absent it loads
        /// "Data/PhoneDB/Pictures/YES.jpg".
        /// </summary>
        public BitmapImage PHOTOISOSource
        {
            get
            {
                String Url = String.Format("Data/PhoneDB/Pictures/{0}.jpg", PHOTO);
                BitmapImage tmpBI = new BitmapImage();
                IsolatedStorageFile isfile;
                // Uses the application's own user store rather than a handle passed in, so this
                // getter can run from a data binding with no other setup.
                isfile = IsolatedStorageFile.GetUserStoreForApplication();

                

                // The fallback path is tried without its own existence check, so OpenFile below
                // decides what happens when "YES.jpg" is absent too.
                if (!isfile.FileExists(Url)) Url = String.Format("Data/PhoneDB/Pictures/{0}.jpg", "YES");
                // SetSource reads the stream while it is open; the using block closes the file
                // once the image has taken its data.
                using (var isStream = isfile.OpenFile(Url, FileMode.Open, FileAccess.Read))
                {
                    tmpBI.SetSource(isStream);
                }

                return tmpBI;
            }
        
        }
        
        /// <summary>
        /// Plain public field with no Column attribute: it is not mapped to the table, raises no
        /// notices and is not written to XML.
        /// </summary>
        public bool IsFirst = false;
				
	}

    /// <summary>
    /// Class VAART 
    /// </summary>
    [Table(Name = "VAART")]
    public class VAART : TBBASE
    {
        // Define ID: private field, public property and database column.
        private string _MAINKEY = "0";
        
        /// <summary>
        /// Primary key column that may not be null; like SKYFILE, a key left unset stays "0" and
        /// clashes with any other unset key.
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
                if (value != this._MAINKEY)
                {
                    
                    // The changing notice is raised before the field is set and the changed
                    // notice after it.
                    this.NotifyPropertyChanging("MAINKEY");
                    this._MAINKEY = value;
                    this.NotifyPropertyChanged("MAINKEY");
                }
            }
        }

        // Version column aids in update conflict detection.
        [Column(IsVersion = true)]
        private Binary _version;



        /// <summary>
        /// Unlike in SKYFILE, PHOTO is a mapped column in this table, yet ConvertToFile leaves it
        /// out of the XML. Its setter raises only the PHOTO notices.
        /// </summary>
        private String _Photo = "YES";
        
        [Column]
        public string PHOTO
        {
            get
            {
                return this._Photo;
            }
            set
            {
                if (value != this._Photo)
                {
                    
                    // PHOTO raises the changing notice before the field is set and the changed
                    // notice after it.
                    this.NotifyPropertyChanging("PHOTO");
                    this._Photo = value;
                    this.NotifyPropertyChanged("PHOTO");
                }
            }
        }

        /// <summary>
        /// The notify calls in these setters are not declared in this class; they are reached
        /// through the base type TBBASE.
        /// </summary>
        private String _VAAMANDANT = "0";
                
        [Column]
        public string VAAMANDANT
        {
            get
            {
                return this._VAAMANDANT;
            }
            set
            {
                if (value != this._VAAMANDANT)
                {
                    
                    this.NotifyPropertyChanging("VAAMANDANT");
                    this._VAAMANDANT = value;
                    this.NotifyPropertyChanged("VAAMANDANT");
                }
            }
        }
        private String _VAAKOLL = "0";
                
        [Column]
        public string VAAKOLL
        {
            get
            {
                return this._VAAKOLL;
            }
            set
            {
                if (value != this._VAAKOLL)
                {
                    
                    this.NotifyPropertyChanging("VAAKOLL");
                    this._VAAKOLL = value;
                    this.NotifyPropertyChanged("VAAKOLL");
                }
            }
        }
        private String _VAAART = "0";
                
        [Column]
        public string VAAART
        {
            get
            {
                return this._VAAART;
            }
            set
            {
                if (value != this._VAAART)
                {
                    
                    this.NotifyPropertyChanging("VAAART");
                    this._VAAART = value;
                    this.NotifyPropertyChanged("VAAART");
                }
            }
        }
        private String _VAABEZ = "0";
                
        [Column]
        public string VAABEZ
        {
            get
            {
                return this._VAABEZ;
            }
            set
            {
                if (value != this._VAABEZ)
                {
                    
                    this.NotifyPropertyChanging("VAABEZ");
                    this._VAABEZ = value;
                    this.NotifyPropertyChanged("VAABEZ");
                }
            }
        }
        private String _VAAMEBRT = "0";
                
        [Column]
        public string VAAMEBRT
        {
            get
            {
                return this._VAAMEBRT;
            }
            set
            {
                if (value != this._VAAMEBRT)
                {
                    
                    this.NotifyPropertyChanging("VAAMEBRT");
                    this._VAAMEBRT = value;
                    this.NotifyPropertyChanged("VAAMEBRT");
                }
            }
        }
        private String _VAABRTVON = "0";
                
        [Column]
        public string VAABRTVON
        {
            get
            {
                return this._VAABRTVON;
            }
            set
            {
                if (value != this._VAABRTVON)
                {
                    
                    this.NotifyPropertyChanging("VAABRTVON");
                    this._VAABRTVON = value;
                    this.NotifyPropertyChanged("VAABRTVON");
                }
            }
        }
        private String _VAADART = "0";
                
        [Column]
        public string VAADART
        {
            get
            {
                return this._VAADART;
            }
            set
            {
                if (value != this._VAADART)
                {
                    
                    this.NotifyPropertyChanging("VAADART");
                    this._VAADART = value;
                    this.NotifyPropertyChanged("VAADART");
                }
            }
        }
        private String _VAADVAR = "0";
                
        [Column]
        public string VAADVAR
        {
            get
            {
                return this._VAADVAR;
            }
            set
            {
                if (value != this._VAADVAR)
                {
                    
                    this.NotifyPropertyChanging("VAADVAR");
                    this._VAADVAR = value;
                    this.NotifyPropertyChanged("VAADVAR");
                }
            }
        }
        private String _VAAARTST = "0";
                
        [Column]
        public string VAAARTST
        {
            get
            {
                return this._VAAARTST;
            }
            set
            {
                if (value != this._VAAARTST)
                {
                    
                    this.NotifyPropertyChanging("VAAARTST");
                    this._VAAARTST = value;
                    this.NotifyPropertyChanged("VAAARTST");
                }
            }
        }
		
		
        /// <summary>
        /// Same file layout as SKYFILE.ConvertToFile: folder "Data\\PhoneDB\\VAART", file "VAART"
        /// plus the guid plus ".xml", one VAART element per item. Errors reach the caller.
        /// </summary>
        public void ConvertToFile(IsolatedStorageFile ISO, ObservableCollection<VAART> ListInput, String filep = "", String setguid = "")
        {
            // Declared outside the try so the catch block can dispose it; it stays null until
            // CreateFile succeeds.
            StreamWriter writer = null;
            try
            {
                // A non-blank filep is used as given; otherwise setguid "abc" gives
                // "Data\PhoneDB\VAART\VAARTabc.xml", and a blank setguid is first replaced with a
                // new guid.
                string setfile = filep;
                if (filep.Trim() == "")
                {
                    if (setguid.Trim() == "") setguid = Guid.NewGuid().ToString();
                    setfile = "Data\\PhoneDB\\VAART\\VAART" + setguid + ".xml";
                }
                String foldersave = "Data\\PhoneDB\\VAART";
                if (!ISO.DirectoryExists(foldersave))
                {
                    ISO.CreateDirectory(foldersave);
                }
                if (ISO.FileExists(setfile)) ISO.DeleteFile(setfile);
                writer = new StreamWriter(ISO.CreateFile(setfile));

                XDocument doc = new XDocument();
                XElement xRoot = new XElement("VAART");
                // Root is "VAART" only when filep is given and setguid is blank; in every other
                // case it is "ITX" plus the guid.
                if (setguid.Trim() != "")
                {
                    xRoot = new XElement("ITX" + setguid);
                }
                doc.Add(xRoot);

                // Each item becomes one VAART element. A null item, or a null in any written
                // property, throws and sends control to the catch block.
                foreach (VAART item in ListInput)
                {
                    XElement xVAART = new XElement("VAART");
                    // PHOTO is left out.
                    XElement xMAINKEY = new XElement("MAINKEY"); xMAINKEY.Value = item.MAINKEY; xVAART.Add(xMAINKEY);
                    // Element names match the property names exactly, and each value is written as
                    // the text held in the property, with no conversion.
                    XElement xVAAMANDANT = new XElement("VAAMANDANT"); xVAAMANDANT.Value = item.VAAMANDANT; xVAART.Add(xVAAMANDANT);
                    XElement xVAAKOLL = new XElement("VAAKOLL"); xVAAKOLL.Value = item.VAAKOLL; xVAART.Add(xVAAKOLL);
                    XElement xVAAART = new XElement("VAAART"); xVAAART.Value = item.VAAART; xVAART.Add(xVAAART);
                    XElement xVAABEZ = new XElement("VAABEZ"); xVAABEZ.Value = item.VAABEZ; xVAART.Add(xVAABEZ);
                    XElement xVAAMEBRT = new XElement("VAAMEBRT"); xVAAMEBRT.Value = item.VAAMEBRT; xVAART.Add(xVAAMEBRT);
                    XElement xVAABRTVON = new XElement("VAABRTVON"); xVAABRTVON.Value = item.VAABRTVON; xVAART.Add(xVAABRTVON);
                    XElement xVAADART = new XElement("VAADART"); xVAADART.Value = item.VAADART; xVAART.Add(xVAADART);
                    XElement xVAADVAR = new XElement("VAADVAR"); xVAADVAR.Value = item.VAADVAR; xVAART.Add(xVAADVAR);
                    XElement xVAAARTST = new XElement("VAAARTST"); xVAAARTST.Value = item.VAAARTST; xVAART.Add(xVAAARTST);
                    xRoot.Add(xVAART);
                }

                // Writes the indented XML text of the document with no declaration line; Close
                // then flushes it and releases the file.
                writer.Write(doc);
                writer.Close();
                writer.Dispose();

            }
            catch (Exception)
            {
                // Releases the file if it was opened and then passes the same exception on, so the
                // caller sees that the write did not finish.
                if (writer != null) writer.Dispose();
                throw;
            }

        }

	}

    /// <summary>
    /// Class VAFARBEN 
    /// </summary>
    [Table(Name = "VAFARBEN")]
    public class VAFARBEN : TBBASE
    {
        // Define ID: private field, public property and database column.
        private string _MAINKEY = "0";
        
        /// <summary>
        /// Primary key column that may not be null; an unset key stays "0".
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
                if (value != this._MAINKEY)
                {
                    
                    this.NotifyPropertyChanging("MAINKEY");
                    this._MAINKEY = value;
                    this.NotifyPropertyChanged("MAINKEY");
                }
            }
        }

        // Version column aids in update conflict detection.
        [Column(IsVersion = true)]
        private Binary _version;



        /// <summary>
        /// Mapped column that is left out of the XML file. New objects start with the name "YES".
        /// </summary>
        private String _Photo = "YES";
        
        [Column]
        public string PHOTO
        {
            get
            {
                return this._Photo;
            }
            set
            {
                if (value != this._Photo)
                {
                    
                    this.NotifyPropertyChanging("PHOTO");
                    this._Photo = value;
                    this.NotifyPropertyChanged("PHOTO");
                }
            }
        }

        /// <summary>
        /// Each setter here follows the same order: changing notice, field write, changed notice,
        /// and nothing is raised when the new text equals the old.
        /// </summary>
        private String _VAFMANDANT = "0";
                
        [Column]
        public string VAFMANDANT
        {
            get
            {
                return this._VAFMANDANT;
            }
            set
            {
                if (value != this._VAFMANDANT)
                {
                    
                    this.NotifyPropertyChanging("VAFMANDANT");
                    this._VAFMANDANT = value;
                    this.NotifyPropertyChanged("VAFMANDANT");
                }
            }
        }
        private String _VAFKOLL = "0";
                
        [Column]
        public string VAFKOLL
        {
            get
            {
                return this._VAFKOLL;
            }
            set
            {
                if (value != this._VAFKOLL)
                {
                    
                    this.NotifyPropertyChanging("VAFKOLL");
                    this._VAFKOLL = value;
                    this.NotifyPropertyChanged("VAFKOLL");
                }
            }
        }
        private String _VAFART = "0";
                
        [Column]
        public string VAFART
        {
            get
            {
                return this._VAFART;
            }
            set
            {
                if (value != this._VAFART)
                {
                    
                    this.NotifyPropertyChanging("VAFART");
                    this._VAFART = value;
                    this.NotifyPropertyChanged("VAFART");
                }
            }
        }
        /// <summary>
        /// Stored as plain text; nothing in this type checks or converts its content.
        /// </summary>
        private String _VAFFARBE = "0";
                
        [Column]
        public string VAFFARBE
        {
            get
            {
                return this._VAFFARBE;
            }
            set
            {
                if (value != this._VAFFARBE)
                {
                    
                    this.NotifyPropertyChanging("VAFFARBE");
                    this._VAFFARBE = value;
                    this.NotifyPropertyChanged("VAFFARBE");
                }
            }
        }
        private String _VAFBEZ = "0";
                
        [Column]
        public string VAFBEZ
        {
            get
            {
                return this._VAFBEZ;
            }
            set
            {
                if (value != this._VAFBEZ)
                {
                    
                    this.NotifyPropertyChanging("VAFBEZ");
                    this._VAFBEZ = value;
                    this.NotifyPropertyChanged("VAFBEZ");
                }
            }
        }
        private String _VAFFFARBE = "0";
                
        [Column]
        public string VAFFFARBE
        {
            get
            {
                return this._VAFFFARBE;
            }
            set
            {
                if (value != this._VAFFFARBE)
                {
                    
                    this.NotifyPropertyChanging("VAFFFARBE");
                    this._VAFFFARBE = value;
                    this.NotifyPropertyChanged("VAFFFARBE");
                }
            }
        }
        private String _VAFCOLORIT = "0";
                
        [Column]
        public string VAFCOLORIT
        {
            get
            {
                return this._VAFCOLORIT;
            }
            set
            {
                if (value != this._VAFCOLORIT)
                {
                    
                    this.NotifyPropertyChanging("VAFCOLORIT");
                    this._VAFCOLORIT = value;
                    this.NotifyPropertyChanged("VAFCOLORIT");
                }
            }
        }
        private String _VAFBESCHICH = "0";
                
        [Column]
        public string VAFBESCHICH
        {
            get
            {
                return this._VAFBESCHICH;
            }
            set
            {
                if (value != this._VAFBESCHICH)
                {
                    
                    this.NotifyPropertyChanging("VAFBESCHICH");
                    this._VAFBESCHICH = value;
                    this.NotifyPropertyChanged("VAFBESCHICH");
                }
            }
        }
		
        /// <summary>
        /// Same file layout as the other writers: folder "Data\\PhoneDB\\VAFARBEN", file "VAFARBEN"
        /// plus the guid plus ".xml". Errors reach the caller.
        /// </summary>
        public void ConvertToFile(IsolatedStorageFile ISO, ObservableCollection<VAFARBEN> ListInput, String filep = "", String setguid = "")
        {
            // Stays null until CreateFile succeeds, so the catch block knows whether there is a
            // file to release.
            StreamWriter writer = null;
            try
            {
                string setfile = filep;
                // With filep blank and setguid "abc", the file is
                // "Data\PhoneDB\VAFARBEN\VAFARBENabc.xml" and the root is "ITXabc".
                if (filep.Trim() == "")
                {
                    if (setguid.Trim() == "") setguid = Guid.NewGuid().ToString();
                    setfile = "Data\\PhoneDB\\VAFARBEN\\VAFARBEN" + setguid + ".xml";
                }
                String foldersave = "Data\\PhoneDB\\VAFARBEN";
                if (!ISO.DirectoryExists(foldersave))
                {
                    ISO.CreateDirectory(foldersave);
                }
                if (ISO.FileExists(setfile)) ISO.DeleteFile(setfile);
                writer = new StreamWriter(ISO.CreateFile(setfile));

                XDocument doc = new XDocument();
                XElement xRoot = new XElement("VAFARBEN");
                // With filep given and setguid blank, the root keeps the table name "VAFARBEN".
                if (setguid.Trim() != "")
                {
                   xRoot = new XElement("ITX" + setguid);
                }
                doc.Add(xRoot);

                // An empty list still writes a file holding only the root; each item adds one
                // VAFARBEN element in list order.
                foreach (VAFARBEN item in ListInput)
                {
                    XElement xVAFARBEN = new XElement("VAFARBEN");
                    // PHOTO is left out, as in the other writers.
                    XElement xMAINKEY = new XElement("MAINKEY"); xMAINKEY.Value = item.MAINKEY; xVAFARBEN.Add(xMAINKEY);
                    XElement xVAFMANDANT = new XElement("VAFMANDANT"); xVAFMANDANT.Value = item.VAFMANDANT; xVAFARBEN.Add(xVAFMANDANT);
                    XElement xVAFKOLL = new XElement("VAFKOLL"); xVAFKOLL.Value = item.VAFKOLL; xVAFARBEN.Add(xVAFKOLL);
                    XElement xVAFART = new XElement("VAFART"); xVAFART.Value = item.VAFART; xVAFARBEN.Add(xVAFART);
                    XElement xVAFFARBE = new XElement("VAFFARBE"); xVAFFARBE.Value = item.VAFFARBE; xVAFARBEN.Add(xVAFFARBE);
                    XElement xVAFBEZ = new XElement("VAFBEZ"); xVAFBEZ.Value = item.VAFBEZ; xVAFARBEN.Add(xVAFBEZ);
                    XElement xVAFFFARBE = new XElement("VAFFFARBE"); xVAFFFARBE.Value = item.VAFFFARBE; xVAFARBEN.Add(xVAFFFARBE);
                    XElement xVAFCOLORIT = new XElement("VAFCOLORIT"); xVAFCOLORIT.Value = item.VAFCOLORIT; xVAFARBEN.Add(xVAFCOLORIT);
                    XElement xVAFBESCHICH = new XElement("VAFBESCHICH"); xVAFBESCHICH.Value = item.VAFBESCHICH; xVAFARBEN.Add(xVAFBESCHICH);
                    xRoot.Add(xVAFARBEN);
                }

                // The document is written as indented XML with no declaration line.
                writer.Write(doc);                
                writer.Close();
                writer.Dispose();

            }
            catch (Exception)
            {
                // Disposes the writer, if one was opened, before passing the exception on.
                if (writer != null) writer.Dispose();
                throw;
            }

        }
	}

    /// <summary>
    /// Class VKKOPF 
    /// </summary>
    [Table(Name = "VKKOPF")]
    public class VKKOPF : TBBASE
    {
        // Define ID: private field, public property and database column.
        private string _MAINKEY = "0";
        
        /// <summary>
        /// Primary key column that may not be null; an unset key stays "0".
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
                if (value != this._MAINKEY)
                {
                    
                    this.NotifyPropertyChanging("MAINKEY");
                    this._MAINKEY = value;
                    this.NotifyPropertyChanged("MAINKEY");
                }
            }
        }

        // Version column aids in update conflict detection.
        [Column(IsVersion = true)]
        private Binary _version;



        /// <summary>
        /// Mapped column that ConvertToFile does not write out. New objects start with the name
        /// "YES".
        /// </summary>
        private String _Photo = "YES";
        
        [Column]
        public string PHOTO
        {
            get
            {
                return this._Photo;
            }
            set
            {
                if (value != this._Photo)
                {
                    
                    this.NotifyPropertyChanging("PHOTO");
                    this._Photo = value;
                    this.NotifyPropertyChanged("PHOTO");
                }
            }
        }

        /// <summary>
        /// Each setter raises the changing notice before the field write and the changed notice
        /// after it, only when the text differs.
        /// </summary>
        private String _VKKMANDANT = "0";
                
        [Column]
        public string VKKMANDANT
        {
            get
            {
                return this._VKKMANDANT;
            }
            set
            {
                if (value != this._VKKMANDANT)
                {
                    
                    this.NotifyPropertyChanging("VKKMANDANT");
                    this._VKKMANDANT = value;
                    this.NotifyPropertyChanged("VKKMANDANT");
                }
            }
        }
        private String _VKKAUFKRS = "0";
                
        [Column]
        public string VKKAUFKRS
        {
            get
            {
                return this._VKKAUFKRS;
            }
            set
            {
                if (value != this._VKKAUFKRS)
                {
                    
                    this.NotifyPropertyChanging("VKKAUFKRS");
                    this._VKKAUFKRS = value;
                    this.NotifyPropertyChanged("VKKAUFKRS");
                }
            }
        }
        private String _VKKAUFLFD = "0";
                
        [Column]
        public string VKKAUFLFD
        {
            get
            {
                return this._VKKAUFLFD;
            }
            set
            {
                if (value != this._VKKAUFLFD)
                {
                    
                    this.NotifyPropertyChanging("VKKAUFLFD");
                    this._VKKAUFLFD = value;
                    this.NotifyPropertyChanged("VKKAUFLFD");
                }
            }
        }
        /// <summary>
        /// Held as text; no date parsing or formatting happens in this type, so the XML gets
        /// exactly the stored string.
        /// </summary>
        private String _VKKNEUDAT = "0";
                
        [Column]
        public string VKKNEUDAT
        {
            get
            {
                return this._VKKNEUDAT;
            }
            set
            {
                if (value != this._VKKNEUDAT)
                {
                    
                    this.NotifyPropertyChanging("VKKNEUDAT");
                    this._VKKNEUDAT = value;
                    this.NotifyPropertyChanged("VKKNEUDAT");
                }
            }
        }
        private String _VKKKUNDNR = "0";
                
        [Column]
        public string VKKKUNDNR
        {
            get
            {
                return this._VKKKUNDNR;
            }
            set
            {
                if (value != this._VKKKUNDNR)
                {
                    
                    this.NotifyPropertyChanging("VKKKUNDNR");
                    this._VKKKUNDNR = value;
                    this.NotifyPropertyChanged("VKKKUNDNR");
                }
            }
        }
        private String _VKKSACHBE = "0";
                
        [Column]
        public string VKKSACHBE
        {
            get
            {
                return this._VKKSACHBE;
            }
            set
            {
                if (value != this._VKKSACHBE)
                {
                    
                    this.NotifyPropertyChanging("VKKSACHBE");
                    this._VKKSACHBE = value;
                    this.NotifyPropertyChanged("VKKSACHBE");
                }
            }
        }
		
		
        /// <summary>
        /// Same file layout as the other writers: folder "Data\\PhoneDB\\VKKOPF", file "VKKOPF"
        /// plus the guid plus ".xml". Errors reach the caller.
        /// </summary>
        public void ConvertToFile(IsolatedStorageFile ISO, ObservableCollection<VKKOPF> ListInput, String filep = "", String setguid = "")
        {
            // Stays null until CreateFile succeeds; the catch block uses that to decide whether to
            // dispose it.
            StreamWriter writer = null;
            try
            {

                string setfile = filep;
                // With filep blank and setguid "abc", the file is
                // "Data\PhoneDB\VKKOPF\VKKOPFabc.xml"; a blank setguid is first replaced with a
                // new guid.
                if (filep.Trim() == "")
                {
                    if (setguid.Trim() == "") setguid = Guid.NewGuid().ToString();
                    setfile = "Data\\PhoneDB\\VKKOPF\\VKKOPF" + setguid + ".xml";
                }
                String foldersave = "Data\\PhoneDB\\VKKOPF";
                if (!ISO.DirectoryExists(foldersave))
                {
                    ISO.CreateDirectory(foldersave);
                }
                if (ISO.FileExists(setfile)) ISO.DeleteFile(setfile);
                writer = new StreamWriter(ISO.CreateFile(setfile));

                XDocument doc = new XDocument();
                XElement xRoot = new XElement("VKKOPF");

                // The root keeps the name "VKKOPF" only when filep is given and setguid is blank;
                // otherwise it is "ITX" plus the guid.
                if (setguid.Trim() != "")
                {
                    xRoot = new XElement("ITX" + setguid);
                }
                doc.Add(xRoot);

                // One VKKOPF element per item, in list order. A null item or a null property value
                // throws and ends the write.
                foreach (VKKOPF item in ListInput)
                {
                    XElement xVKKOPF = new XElement("VKKOPF");
                    // PHOTO is left out, as in the other writers.
                    XElement xMAINKEY = new XElement("MAINKEY"); xMAINKEY.Value = item.MAINKEY; xVKKOPF.Add(xMAINKEY);
                    XElement xVKKMANDANT = new XElement("VKKMANDANT"); xVKKMANDANT.Value = item.VKKMANDANT; xVKKOPF.Add(xVKKMANDANT);
                    XElement xVKKAUFKRS = new XElement("VKKAUFKRS"); xVKKAUFKRS.Value = item.VKKAUFKRS; xVKKOPF.Add(xVKKAUFKRS);
                    XElement xVKKAUFLFD = new XElement("VKKAUFLFD"); xVKKAUFLFD.Value = item.VKKAUFLFD; xVKKOPF.Add(xVKKAUFLFD);
                    XElement xVKKNEUDAT = new XElement("VKKNEUDAT"); xVKKNEUDAT.Value = item.VKKNEUDAT; xVKKOPF.Add(xVKKNEUDAT);
                    XElement xVKKKUNDNR = new XElement("VKKKUNDNR"); xVKKKUNDNR.Value = item.VKKKUNDNR; xVKKOPF.Add(xVKKKUNDNR);
                    XElement xVKKSACHBE = new XElement("VKKSACHBE"); xVKKSACHBE.Value = item.VKKSACHBE; xVKKOPF.Add(xVKKSACHBE);
                    xRoot.Add(xVKKOPF);
                }
                // Writes the XML text of the document, which has no declaration line.
                writer.Write(doc);

                // Closing flushes the text and releases the isolated storage file; the Dispose
                // that follows does nothing more.
                writer.Close();
                writer.Dispose();

            }
            catch (Exception)
            {
                // Releases the file if it was opened and passes the same exception on, so the
                // caller learns that the file is incomplete.
                if (writer != null) writer.Dispose();
                throw;
            }

        }
	}
}
