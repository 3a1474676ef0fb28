/* File Created: November 18, 2011 */
namespace OBVEZO.DataBase.CE
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;

	public partial class ZALVOVIA : System.Data.Linq.DataContext
	{
		
		/// <summary>
		/// Each getter returns the context's own table object for the type, so repeated reads of
		/// the property reach the same tracked rows.
		/// </summary>
		public System.Data.Linq.Table<ABAUFM> ABAUFM
		{
			get
			{
				return this.GetTable<ABAUFM>();
			}
		}

		public System.Data.Linq.Table<ABFOLGE> ABFOLGE
		{
			get
			{
				return this.GetTable<ABFOLGE>();
			}
		}

		public System.Data.Linq.Table<ABPOS> ABPOS
		{
			get
			{
				return this.GetTable<ABPOS>();
			}
		}

		public System.Data.Linq.Table<BAAUF> BAAUF
		{
			get
			{
				return this.GetTable<BAAUF>();
			}
		}

		public System.Data.Linq.Table<GAAUF> GAAUF
		{
			get
			{
				return this.GetTable<GAAUF>();
			}
		}

		public System.Data.Linq.Table<GPBST> GPBST
		{
			get
			{
				return this.GetTable<GPBST>();
			}
		}

		public System.Data.Linq.Table<GSCOLOR> GSCOLOR
		{
			get
			{
				return this.GetTable<GSCOLOR>();
			}
		}

		public System.Data.Linq.Table<GSDAT> GSDAT
		{
			get
			{
				return this.GetTable<GSDAT>();
			}
		}

		public System.Data.Linq.Table<KDSTAMM> KDSTAMM
		{
			get
			{
				return this.GetTable<KDSTAMM>();
			}
		}

		public System.Data.Linq.Table<LIEFDAT> LIEFDAT
		{
			get
			{
				return this.GetTable<LIEFDAT>();
			}
		}

		public System.Data.Linq.Table<LOGINFO> LOGINFO
		{
			get
			{
				return this.GetTable<LOGINFO>();
			}
		}

		public System.Data.Linq.Table<SKYFILE> SKYFILE
		{
			get
			{
				return this.GetTable<SKYFILE>();
			}
		}

		public System.Data.Linq.Table<VAART> VAART
		{
			get
			{
				return this.GetTable<VAART>();
			}
		}

		public System.Data.Linq.Table<VAFARBEN> VAFARBEN
		{
			get
			{
				return this.GetTable<VAFARBEN>();
			}
		}

		public System.Data.Linq.Table<VKKOPF> VKKOPF
		{
			get
			{
				return this.GetTable<VKKOPF>();
			}
		}

		public System.Data.Linq.Table<VKKOPF_EXT> VKKOPF_EXT
		{
			get
			{
				return this.GetTable<VKKOPF_EXT>();
			}
		}

		public System.Data.Linq.Table<VKPOS> VKPOS
		{
			get
			{
				return this.GetTable<VKPOS>();
			}
		}

		public System.Data.Linq.Table<VKPOS_EXT> VKPOS_EXT
		{
			get
			{
				return this.GetTable<VKPOS_EXT>();
			}
		}

		public System.Data.Linq.Table<WAFARBEN> WAFARBEN
		{
			get
			{
				return this.GetTable<WAFARBEN>();
			}
		}

		public System.Data.Linq.Table<WASTAMM> WASTAMM
		{
			get
			{
				return this.GetTable<WASTAMM>();
			}
		}

		public System.Data.Linq.Table<WBDAT> WBDAT
		{
			get
			{
				return this.GetTable<WBDAT>();
			}
		}

		public System.Data.Linq.Table<WDECK> WDECK
		{
			get
			{
				return this.GetTable<WDECK>();
			}
		}

		public System.Data.Linq.Table<WPMENU> WPMENU
		{
			get
			{
				return this.GetTable<WPMENU>();
			}
		}

		public System.Data.Linq.Table<VAKOLL> VAKOLL
		{
			get
			{
				return this.GetTable<VAKOLL>();
			}
		}
	}

	#region Entities
	// ABAUFM
	[Table(Name="ABAUFM")]
	public partial class ABAUFM
	{
		#region Properties
		/// <summary>
		/// First half of the composite key. This is the value the importer joins on to find rows to
		/// replace.
		/// </summary>
		[Column(Storage="_MAINKEY", DbType="NVarChar(30) NOT NULL", IsPrimaryKey=true)]
		public string MAINKEY
		{
			get;
			set;
		}

		/// <summary>
		/// Second half of the composite key. Unlike MAINKEY the column is not declared NOT NULL,
		/// and the importer fills it from an optional XML element, so it may be null.
		/// </summary>
		[Column(Storage="_PHOTO", DbType="NVarChar(1000)", IsPrimaryKey=true)]
		public string PHOTO
		{
			get;
			set;
		}

		/// <summary>
		/// Every column in this table is text, numbers and dates included, so nothing is parsed or
		/// range-checked on import. The NVarChar lengths are the only limits, and the importer does
		/// not trim values to fit them.
		/// </summary>
		[Column(Storage="_ABAMANDANT", DbType="NVarChar(2)")]
		public string ABAMANDANT
		{
			get;
			set;
		}

		[Column(Storage="_ABAAUFTYP", DbType="NVarChar(2)")]
		public string ABAAUFTYP
		{
			get;
			set;
		}

		[Column(Storage="_ABAAUFKRS", DbType="NVarChar(2)")]
		public string ABAAUFKRS
		{
			get;
			set;
		}

		/// <summary>
		/// Declared eight characters wide, like the other order-number columns in the order tables.
		/// </summary>
		[Column(Storage="_ABAAUFLFD", DbType="NVarChar(8)")]
		public string ABAAUFLFD
		{
			get;
			set;
		}

		[Column(Storage="_ABAAUFPOS", DbType="NVarChar(3)")]
		public string ABAAUFPOS
		{
			get;
			set;
		}

		[Column(Storage="_ABAAPOS", DbType="NVarChar(4)")]
		public string ABAAPOS
		{
			get;
			set;
		}

		[Column(Storage="_ABAVKAUFTYP", DbType="NVarChar(2)")]
		public string ABAVKAUFTYP
		{
			get;
			set;
		}

		[Column(Storage="_ABAVKAUFKRS", DbType="NVarChar(2)")]
		public string ABAVKAUFKRS
		{
			get;
			set;
		}

		[Column(Storage="_ABAVKAUFLFD", DbType="NVarChar(8)")]
		public string ABAVKAUFLFD
		{
			get;
			set;
		}

		[Column(Storage="_ABAVKAUFPOS", DbType="NVarChar(3)")]
		public string ABAVKAUFPOS
		{
			get;
			set;
		}

		[Column(Storage="_ABAVKUPOS", DbType="NVarChar(4)")]
		public string ABAVKUPOS
		{
			get;
			set;
		}

		[Column(Storage="_ABAKUNDNR", DbType="NVarChar(10)")]
		public string ABAKUNDNR
		{
			get;
			set;
		}
		#endregion

	}

	// ABFOLGE
	[Table(Name="ABFOLGE")]
	public partial class ABFOLGE
	{
		#region Properties
		[Column(Storage="_MAINKEY", DbType="NVarChar(30) NOT NULL", IsPrimaryKey=true)]
		public string MAINKEY
		{
			get;
			set;
		}

		[Column(Storage="_PHOTO", DbType="NVarChar(1000)", IsPrimaryKey=true)]
		public string PHOTO
		{
			get;
			set;
		}

		[Column(Storage="_ABFMANDANT", DbType="NVarChar(2)")]
		public string ABFMANDANT
		{
			get;
			set;
		}

		[Column(Storage="_ABFAUFKRS", DbType="NVarChar(2)")]
		public string ABFAUFKRS
		{
			get;
			set;
		}

		[Column(Storage="_ABFAUFLFD", DbType="NVarChar(8)")]
		public string ABFAUFLFD
		{
			get;
			set;
		}

		[Column(Storage="_ABFAUFPOS", DbType="NVarChar(3)")]
		public string ABFAUFPOS
		{
			get;
			set;
		}

		[Column(Storage="_ABFAFOLGE", DbType="NVarChar(4)")]
		public string ABFAFOLGE
		{
			get;
			set;
		}

		[Column(Storage="_ABFAGANG", DbType="NVarChar(4)")]
		public string ABFAGANG
		{
			get;
			set;
		}

		[Column(Storage="_ABFBZAGANG", DbType="NVarChar(12)")]
		public string ABFBZAGANG
		{
			get;
			set;
		}

		[Column(Storage="_ABFSOLLSTART", DbType="NVarChar(1)")]
		public string ABFSOLLSTART
		{
			get;
			set;
		}

		[Column(Storage="_ABFSOLLDAT", DbType="NVarChar(8)")]
		public string ABFSOLLDAT
		{
			get;
			set;
		}
		#endregion

	}

	// ABPOS
	[Table(Name="ABPOS")]
	public partial class ABPOS
	{
		#region Properties
		[Column(Storage="_MAINKEY", DbType="NVarChar(30) NOT NULL", IsPrimaryKey=true)]
		public string MAINKEY
		{
			get;
			set;
		}

		[Column(Storage="_PHOTO", DbType="NVarChar(1000)", IsPrimaryKey=true)]
		public string PHOTO
		{
			get;
			set;
		}

		[Column(Storage="_ABPMANDANT", DbType="NVarChar(2)")]
		public string ABPMANDANT
		{
			get;
			set;
		}

		[Column(Storage="_ABPAUFKRS", DbType="NVarChar(2)")]
		public string ABPAUFKRS
		{
			get;
			set;
		}

		[Column(Storage="_ABPAUFLFD", DbType="NVarChar(8)")]
		public string ABPAUFLFD
		{
			get;
			set;
		}

		[Column(Storage="_ABPAUFPOS", DbType="NVarChar(3)")]
		public string ABPAUFPOS
		{
			get;
			set;
		}

		[Column(Storage="_ABPWAKZ", DbType="NVarChar(1)")]
		public string ABPWAKZ
		{
			get;
			set;
		}

		[Column(Storage="_ABPART", DbType="NVarChar(6)")]
		public string ABPART
		{
			get;
			set;
		}

		[Column(Storage="_ABPVAR", DbType="NVarChar(3)")]
		public string ABPVAR
		{
			get;
			set;
		}

		[Column(Storage="_ABPFARBE", DbType="NVarChar(8)")]
		public string ABPFARBE
		{
			get;
			set;
		}

		/// <summary>
		/// The first quantity column is three characters wide, while the seven after it are five. A
		/// value that fits one quantity column may not fit another.
		/// </summary>
		[Column(Storage="_ABPSOLLMENGE1", DbType="NVarChar(3)")]
		public string ABPSOLLMENGE1
		{
			get;
			set;
		}

		[Column(Storage="_ABPSOLLMENGE2", DbType="NVarChar(5)")]
		public string ABPSOLLMENGE2
		{
			get;
			set;
		}

		[Column(Storage="_ABPSOLLMENGE3", DbType="NVarChar(5)")]
		public string ABPSOLLMENGE3
		{
			get;
			set;
		}

		[Column(Storage="_ABPSOLLMENGE4", DbType="NVarChar(5)")]
		public string ABPSOLLMENGE4
		{
			get;
			set;
		}

		[Column(Storage="_ABPSOLLMENGE5", DbType="NVarChar(5)")]
		public string ABPSOLLMENGE5
		{
			get;
			set;
		}

		[Column(Storage="_ABPSOLLMENGE6", DbType="NVarChar(5)")]
		public string ABPSOLLMENGE6
		{
			get;
			set;
		}

		[Column(Storage="_ABPSOLLMENGE7", DbType="NVarChar(5)")]
		public string ABPSOLLMENGE7
		{
			get;
			set;
		}

		[Column(Storage="_ABPSOLLMENGE8", DbType="NVarChar(5)")]
		public string ABPSOLLMENGE8
		{
			get;
			set;
		}

		[Column(Storage="_ABPLIEFDAT", DbType="NVarChar(8)")]
		public string ABPLIEFDAT
		{
			get;
			set;
		}

		[Column(Storage="_ABPSTARTDAT", DbType="NVarChar(8)")]
		public string ABPSTARTDAT
		{
			get;
			set;
		}

		[Column(Storage="_ABPNEUDAT", DbType="NVarChar(8)")]
		public string ABPNEUDAT
		{
			get;
			set;
		}
		#endregion

	}

	// BAAUF
	[Table(Name="BAAUF")]
	public partial class BAAUF
	{
		#region Properties
		[Column(Storage="_MAINKEY", DbType="NVarChar(30) NOT NULL", IsPrimaryKey=true)]
		public string MAINKEY
		{
			get;
			set;
		}

		[Column(Storage="_PHOTO", DbType="NVarChar(1000)", IsPrimaryKey=true)]
		public string PHOTO
		{
			get;
			set;
		}

		[Column(Storage="_BAMANDANT", DbType="NVarChar(2)")]
		public string BAMANDANT
		{
			get;
			set;
		}

		[Column(Storage="_BAAUFTYP", DbType="NVarChar(2)")]
		public string BAAUFTYP
		{
			get;
			set;
		}

		[Column(Storage="_BAAUFKRS", DbType="NVarChar(2)")]
		public string BAAUFKRS
		{
			get;
			set;
		}

		[Column(Storage="_BAAUFLFD", DbType="NVarChar(8)")]
		public string BAAUFLFD
		{
			get;
			set;
		}

		[Column(Storage="_BAAUFPOS", DbType="NVarChar(3)")]
		public string BAAUFPOS
		{
			get;
			set;
		}

		[Column(Storage="_BASA", DbType="NVarChar(4)")]
		public string BASA
		{
			get;
			set;
		}

		[Column(Storage="_BAPOS", DbType="NVarChar(4)")]
		public string BAPOS
		{
			get;
			set;
		}

		[Column(Storage="_BAAFOLGE", DbType="NVarChar(4)")]
		public string BAAFOLGE
		{
			get;
			set;
		}

		[Column(Storage="_BADATVON", DbType="NVarChar(8)")]
		public string BADATVON
		{
			get;
			set;
		}

		[Column(Storage="_BAKART", DbType="NVarChar(6)")]
		public string BAKART
		{
			get;
			set;
		}

		[Column(Storage="_BAKVAR", DbType="NVarChar(3)")]
		public string BAKVAR
		{
			get;
			set;
		}

		[Column(Storage="_BAKFARBE", DbType="NVarChar(8)")]
		public string BAKFARBE
		{
			get;
			set;
		}

		/// <summary>
		/// The length pairs are not uniform. BAMTR values are five characters, while BAANZ1 is five
		/// and BAANZ2 to BAANZ7 are one. BAANZ6 has no column, so the importer has no field for it.
		/// </summary>
		[Column(Storage="_BAMTR1", DbType="NVarChar(5)")]
		public string BAMTR1
		{
			get;
			set;
		}

		[Column(Storage="_BAANZ1", DbType="NVarChar(5)")]
		public string BAANZ1
		{
			get;
			set;
		}

		[Column(Storage="_BAMTR2", DbType="NVarChar(5)")]
		public string BAMTR2
		{
			get;
			set;
		}

		[Column(Storage="_BAANZ2", DbType="NVarChar(1)")]
		public string BAANZ2
		{
			get;
			set;
		}

		[Column(Storage="_BAMTR3", DbType="NVarChar(5)")]
		public string BAMTR3
		{
			get;
			set;
		}

		[Column(Storage="_BAANZ3", DbType="NVarChar(1)")]
		public string BAANZ3
		{
			get;
			set;
		}

		[Column(Storage="_BAMTR4", DbType="NVarChar(5)")]
		public string BAMTR4
		{
			get;
			set;
		}

		[Column(Storage="_BAANZ4", DbType="NVarChar(1)")]
		public string BAANZ4
		{
			get;
			set;
		}

		[Column(Storage="_BAMTR5", DbType="NVarChar(5)")]
		public string BAMTR5
		{
			get;
			set;
		}

		[Column(Storage="_BAANZ5", DbType="NVarChar(1)")]
		public string BAANZ5
		{
			get;
			set;
		}

		[Column(Storage="_BAMTR6", DbType="NVarChar(5)")]
		public string BAMTR6
		{
			get;
			set;
		}

		[Column(Storage="_BAMTR7", DbType="NVarChar(5)")]
		public string BAMTR7
		{
			get;
			set;
		}

		[Column(Storage="_BAANZ7", DbType="NVarChar(1)")]
		public string BAANZ7
		{
			get;
			set;
		}
		#endregion

	}

	// GAAUF
	[Table(Name="GAAUF")]
	public partial class GAAUF
	{
		#region Properties
		[Column(Storage="_MAINKEY", DbType="NVarChar(30) NOT NULL", IsPrimaryKey=true)]
		public string MAINKEY
		{
			get;
			set;
		}

		[Column(Storage="_PHOTO", DbType="NVarChar(1000)", IsPrimaryKey=true)]
		public string PHOTO
		{
			get;
			set;
		}

		[Column(Storage="_GAMANDANT", DbType="NVarChar(2)")]
		public string GAMANDANT
		{
			get;
			set;
		}

		[Column(Storage="_GAAUFKRS", DbType="NVarChar(2)")]
		public string GAAUFKRS
		{
			get;
			set;
		}

		[Column(Storage="_GAAUFLFD", DbType="NVarChar(8)")]
		public string GAAUFLFD
		{
			get;
			set;
		}

		[Column(Storage="_GAAUFPOS", DbType="NVarChar(3)")]
		public string GAAUFPOS
		{
			get;
			set;
		}

		[Column(Storage="_GASA", DbType="NVarChar(4)")]
		public string GASA
		{
			get;
			set;
		}

		[Column(Storage="_GAPOS", DbType="NVarChar(4)")]
		public string GAPOS
		{
			get;
			set;
		}

		[Column(Storage="_GAART", DbType="NVarChar(6)")]
		public string GAART
		{
			get;
			set;
		}

		[Column(Storage="_GAVAR", DbType="NVarChar(3)")]
		public string GAVAR
		{
			get;
			set;
		}

		[Column(Storage="_GAFARBE", DbType="NVarChar(8)")]
		public string GAFARBE
		{
			get;
			set;
		}

		/// <summary>
		/// The seven weight columns are each eight characters wide and are all copied as text.
		/// </summary>
		[Column(Storage="_GAKG1", DbType="NVarChar(8)")]
		public string GAKG1
		{
			get;
			set;
		}

		[Column(Storage="_GAKG2", DbType="NVarChar(8)")]
		public string GAKG2
		{
			get;
			set;
		}

		[Column(Storage="_GAKG3", DbType="NVarChar(8)")]
		public string GAKG3
		{
			get;
			set;
		}

		[Column(Storage="_GAKG4", DbType="NVarChar(8)")]
		public string GAKG4
		{
			get;
			set;
		}

		[Column(Storage="_GAKG5", DbType="NVarChar(8)")]
		public string GAKG5
		{
			get;
			set;
		}

		[Column(Storage="_GAKG6", DbType="NVarChar(8)")]
		public string GAKG6
		{
			get;
			set;
		}

		[Column(Storage="_GAKG7", DbType="NVarChar(8)")]
		public string GAKG7
		{
			get;
			set;
		}
		#endregion

	}

	// GPBST
	[Table(Name="GPBST")]
	public partial class GPBST
	{
		#region Properties
		[Column(Storage="_MAINKEY", DbType="NVarChar(30) NOT NULL", IsPrimaryKey=true)]
		public string MAINKEY
		{
			get;
			set;
		}

		[Column(Storage="_PHOTO", DbType="NVarChar(1000)", IsPrimaryKey=true)]
		public string PHOTO
		{
			get;
			set;
		}

		[Column(Storage="_GPBMANDANT", DbType="NVarChar(2)")]
		public string GPBMANDANT
		{
			get;
			set;
		}

		[Column(Storage="_GPBPARTIE", DbType="NVarChar(8)")]
		public string GPBPARTIE
		{
			get;
			set;
		}

		[Column(Storage="_GPBPARTIEKZ", DbType="NVarChar(1)")]
		public string GPBPARTIEKZ
		{
			get;
			set;
		}

		[Column(Storage="_GPBLO", DbType="NVarChar(30)")]
		public string GPBLO
		{
			get;
			set;
		}

		[Column(Storage="_GPBLB", DbType="NVarChar(30)")]
		public string GPBLB
		{
			get;
			set;
		}

		[Column(Storage="_GPBART", DbType="NVarChar(8)")]
		public string GPBART
		{
			get;
			set;
		}

		/// <summary>
		/// The variant and article columns here are wider (4 and 8) than in the other tables (3 and
		/// 6). Values copied across from those tables always fit, but values copied from this table
		/// into the others may not.
		/// </summary>
		[Column(Storage="_GPBVAR", DbType="NVarChar(4)")]
		public string GPBVAR
		{
			get;
			set;
		}

		[Column(Storage="_GPBFARBE", DbType="NVarChar(8)")]
		public string GPBFARBE
		{
			get;
			set;
		}

		[Column(Storage="_GPBBSTKGG", DbType="NVarChar(5)")]
		public string GPBBSTKGG
		{
			get;
			set;
		}
		#endregion

	}

	// GSCOLOR
	[Table(Name="GSCOLOR")]
	public partial class GSCOLOR
	{
		#region Properties
		[Column(Storage="_MAINKEY", DbType="NVarChar(30) NOT NULL", IsPrimaryKey=true)]
		public string MAINKEY
		{
			get;
			set;
		}

		[Column(Storage="_PHOTO", DbType="NVarChar(1000)", IsPrimaryKey=true)]
		public string PHOTO
		{
			get;
			set;
		}

		[Column(Storage="_GSCMANDANT", DbType="NVarChar(2)")]
		public string GSCMANDANT
		{
			get;
			set;
		}

		[Column(Storage="_GSCART", DbType="NVarChar(6)")]
		public string GSCART
		{
			get;
			set;
		}

		[Column(Storage="_GSCVAR", DbType="NVarChar(3)")]
		public string GSCVAR
		{
			get;
			set;
		}

		[Column(Storage="_GSCFARBE", DbType="NVarChar(8)")]
		public string GSCFARBE
		{
			get;
			set;
		}

		[Column(Storage="_GSCBEZ", DbType="NVarChar(40)")]
		public string GSCBEZ
		{
			get;
			set;
		}
		#endregion

	}

	// GSDAT
	[Table(Name="GSDAT")]
	public partial class GSDAT
	{
		#region Properties
		[Column(Storage="_MAINKEY", DbType="NVarChar(30) NOT NULL", IsPrimaryKey=true)]
		public string MAINKEY
		{
			get;
			set;
		}

		[Column(Storage="_PHOTO", DbType="NVarChar(1000)", IsPrimaryKey=true)]
		public string PHOTO
		{
			get;
			set;
		}

		[Column(Storage="_GSMANDANT", DbType="NVarChar(2)")]
		public string GSMANDANT
		{
			get;
			set;
		}

		[Column(Storage="_GSART", DbType="NVarChar(6)")]
		public string GSART
		{
			get;
			set;
		}

		[Column(Storage="_GSVAR", DbType="NVarChar(3)")]
		public string GSVAR
		{
			get;
			set;
		}

		[Column(Storage="_GSHANDLNR", DbType="NVarChar(30)")]
		public string GSHANDLNR
		{
			get;
			set;
		}

		[Column(Storage="_GSGARNBEZ", DbType="NVarChar(30)")]
		public string GSGARNBEZ
		{
			get;
			set;
		}

		[Column(Storage="_GSNUMART", DbType="NVarChar(1)")]
		public string GSNUMART
		{
			get;
			set;
		}

		[Column(Storage="_GSGARNNR", DbType="NVarChar(5)")]
		public string GSGARNNR
		{
			get;
			set;
		}

		[Column(Storage="_GSFACH", DbType="NVarChar(50)")]
		public string GSFACH
		{
			get;
			set;
		}

		[Column(Storage="_GSRECHNUM", DbType="NVarChar(4)")]
		public string GSRECHNUM
		{
			get;
			set;
		}

		[Column(Storage="_GSRECHNR", DbType="NVarChar(50)")]
		public string GSRECHNR
		{
			get;
			set;
		}
		#endregion

	}

	// KDSTAMM
	[Table(Name="KDSTAMM")]
	public partial class KDSTAMM
	{
		#region Properties
		[Column(Storage="_MAINKEY", DbType="NVarChar(30) NOT NULL", IsPrimaryKey=true)]
		public string MAINKEY
		{
			get;
			set;
		}

		[Column(Storage="_PHOTO", DbType="NVarChar(1000)", IsPrimaryKey=true)]
		public string PHOTO
		{
			get;
			set;
		}

		[Column(Storage="_KDMANDANT", DbType="NVarChar(2)")]
		public string KDMANDANT
		{
			get;
			set;
		}

		[Column(Storage="_KDKUNDNR", DbType="NVarChar(10)")]
		public string KDKUNDNR
		{
			get;
			set;
		}

		[Column(Storage="_KDKUNDNA", DbType="NVarChar(10)")]
		public string KDKUNDNA
		{
			get;
			set;
		}

		[Column(Storage="_KDABCKL", DbType="NVarChar(1)")]
		public string KDABCKL
		{
			get;
			set;
		}

		[Column(Storage="_KDNAME1", DbType="NVarChar(50)")]
		public string KDNAME1
		{
			get;
			set;
		}

		[Column(Storage="_KDKNAME", DbType="NVarChar(50)")]
		public string KDKNAME
		{
			get;
			set;
		}

		[Column(Storage="_KDNAME2", DbType="NVarChar(50)")]
		public string KDNAME2
		{
			get;
			set;
		}

		[Column(Storage="_KDSTRASSE1", DbType="NVarChar(50)")]
		public string KDSTRASSE1
		{
			get;
			set;
		}

		[Column(Storage="_KDSTRASSE2", DbType="NVarChar(150)")]
		public string KDSTRASSE2
		{
			get;
			set;
		}

		[Column(Storage="_KDTEL", DbType="NVarChar(15)")]
		public string KDTEL
		{
			get;
			set;
		}

		[Column(Storage="_KDMAILADR", DbType="NVarChar(50)")]
		public string KDMAILADR
		{
			get;
			set;
		}
		#endregion

	}

	// LIEFDAT
	[Table(Name="LIEFDAT")]
	public partial class LIEFDAT
	{
		#region Properties
		[Column(Storage="_MAINKEY", DbType="NVarChar(30) NOT NULL", IsPrimaryKey=true)]
		public string MAINKEY
		{
			get;
			set;
		}

		[Column(Storage="_PHOTO", DbType="NVarChar(1000)", IsPrimaryKey=true)]
		public string PHOTO
		{
			get;
			set;
		}

		[Column(Storage="_LSMANDANT", DbType="NVarChar(2)")]
		public string LSMANDANT
		{
			get;
			set;
		}

		[Column(Storage="_LSLIEFNR", DbType="NVarChar(10)")]
		public string LSLIEFNR
		{
			get;
			set;
		}

		[Column(Storage="_LSLIEFNA", DbType="NVarChar(10)")]
		public string LSLIEFNA
		{
			get;
			set;
		}

		[Column(Storage="_LSNAME1", DbType="NVarChar(50)")]
		public string LSNAME1
		{
			get;
			set;
		}

		[Column(Storage="_LSNAME2", DbType="NVarChar(50)")]
		public string LSNAME2
		{
			get;
			set;
		}

		[Column(Storage="_LSSTRASSE1", DbType="NVarChar(50)")]
		public string LSSTRASSE1
		{
			get;
			set;
		}

		[Column(Storage="_LSLAND", DbType="NVarChar(10)")]
		public string LSLAND
		{
			get;
			set;
		}

		[Column(Storage="_LSPLZ", DbType="NVarChar(10)")]
		public string LSPLZ
		{
			get;
			set;
		}

		[Column(Storage="_LSORT", DbType="NVarChar(50)")]
		public string LSORT
		{
			get;
			set;
		}

		[Column(Storage="_LSTELEX", DbType="NVarChar(15)")]
		public string LSTELEX
		{
			get;
			set;
		}

		[Column(Storage="_LSMAILADR", DbType="NVarChar(50)")]
		public string LSMAILADR
		{
			get;
			set;
		}
		#endregion

	}

	// LOGINFO
	[Table(Name="LOGINFO")]
	public partial class LOGINFO
	{
		#region Properties
		[Column(Storage="_MAINKEY", DbType="NVarChar(30) NOT NULL", IsPrimaryKey=true)]
		public string MAINKEY
		{
			get;
			set;
		}

		/// <summary>
		/// This table names the second key column Photo, not PHOTO. The importer reads it from an
		/// XML element spelled the same way, and XML names are case-sensitive.
		/// </summary>
		[Column(Storage="_Photo", DbType="NVarChar(1000)", IsPrimaryKey=true)]
		public string Photo
		{
			get;
			set;
		}

		/// <summary>
		/// Declared as NVarChar with no length, unlike every other column in this file.
		/// </summary>
		[Column(Storage="_TIMESTAMP", DbType="NVarChar")]
		public string TIMESTAMP
		{
			get;
			set;
		}

		[Column(Storage="_STACK", DbType="NVarChar(2500)")]
		public string STACK
		{
			get;
			set;
		}

		[Column(Storage="_LOGTEXT", DbType="NVarChar(250)")]
		public string LOGTEXT
		{
			get;
			set;
		}
		#endregion

	}

	// SKYFILE
	[Table(Name="SKYFILE")]
	public partial class SKYFILE
	{
		#region Properties
		[Column(Storage="_MAINKEY", DbType="NVarChar(30) NOT NULL", IsPrimaryKey=true)]
		public string MAINKEY
		{
			get;
			set;
		}

		[Column(Storage="_PHOTO", DbType="NVarChar(1000)", IsPrimaryKey=true)]
		public string PHOTO
		{
			get;
			set;
		}

		[Column(Storage="_STBNAME", DbType="NVarChar(300)")]
		public string STBNAME
		{
			get;
			set;
		}

		[Column(Storage="_SFILENAME", DbType="NVarChar(300)")]
		public string SFILENAME
		{
			get;
			set;
		}

		[Column(Storage="_SFILEID", DbType="NVarChar(100)")]
		public string SFILEID
		{
			get;
			set;
		}

		[Column(Storage="_SLOCAL", DbType="NVarChar(200)")]
		public string SLOCAL
		{
			get;
			set;
		}

		/// <summary>
		/// One-character flag column. The import copies its text as given and does not check the
		/// value.
		/// </summary>
		[Column(Storage="_DOWNLOADED", DbType="NVarChar(1)")]
		public string DOWNLOADED
		{
			get;
			set;
		}

		[Column(Storage="_SINDB", DbType="NVarChar(1)")]
		public string SINDB
		{
			get;
			set;
		}
		#endregion

	}

	// VAART
	[Table(Name="VAART")]
	public partial class VAART
	{
		#region Properties
		[Column(Storage="_MAINKEY", DbType="NVarChar(30) NOT NULL", IsPrimaryKey=true)]
		public string MAINKEY
		{
			get;
			set;
		}

		[Column(Storage="_PHOTO", DbType="NVarChar(1000)", IsPrimaryKey=true)]
		public string PHOTO
		{
			get;
			set;
		}

		[Column(Storage="_VAAMANDANT", DbType="NVarChar(2)")]
		public string VAAMANDANT
		{
			get;
			set;
		}

		[Column(Storage="_VAAKOLL", DbType="NVarChar(15)")]
		public string VAAKOLL
		{
			get;
			set;
		}

		[Column(Storage="_VAAART", DbType="NVarChar(6)")]
		public string VAAART
		{
			get;
			set;
		}

		[Column(Storage="_VAABEZ", DbType="NVarChar(40)")]
		public string VAABEZ
		{
			get;
			set;
		}

		[Column(Storage="_VAAMEBRT", DbType="NVarChar(7)")]
		public string VAAMEBRT
		{
			get;
			set;
		}

		[Column(Storage="_VAABRTVON", DbType="NVarChar(7)")]
		public string VAABRTVON
		{
			get;
			set;
		}

		[Column(Storage="_VAADART", DbType="NVarChar(6)")]
		public string VAADART
		{
			get;
			set;
		}

		[Column(Storage="_VAADVAR", DbType="NVarChar(3)")]
		public string VAADVAR
		{
			get;
			set;
		}

		[Column(Storage="_VAAARTST", DbType="NVarChar(1)")]
		public string VAAARTST
		{
			get;
			set;
		}
		#endregion

	}

	// VAFARBEN
	[Table(Name="VAFARBEN")]
	public partial class VAFARBEN
	{
		#region Properties
		[Column(Storage="_MAINKEY", DbType="NVarChar(30) NOT NULL", IsPrimaryKey=true)]
		public string MAINKEY
		{
			get;
			set;
		}

		[Column(Storage="_PHOTO", DbType="NVarChar(1000)", IsPrimaryKey=true)]
		public string PHOTO
		{
			get;
			set;
		}

		[Column(Storage="_VAFMANDANT", DbType="NVarChar(2)")]
		public string VAFMANDANT
		{
			get;
			set;
		}

		[Column(Storage="_VAFKOLL", DbType="NVarChar(15)")]
		public string VAFKOLL
		{
			get;
			set;
		}

		[Column(Storage="_VAFART", DbType="NVarChar(6)")]
		public string VAFART
		{
			get;
			set;
		}

		[Column(Storage="_VAFFARBE", DbType="NVarChar(8)")]
		public string VAFFARBE
		{
			get;
			set;
		}

		[Column(Storage="_VAFBEZ", DbType="NVarChar(40)")]
		public string VAFBEZ
		{
			get;
			set;
		}

		[Column(Storage="_VAFFFARBE", DbType="NVarChar(8)")]
		public string VAFFFARBE
		{
			get;
			set;
		}

		[Column(Storage="_VAFCOLORIT", DbType="NVarChar(25)")]
		public string VAFCOLORIT
		{
			get;
			set;
		}

		[Column(Storage="_VAFBESCHICH", DbType="NVarChar(5)")]
		public string VAFBESCHICH
		{
			get;
			set;
		}
		#endregion

	}

	// VKKOPF
	[Table(Name="VKKOPF")]
	public partial class VKKOPF
	{
		#region Properties
		[Column(Storage="_MAINKEY", DbType="NVarChar(30) NOT NULL", IsPrimaryKey=true)]
		public string MAINKEY
		{
			get;
			set;
		}

		[Column(Storage="_PHOTO", DbType="NVarChar(1000)", IsPrimaryKey=true)]
		public string PHOTO
		{
			get;
			set;
		}

		[Column(Storage="_VKKMANDANT", DbType="NVarChar(2)")]
		public string VKKMANDANT
		{
			get;
			set;
		}

		[Column(Storage="_VKKAUFKRS", DbType="NVarChar(2)")]
		public string VKKAUFKRS
		{
			get;
			set;
		}

		[Column(Storage="_VKKAUFLFD", DbType="NVarChar(8)")]
		public string VKKAUFLFD
		{
			get;
			set;
		}

		[Column(Storage="_VKKNEUDAT", DbType="NVarChar(8)")]
		public string VKKNEUDAT
		{
			get;
			set;
		}

		[Column(Storage="_VKKKUNDNR", DbType="NVarChar(10)")]
		public string VKKKUNDNR
		{
			get;
			set;
		}

		[Column(Storage="_VKKSACHBE", DbType="NVarChar(20)")]
		public string VKKSACHBE
		{
			get;
			set;
		}
		#endregion

	}

	// VKKOPF_EXT
	[Table(Name="VKKOPF_EXT")]
	public partial class VKKOPF_EXT
	{
		#region Properties
		[Column(Storage="_MAINKEY", DbType="NVarChar(30) NOT NULL", IsPrimaryKey=true)]
		public string MAINKEY
		{
			get;
			set;
		}

		/// <summary>
		/// The only photo key column declared NOT NULL. The importer reads it from an optional
		/// Photo element, so a row without that element carries null into a non-null column.
		/// </summary>
		[Column(Storage="_Photo", DbType="NVarChar(1000) NOT NULL", IsPrimaryKey=true)]
		public string Photo
		{
			get;
			set;
		}

		[Column(Storage="_VKKMANDANT", DbType="NVarChar(2)")]
		public string VKKMANDANT
		{
			get;
			set;
		}

		[Column(Storage="_VKKAUFKRS", DbType="NVarChar(2)")]
		public string VKKAUFKRS
		{
			get;
			set;
		}

		[Column(Storage="_VKKAUFLFD", DbType="NVarChar(8)")]
		public string VKKAUFLFD
		{
			get;
			set;
		}

		[Column(Storage="_VKKNEUBEN", DbType="NVarChar(15)")]
		public string VKKNEUBEN
		{
			get;
			set;
		}

		[Column(Storage="_VKKNEUDAT", DbType="NVarChar(8)")]
		public string VKKNEUDAT
		{
			get;
			set;
		}

		[Column(Storage="_VKKKUNDNR", DbType="NVarChar(10)")]
		public string VKKKUNDNR
		{
			get;
			set;
		}

		[Column(Storage="_KUNDNAME", DbType="NVarChar(50)")]
		public string KUNDNAME
		{
			get;
			set;
		}

		[Column(Storage="_VKKVB", DbType="NVarChar(1)")]
		public string VKKVB
		{
			get;
			set;
		}

		[Column(Storage="_VKKAENDZL", DbType="NVarChar(4)")]
		public string VKKAENDZL
		{
			get;
			set;
		}

		[Column(Storage="_VKKSACHBE", DbType="NVarChar(20)")]
		public string VKKSACHBE
		{
			get;
			set;
		}
		#endregion

	}

	// VKPOS
	[Table(Name="VKPOS")]
	public partial class VKPOS
	{
		#region Properties
		[Column(Storage="_MAINKEY", DbType="NVarChar(30) NOT NULL", IsPrimaryKey=true)]
		public string MAINKEY
		{
			get;
			set;
		}

		[Column(Storage="_PHOTO", DbType="NVarChar(1000)", IsPrimaryKey=true)]
		public string PHOTO
		{
			get;
			set;
		}

		[Column(Storage="_VKPMANDANT", DbType="NVarChar(2)")]
		public string VKPMANDANT
		{
			get;
			set;
		}

		[Column(Storage="_VKPAUFKRS", DbType="NVarChar(2)")]
		public string VKPAUFKRS
		{
			get;
			set;
		}

		/// <summary>
		/// In the sales position tables the running number is six characters wide and the position
		/// is two. The order header tables use eight characters for the running number, so the same
		/// order number can be stored with different maximum widths.
		/// </summary>
		[Column(Storage="_VKPAUFLFD", DbType="NVarChar(6)")]
		public string VKPAUFLFD
		{
			get;
			set;
		}

		[Column(Storage="_VKPAUFPOS", DbType="NVarChar(2)")]
		public string VKPAUFPOS
		{
			get;
			set;
		}

		[Column(Storage="_VKPNEUDAT", DbType="NVarChar(8)")]
		public string VKPNEUDAT
		{
			get;
			set;
		}

		[Column(Storage="_VKPKUNDNR", DbType="NVarChar(10)")]
		public string VKPKUNDNR
		{
			get;
			set;
		}

		[Column(Storage="_VKPARTST", DbType="NVarChar(1)")]
		public string VKPARTST
		{
			get;
			set;
		}

		[Column(Storage="_VKPKOLL", DbType="NVarChar(15)")]
		public string VKPKOLL
		{
			get;
			set;
		}

		[Column(Storage="_VKPART", DbType="NVarChar(6)")]
		public string VKPART
		{
			get;
			set;
		}

		[Column(Storage="_VKPFARBE", DbType="NVarChar(8)")]
		public string VKPFARBE
		{
			get;
			set;
		}

		[Column(Storage="_VKPMENGE1", DbType="NVarChar(3)")]
		public string VKPMENGE1
		{
			get;
			set;
		}

		[Column(Storage="_VKPMENGE2", DbType="NVarChar(5)")]
		public string VKPMENGE2
		{
			get;
			set;
		}

		[Column(Storage="_VKPRESERV", DbType="NVarChar(5)")]
		public string VKPRESERV
		{
			get;
			set;
		}

		[Column(Storage="_VKPZUGET", DbType="NVarChar(5)")]
		public string VKPZUGET
		{
			get;
			set;
		}

		[Column(Storage="_VKPFREIGE", DbType="NVarChar(5)")]
		public string VKPFREIGE
		{
			get;
			set;
		}

		[Column(Storage="_VKPGAUFBEST", DbType="NVarChar(5)")]
		public string VKPGAUFBEST
		{
			get;
			set;
		}

		[Column(Storage="_VKPKOMMISS", DbType="NVarChar(5)")]
		public string VKPKOMMISS
		{
			get;
			set;
		}

		[Column(Storage="_VKPFAKT", DbType="NVarChar(5)")]
		public string VKPFAKT
		{
			get;
			set;
		}

		[Column(Storage="_VKPVERS", DbType="NVarChar(5)")]
		public string VKPVERS
		{
			get;
			set;
		}

		[Column(Storage="_VKPEINGET", DbType="NVarChar(5)")]
		public string VKPEINGET
		{
			get;
			set;
		}

		[Column(Storage="_VKPOFFEN", DbType="NVarChar(5)")]
		public string VKPOFFEN
		{
			get;
			set;
		}

		[Column(Storage="_VKPMEEH", DbType="NVarChar(3)")]
		public string VKPMEEH
		{
			get;
			set;
		}

		[Column(Storage="_VKPLIEFTERM", DbType="NVarChar(8)")]
		public string VKPLIEFTERM
		{
			get;
			set;
		}
		#endregion

	}

	// VKPOS_EXT
	[Table(Name="VKPOS_EXT")]
	public partial class VKPOS_EXT
	{
		#region Properties
		[Column(Storage="_MAINKEY", DbType="NVarChar(30) NOT NULL", IsPrimaryKey=true)]
		public string MAINKEY
		{
			get;
			set;
		}

		/// <summary>
		/// Spelled Photo, like the other extension tables. The importer must read an element of
		/// exactly this name.
		/// </summary>
		[Column(Storage="_Photo", DbType="NVarChar(1000)", IsPrimaryKey=true)]
		public string Photo
		{
			get;
			set;
		}

		[Column(Storage="_VKPMANDANT", DbType="NVarChar(2)")]
		public string VKPMANDANT
		{
			get;
			set;
		}

		[Column(Storage="_VKPAUFKRS", DbType="NVarChar(2)")]
		public string VKPAUFKRS
		{
			get;
			set;
		}

		[Column(Storage="_VKPAUFLFD", DbType="NVarChar(6)")]
		public string VKPAUFLFD
		{
			get;
			set;
		}

		[Column(Storage="_VKPAUFPOS", DbType="NVarChar(2)")]
		public string VKPAUFPOS
		{
			get;
			set;
		}

		[Column(Storage="_VKPNEUBEN", DbType="NVarChar(15)")]
		public string VKPNEUBEN
		{
			get;
			set;
		}

		[Column(Storage="_VKPNEUDAT", DbType="NVarChar(8)")]
		public string VKPNEUDAT
		{
			get;
			set;
		}

		[Column(Storage="_VKPKUNDNR", DbType="NVarChar(10)")]
		public string VKPKUNDNR
		{
			get;
			set;
		}

		[Column(Storage="_VKPARTST", DbType="NVarChar(1)")]
		public string VKPARTST
		{
			get;
			set;
		}

		[Column(Storage="_VKPKOLL", DbType="NVarChar(15)")]
		public string VKPKOLL
		{
			get;
			set;
		}

		[Column(Storage="_VKPART", DbType="NVarChar(6)")]
		public string VKPART
		{
			get;
			set;
		}

		[Column(Storage="_VKPFARBE", DbType="NVarChar(8)")]
		public string VKPFARBE
		{
			get;
			set;
		}

		/// <summary>
		/// Price and position value are stored as four-character text.
		/// </summary>
		[Column(Storage="_VKPPREIS", DbType="NVarChar(4)")]
		public string VKPPREIS
		{
			get;
			set;
		}

		[Column(Storage="_VKPMEEH", DbType="NVarChar(3)")]
		public string VKPMEEH
		{
			get;
			set;
		}

		[Column(Storage="_VKPLIEFTERM", DbType="NVarChar(8)")]
		public string VKPLIEFTERM
		{
			get;
			set;
		}

		[Column(Storage="_VKPMENGE1", DbType="NVarChar(3)")]
		public string VKPMENGE1
		{
			get;
			set;
		}

		[Column(Storage="_VKPPOSWERT", DbType="NVarChar(4)")]
		public string VKPPOSWERT
		{
			get;
			set;
		}
		#endregion

	}

	// WAFARBEN
	[Table(Name="WAFARBEN")]
	public partial class WAFARBEN
	{
		#region Properties
		[Column(Storage="_MAINKEY", DbType="NVarChar(30) NOT NULL", IsPrimaryKey=true)]
		public string MAINKEY
		{
			get;
			set;
		}

		[Column(Storage="_PHOTO", DbType="NVarChar(1000)", IsPrimaryKey=true)]
		public string PHOTO
		{
			get;
			set;
		}

		[Column(Storage="_WAFMANDANT", DbType="NVarChar(2)")]
		public string WAFMANDANT
		{
			get;
			set;
		}

		[Column(Storage="_WAFKUNDNR", DbType="NVarChar(10)")]
		public string WAFKUNDNR
		{
			get;
			set;
		}

		[Column(Storage="_WAFART", DbType="NVarChar(6)")]
		public string WAFART
		{
			get;
			set;
		}

		[Column(Storage="_WAFVAR", DbType="NVarChar(3)")]
		public string WAFVAR
		{
			get;
			set;
		}

		[Column(Storage="_WAFZUART", DbType="NVarChar(8)")]
		public string WAFZUART
		{
			get;
			set;
		}

		[Column(Storage="_WAFZUSATZ", DbType="NVarChar(25)")]
		public string WAFZUSATZ
		{
			get;
			set;
		}

		[Column(Storage="_WAFCOLORIT", DbType="NVarChar(25)")]
		public string WAFCOLORIT
		{
			get;
			set;
		}

		[Column(Storage="_WAFBEZ", DbType="NVarChar(40)")]
		public string WAFBEZ
		{
			get;
			set;
		}
		#endregion

	}

	// WASTAMM
	[Table(Name="WASTAMM")]
	public partial class WASTAMM
	{
		#region Properties
		[Column(Storage="_MAINKEY", DbType="NVarChar(30) NOT NULL", IsPrimaryKey=true)]
		public string MAINKEY
		{
			get;
			set;
		}

		[Column(Storage="_PHOTO", DbType="NVarChar(1000)", IsPrimaryKey=true)]
		public string PHOTO
		{
			get;
			set;
		}

		[Column(Storage="_WAMANDANT", DbType="NVarChar(2)")]
		public string WAMANDANT
		{
			get;
			set;
		}

		[Column(Storage="_WAART", DbType="NVarChar(6)")]
		public string WAART
		{
			get;
			set;
		}

		[Column(Storage="_WAVAR", DbType="NVarChar(3)")]
		public string WAVAR
		{
			get;
			set;
		}

		[Column(Storage="_WANEUB", DbType="NVarChar(15)")]
		public string WANEUB
		{
			get;
			set;
		}

		[Column(Storage="_WANEUD", DbType="NVarChar(8)")]
		public string WANEUD
		{
			get;
			set;
		}

		[Column(Storage="_WABEZ", DbType="NVarChar(40)")]
		public string WABEZ
		{
			get;
			set;
		}

		[Column(Storage="_WAFDDIM", DbType="NVarChar(5)")]
		public string WAFDDIM
		{
			get;
			set;
		}

		[Column(Storage="_WARGRQM", DbType="NVarChar(4)")]
		public string WARGRQM
		{
			get;
			set;
		}

		[Column(Storage="_WABIND", DbType="NVarChar(7)")]
		public string WABIND
		{
			get;
			set;
		}

		[Column(Storage="_WAFBEM", DbType="NVarChar(5)")]
		public string WAFBEM
		{
			get;
			set;
		}

		[Column(Storage="_WAFBRTL", DbType="NVarChar(5)")]
		public string WAFBRTL
		{
			get;
			set;
		}

		[Column(Storage="_WAFGRQM", DbType="NVarChar(10)")]
		public string WAFGRQM
		{
			get;
			set;
		}

		[Column(Storage="_WAFFDDIK", DbType="NVarChar(5)")]
		public string WAFFDDIK
		{
			get;
			set;
		}

		[Column(Storage="_WAFFDDIS", DbType="NVarChar(5)")]
		public string WAFFDDIS
		{
			get;
			set;
		}

		[Column(Storage="_WADART", DbType="NVarChar(6)")]
		public string WADART
		{
			get;
			set;
		}

		[Column(Storage="_WADVAR", DbType="NVarChar(3)")]
		public string WADVAR
		{
			get;
			set;
		}

		[Column(Storage="_WAFILLER2", DbType="NVarChar(7)")]
		public string WAFILLER2
		{
			get;
			set;
		}
		#endregion

	}

	// WBDAT
	[Table(Name="WBDAT")]
	public partial class WBDAT
	{
		#region Properties
		[Column(Storage="_MAINKEY", DbType="NVarChar(30) NOT NULL", IsPrimaryKey=true)]
		public string MAINKEY
		{
			get;
			set;
		}

		[Column(Storage="_PHOTO", DbType="NVarChar(1000)", IsPrimaryKey=true)]
		public string PHOTO
		{
			get;
			set;
		}

		[Column(Storage="_WBMANDANT", DbType="NVarChar(2)")]
		public string WBMANDANT
		{
			get;
			set;
		}

		[Column(Storage="_WBRWKRS", DbType="NVarChar(2)")]
		public string WBRWKRS
		{
			get;
			set;
		}

		[Column(Storage="_WBRWLFD", DbType="NVarChar(8)")]
		public string WBRWLFD
		{
			get;
			set;
		}

		[Column(Storage="_WBWAKZ", DbType="NVarChar(2)")]
		public string WBWAKZ
		{
			get;
			set;
		}

		[Column(Storage="_WBART", DbType="NVarChar(6)")]
		public string WBART
		{
			get;
			set;
		}

		[Column(Storage="_WBVAR", DbType="NVarChar(3)")]
		public string WBVAR
		{
			get;
			set;
		}

		[Column(Storage="_WBCOLORIT", DbType="NVarChar(25)")]
		public string WBCOLORIT
		{
			get;
			set;
		}

		[Column(Storage="_WBFARBE", DbType="NVarChar(8)")]
		public string WBFARBE
		{
			get;
			set;
		}

		[Column(Storage="_WBBESCHICH", DbType="NVarChar(5)")]
		public string WBBESCHICH
		{
			get;
			set;
		}

		[Column(Storage="_WBZUSTAND", DbType="NVarChar(10)")]
		public string WBZUSTAND
		{
			get;
			set;
		}

		[Column(Storage="_WBEINLO", DbType="NVarChar(7)")]
		public string WBEINLO
		{
			get;
			set;
		}

		[Column(Storage="_WBSTK", DbType="NVarChar(5)")]
		public string WBSTK
		{
			get;
			set;
		}

		[Column(Storage="_WBMTR", DbType="NVarChar(5)")]
		public string WBMTR
		{
			get;
			set;
		}
		#endregion

	}

	// WDECK
	[Table(Name="WDECK")]
	public partial class WDECK
	{
		#region Properties
		[Column(Storage="_MAINKEY", DbType="NVarChar(30) NOT NULL", IsPrimaryKey=true)]
		public string MAINKEY
		{
			get;
			set;
		}

		[Column(Storage="_PHOTO", DbType="NVarChar(1000)", IsPrimaryKey=true)]
		public string PHOTO
		{
			get;
			set;
		}

		[Column(Storage="_WDMANDANT", DbType="NVarChar(2)")]
		public string WDMANDANT
		{
			get;
			set;
		}

		[Column(Storage="_WDSA", DbType="NVarChar(4)")]
		public string WDSA
		{
			get;
			set;
		}

		[Column(Storage="_WDAUFKRS", DbType="NVarChar(2)")]
		public string WDAUFKRS
		{
			get;
			set;
		}

		[Column(Storage="_WDAUFLFD", DbType="NVarChar(8)")]
		public string WDAUFLFD
		{
			get;
			set;
		}

		[Column(Storage="_WDAUFPOS", DbType="NVarChar(3)")]
		public string WDAUFPOS
		{
			get;
			set;
		}

		[Column(Storage="_WDTYP", DbType="NVarChar(1)")]
		public string WDTYP
		{
			get;
			set;
		}

		[Column(Storage="_WDUPOS", DbType="NVarChar(4)")]
		public string WDUPOS
		{
			get;
			set;
		}

		[Column(Storage="_WDWAKZ", DbType="NVarChar(2)")]
		public string WDWAKZ
		{
			get;
			set;
		}

		[Column(Storage="_WDART", DbType="NVarChar(6)")]
		public string WDART
		{
			get;
			set;
		}

		[Column(Storage="_WDDESS", DbType="NVarChar(25)")]
		public string WDDESS
		{
			get;
			set;
		}

		[Column(Storage="_WDCOLORIT", DbType="NVarChar(25)")]
		public string WDCOLORIT
		{
			get;
			set;
		}

		[Column(Storage="_WDFARBE", DbType="NVarChar(8)")]
		public string WDFARBE
		{
			get;
			set;
		}

		[Column(Storage="_WDBESCHICH", DbType="NVarChar(5)")]
		public string WDBESCHICH
		{
			get;
			set;
		}

		[Column(Storage="_WDVAR", DbType="NVarChar(3)")]
		public string WDVAR
		{
			get;
			set;
		}

		[Column(Storage="_WDDAT", DbType="NVarChar(8)")]
		public string WDDAT
		{
			get;
			set;
		}

		[Column(Storage="_WDLO", DbType="NVarChar(30)")]
		public string WDLO
		{
			get;
			set;
		}

		[Column(Storage="_WDBEDARF", DbType="NVarChar(25)")]
		public string WDBEDARF
		{
			get;
			set;
		}

		[Column(Storage="_WDZUGET", DbType="NVarChar(5)")]
		public string WDZUGET
		{
			get;
			set;
		}

		[Column(Storage="_WDRESERV", DbType="NVarChar(5)")]
		public string WDRESERV
		{
			get;
			set;
		}

		[Column(Storage="_WDPRART", DbType="NVarChar(6)")]
		public string WDPRART
		{
			get;
			set;
		}

		[Column(Storage="_WDPRVAR", DbType="NVarChar(3)")]
		public string WDPRVAR
		{
			get;
			set;
		}
		#endregion

	}

	// WPMENU
	[Table(Name="WPMENU")]
	public partial class WPMENU
	{
		#region Properties
		[Column(Storage="_MAINKEY", DbType="NVarChar(30) NOT NULL", IsPrimaryKey=true)]
		public string MAINKEY
		{
			get;
			set;
		}

		/// <summary>
		/// Spelled Photo. The menu import reads this element name exactly.
		/// </summary>
		[Column(Storage="_Photo", DbType="NVarChar(1000)", IsPrimaryKey=true)]
		public string Photo
		{
			get;
			set;
		}

		[Column(Storage="_MENUID", DbType="NVarChar(3)")]
		public string MENUID
		{
			get;
			set;
		}

		[Column(Storage="_MENUNAME", DbType="NVarChar(25)")]
		public string MENUNAME
		{
			get;
			set;
		}

		[Column(Storage="_MENUTAG", DbType="NVarChar(1)")]
		public string MENUTAG
		{
			get;
			set;
		}

		[Column(Storage="_MENUPAGE", DbType="NVarChar(150)")]
		public string MENUPAGE
		{
			get;
			set;
		}
		#endregion

	}

	// VAKOLL
	[Table(Name="VAKOLL")]
	public partial class VAKOLL
	{
		#region Properties
		[Column(Storage="_MAINKEY", DbType="NVarChar(30) NOT NULL", IsPrimaryKey=true)]
		public string MAINKEY
		{
			get;
			set;
		}

		[Column(Storage="_PHOTO", DbType="NVarChar(1000)", IsPrimaryKey=true)]
		public string PHOTO
		{
			get;
			set;
		}

		[Column(Storage="_VAKMANDANT", DbType="NVarChar(2)")]
		public string VAKMANDANT
		{
			get;
			set;
		}

		[Column(Storage="_VAKKOLL", DbType="NVarChar(15)")]
		public string VAKKOLL
		{
			get;
			set;
		}

		[Column(Storage="_VAKBEZ", DbType="NVarChar(40)")]
		public string VAKBEZ
		{
			get;
			set;
		}
		#endregion

	}
	#endregion
}
