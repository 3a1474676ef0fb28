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
		/// Gives access to the stored ABAUFM rows. GetTable finds the database table through the
		/// [Table] attribute on the ABAUFM class below, not through this property's name. Mapper's
		/// batched merge calls ToList() on this property once per 500-row batch, so each batch
		/// reads the whole stored table into memory before matching on MAINKEY.
		/// </summary>
		public System.Data.Linq.Table<ABAUFM> ABAUFM
		{
			get
			{
				// Rows queued on the returned table with DeleteAllOnSubmit or InsertAllOnSubmit
				// stay pending in this context. They reach the database only when SubmitChanges
				// runs.
				return this.GetTable<ABAUFM>();
			}
		}

		/// <summary>
		/// Filled by MapABFOLGE when the XML root element is named ABFOLGE in any letter case,
		/// because MapFinal compares the upper-cased name.
		/// </summary>
		public System.Data.Linq.Table<ABFOLGE> ABFOLGE
		{
			get
			{
				return this.GetTable<ABFOLGE>();
			}
		}

		/// <summary>
		/// Queried only when something enumerates it, such as the ToList() call in the MapABPOS
		/// merge, which loads every stored ABPOS row.
		/// </summary>
		public System.Data.Linq.Table<ABPOS> ABPOS
		{
			get
			{
				return this.GetTable<ABPOS>();
			}
		}

		/// <summary>
		/// Reached through MapBAAUF, which replaces stored BAAUF rows by MAINKEY in batches of 500.
		/// </summary>
		public System.Data.Linq.Table<BAAUF> BAAUF
		{
			get
			{
				return this.GetTable<BAAUF>();
			}
		}

		/// <summary>
		/// Reached through MapGAAUF; that merge reads this table in full once for each batch it
		/// writes.
		/// </summary>
		public System.Data.Linq.Table<GAAUF> GAAUF
		{
			get
			{
				return this.GetTable<GAAUF>();
			}
		}

		/// <summary>
		/// Target of MapGPBST, which MapFinal selects when the XML root element is GPBST.
		/// </summary>
		public System.Data.Linq.Table<GPBST> GPBST
		{
			get
			{
				return this.GetTable<GPBST>();
			}
		}

		/// <summary>
		/// Target of MapGSCOLOR. Its rows are keyed like every entity in this file, on MAINKEY
		/// together with PHOTO.
		/// </summary>
		public System.Data.Linq.Table<GSCOLOR> GSCOLOR
		{
			get
			{
				return this.GetTable<GSCOLOR>();
			}
		}

		/// <summary>
		/// Target of MapGSDAT, which deletes stored rows sharing a MAINKEY with incoming rows
		/// before it inserts those incoming rows.
		/// </summary>
		public System.Data.Linq.Table<GSDAT> GSDAT
		{
			get
			{
				return this.GetTable<GSDAT>();
			}
		}

		/// <summary>
		/// Target of MapKDSTAMM, which MapFinal selects when the XML root element is KDSTAMM.
		/// </summary>
		public System.Data.Linq.Table<KDSTAMM> KDSTAMM
		{
			get
			{
				return this.GetTable<KDSTAMM>();
			}
		}

		/// <summary>
		/// Target of MapLIEFDAT; the whole table is read into memory for each 500-row batch of the
		/// merge.
		/// </summary>
		public System.Data.Linq.Table<LIEFDAT> LIEFDAT
		{
			get
			{
				return this.GetTable<LIEFDAT>();
			}
		}

		/// <summary>
		/// Target of the private MapLOGINFO overloads. They merge every incoming row in a single
		/// delete pass and a single insert pass rather than in batches.
		/// </summary>
		public System.Data.Linq.Table<LOGINFO> LOGINFO
		{
			get
			{
				return this.GetTable<LOGINFO>();
			}
		}

		/// <summary>
		/// Target of MapSKYFILE. MapFinal calls it for a root element named SKYFILE or
		/// SKYDRIVEFOLDER, so both names feed this one table.
		/// </summary>
		public System.Data.Linq.Table<SKYFILE> SKYFILE
		{
			get
			{
				return this.GetTable<SKYFILE>();
			}
		}

		/// <summary>
		/// Target of MapVAART, which MapFinal selects when the XML root element is VAART.
		/// </summary>
		public System.Data.Linq.Table<VAART> VAART
		{
			get
			{
				return this.GetTable<VAART>();
			}
		}

		/// <summary>
		/// Target of MapVAFARBEN. Each batch of that merge issues two SubmitChanges calls, one for
		/// deletes and one for inserts.
		/// </summary>
		public System.Data.Linq.Table<VAFARBEN> VAFARBEN
		{
			get
			{
				return this.GetTable<VAFARBEN>();
			}
		}

		/// <summary>
		/// Target of MapVKKOPF. VKKOPF_EXT below is a separate table, filled by its own method
		/// under its own root element name.
		/// </summary>
		public System.Data.Linq.Table<VKKOPF> VKKOPF
		{
			get
			{
				return this.GetTable<VKKOPF>();
			}
		}

		/// <summary>
		/// Target of the private MapVKKOPF_EXT, which merges the whole incoming list in one pass.
		/// </summary>
		public System.Data.Linq.Table<VKKOPF_EXT> VKKOPF_EXT
		{
			get
			{
				return this.GetTable<VKKOPF_EXT>();
			}
		}

		/// <summary>
		/// Target of MapVKPOS, which MapFinal selects when the XML root element is VKPOS.
		/// </summary>
		public System.Data.Linq.Table<VKPOS> VKPOS
		{
			get
			{
				return this.GetTable<VKPOS>();
			}
		}

		/// <summary>
		/// Target of the private MapVKPOS_EXT, which merges the whole incoming list in one pass.
		/// </summary>
		public System.Data.Linq.Table<VKPOS_EXT> VKPOS_EXT
		{
			get
			{
				return this.GetTable<VKPOS_EXT>();
			}
		}

		/// <summary>
		/// Target of MapWAFARBEN, which MapFinal selects when the XML root element is WAFARBEN.
		/// </summary>
		public System.Data.Linq.Table<WAFARBEN> WAFARBEN
		{
			get
			{
				return this.GetTable<WAFARBEN>();
			}
		}

		/// <summary>
		/// Target of MapWASTAMM. The merge removes a stored row only when its MAINKEY appears among
		/// the incoming rows; all other rows stay in place.
		/// </summary>
		public System.Data.Linq.Table<WASTAMM> WASTAMM
		{
			get
			{
				return this.GetTable<WASTAMM>();
			}
		}

		/// <summary>
		/// Target of MapWBDAT, which MapFinal selects when the XML root element is WBDAT.
		/// </summary>
		public System.Data.Linq.Table<WBDAT> WBDAT
		{
			get
			{
				return this.GetTable<WBDAT>();
			}
		}

		/// <summary>
		/// Target of MapWDECK, which MapFinal selects when the XML root element is WDECK.
		/// </summary>
		public System.Data.Linq.Table<WDECK> WDECK
		{
			get
			{
				return this.GetTable<WDECK>();
			}
		}

		/// <summary>
		/// Target of the WPMENU mapping, whose merge runs in one pass without batching.
		/// </summary>
		public System.Data.Linq.Table<WPMENU> WPMENU
		{
			get
			{
				return this.GetTable<WPMENU>();
			}
		}

		/// <summary>
		/// Target of MapVAKOLL. A VAKOLL import changes only this table; VAART and VAFARBEN change
		/// only when their own files are merged.
		/// </summary>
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
		/// Every ABAUFM column is mapped as text. Each property maps to the column of the same
		/// name, because the Column attribute gives no Name. MAINKEY and PHOTO together form the
		/// primary key, but Mapper's merge matches stored rows on MAINKEY alone.
		/// </summary>
		[Column(DbType="NVarChar(30) NOT NULL", IsPrimaryKey=true)]
		public string MAINKEY
		{
			get;
			set;
		}

		/// <summary>
		/// Second half of the composite key, filled from the row's PHOTO element. A missing element
		/// gives null, and unlike MAINKEY this column is not declared NOT NULL.
		/// </summary>
		[Column(DbType="NVarChar(1000)", IsPrimaryKey=true)]
		public string PHOTO
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(2)")]
		public string ABAMANDANT
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(2)")]
		public string ABAAUFTYP
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(2)")]
		public string ABAAUFKRS
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(8)")]
		public string ABAAUFLFD
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(3)")]
		public string ABAAUFPOS
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(4)")]
		public string ABAAPOS
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(2)")]
		public string ABAVKAUFTYP
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(2)")]
		public string ABAVKAUFKRS
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(8)")]
		public string ABAVKAUFLFD
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(3)")]
		public string ABAVKAUFPOS
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(4)")]
		public string ABAVKUPOS
		{
			get;
			set;
		}

		/// <summary>
		/// The declared lengths shape the columns when a database is created from these attributes.
		/// The property itself accepts a string of any length and does no checking.
		/// </summary>
		[Column(DbType="NVarChar(10)")]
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
		/// <summary>
		/// MapABFOLGE fills each ABFOLGE property from the XML child element of exactly the same
		/// name. An element spelled differently is ignored and leaves the property null.
		/// </summary>
		[Column(DbType="NVarChar(30) NOT NULL", IsPrimaryKey=true)]
		public string MAINKEY
		{
			get;
			set;
		}

		/// <summary>
		/// Part of the key together with MAINKEY. A stored row is still replaced when only its
		/// MAINKEY matches an incoming row, whatever its PHOTO value.
		/// </summary>
		[Column(DbType="NVarChar(1000)", IsPrimaryKey=true)]
		public string PHOTO
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(2)")]
		public string ABFMANDANT
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(2)")]
		public string ABFAUFKRS
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(8)")]
		public string ABFAUFLFD
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(3)")]
		public string ABFAUFPOS
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(4)")]
		public string ABFAFOLGE
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(4)")]
		public string ABFAGANG
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(12)")]
		public string ABFBZAGANG
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(1)")]
		public string ABFSOLLSTART
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(8)")]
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
		/// <summary>
		/// Every ABPOS column is a string, including those named like quantities or dates. Ordering
		/// and comparison in queries are therefore textual, so "10" sorts before "9".
		/// </summary>
		[Column(DbType="NVarChar(30) NOT NULL", IsPrimaryKey=true)]
		public string MAINKEY
		{
			get;
			set;
		}

		/// <summary>
		/// Key partner of MAINKEY, copied from the PHOTO element of each XML row.
		/// </summary>
		[Column(DbType="NVarChar(1000)", IsPrimaryKey=true)]
		public string PHOTO
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(2)")]
		public string ABPMANDANT
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(2)")]
		public string ABPAUFKRS
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(8)")]
		public string ABPAUFLFD
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(3)")]
		public string ABPAUFPOS
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(1)")]
		public string ABPWAKZ
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(6)")]
		public string ABPART
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(3)")]
		public string ABPVAR
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(8)")]
		public string ABPFARBE
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(3)")]
		public string ABPSOLLMENGE1
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(5)")]
		public string ABPSOLLMENGE2
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(5)")]
		public string ABPSOLLMENGE3
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(5)")]
		public string ABPSOLLMENGE4
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(5)")]
		public string ABPSOLLMENGE5
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(5)")]
		public string ABPSOLLMENGE6
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(5)")]
		public string ABPSOLLMENGE7
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(5)")]
		public string ABPSOLLMENGE8
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(8)")]
		public string ABPLIEFDAT
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(8)")]
		public string ABPSTARTDAT
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(8)")]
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
		/// <summary>
		/// MapBAAUF fills BAAUF rows. Extra child elements in the XML are ignored, because only the
		/// elements named in that method are read.
		/// </summary>
		[Column(DbType="NVarChar(30) NOT NULL", IsPrimaryKey=true)]
		public string MAINKEY
		{
			get;
			set;
		}

		/// <summary>
		/// Forms the key together with MAINKEY. The merge replaces every stored BAAUF row that
		/// shares an incoming MAINKEY: both (K1, a) and (K1, b) go when (K1, c) arrives.
		/// </summary>
		[Column(DbType="NVarChar(1000)", IsPrimaryKey=true)]
		public string PHOTO
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(2)")]
		public string BAMANDANT
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(2)")]
		public string BAAUFTYP
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(2)")]
		public string BAAUFKRS
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(8)")]
		public string BAAUFLFD
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(3)")]
		public string BAAUFPOS
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(4)")]
		public string BASA
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(4)")]
		public string BAPOS
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(4)")]
		public string BAAFOLGE
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(8)")]
		public string BADATVON
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(6)")]
		public string BAKART
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(3)")]
		public string BAKVAR
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(8)")]
		public string BAKFARBE
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(5)")]
		public string BAMTR1
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(5)")]
		public string BAANZ1
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(5)")]
		public string BAMTR2
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(1)")]
		public string BAANZ2
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(5)")]
		public string BAMTR3
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(1)")]
		public string BAANZ3
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(5)")]
		public string BAMTR4
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(1)")]
		public string BAANZ4
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(5)")]
		public string BAMTR5
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(1)")]
		public string BAANZ5
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(5)")]
		public string BAMTR6
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(5)")]
		public string BAMTR7
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(1)")]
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
		/// <summary>
		/// MapGAAUF copies each GAAUF column unchanged, as a string, from the XML child element of
		/// the same name.
		/// </summary>
		[Column(DbType="NVarChar(30) NOT NULL", IsPrimaryKey=true)]
		public string MAINKEY
		{
			get;
			set;
		}

		/// <summary>
		/// Key partner of MAINKEY. It is nullable in its declaration, so a GAAUF row without a
		/// PHOTO element passes through with null here.
		/// </summary>
		[Column(DbType="NVarChar(1000)", IsPrimaryKey=true)]
		public string PHOTO
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(2)")]
		public string GAMANDANT
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(2)")]
		public string GAAUFKRS
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(8)")]
		public string GAAUFLFD
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(3)")]
		public string GAAUFPOS
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(4)")]
		public string GASA
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(4)")]
		public string GAPOS
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(6)")]
		public string GAART
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(3)")]
		public string GAVAR
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(8)")]
		public string GAFARBE
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(8)")]
		public string GAKG1
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(8)")]
		public string GAKG2
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(8)")]
		public string GAKG3
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(8)")]
		public string GAKG4
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(8)")]
		public string GAKG5
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(8)")]
		public string GAKG6
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(8)")]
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
		/// <summary>
		/// GPBST is filled by MapGPBST in 500-row batches. Its MAINKEY decides which stored rows a
		/// batch deletes before inserting.
		/// </summary>
		[Column(DbType="NVarChar(30) NOT NULL", IsPrimaryKey=true)]
		public string MAINKEY
		{
			get;
			set;
		}

		/// <summary>
		/// Second key column, copied from the PHOTO element.
		/// </summary>
		[Column(DbType="NVarChar(1000)", IsPrimaryKey=true)]
		public string PHOTO
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(2)")]
		public string GPBMANDANT
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(8)")]
		public string GPBPARTIE
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(1)")]
		public string GPBPARTIEKZ
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(30)")]
		public string GPBLO
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(30)")]
		public string GPBLB
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(8)")]
		public string GPBART
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(4)")]
		public string GPBVAR
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(8)")]
		public string GPBFARBE
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(5)")]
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
		/// <summary>
		/// MapGSCOLOR fills GSCOLOR. MAINKEY is limited to 30 characters by its declared type, as
		/// in every entity class here.
		/// </summary>
		[Column(DbType="NVarChar(30) NOT NULL", IsPrimaryKey=true)]
		public string MAINKEY
		{
			get;
			set;
		}

		/// <summary>
		/// Part of the composite key, up to 1000 characters by its declared type.
		/// </summary>
		[Column(DbType="NVarChar(1000)", IsPrimaryKey=true)]
		public string PHOTO
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(2)")]
		public string GSCMANDANT
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(6)")]
		public string GSCART
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(3)")]
		public string GSCVAR
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(8)")]
		public string GSCFARBE
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(40)")]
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
		/// <summary>
		/// MapGSDAT fills GSDAT from XML elements with the same names as these properties.
		/// </summary>
		[Column(DbType="NVarChar(30) NOT NULL", IsPrimaryKey=true)]
		public string MAINKEY
		{
			get;
			set;
		}

		/// <summary>
		/// Part of the key, copied from the PHOTO element.
		/// </summary>
		[Column(DbType="NVarChar(1000)", IsPrimaryKey=true)]
		public string PHOTO
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(2)")]
		public string GSMANDANT
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(6)")]
		public string GSART
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(3)")]
		public string GSVAR
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(30)")]
		public string GSHANDLNR
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(30)")]
		public string GSGARNBEZ
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(1)")]
		public string GSNUMART
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(5)")]
		public string GSGARNNR
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(50)")]
		public string GSFACH
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(4)")]
		public string GSRECHNUM
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(50)")]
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
		/// <summary>
		/// MapKDSTAMM fills KDSTAMM. An incoming row replaces every stored row with the same
		/// MAINKEY.
		/// </summary>
		[Column(DbType="NVarChar(30) NOT NULL", IsPrimaryKey=true)]
		public string MAINKEY
		{
			get;
			set;
		}

		/// <summary>
		/// Key partner of MAINKEY, copied from the PHOTO element.
		/// </summary>
		[Column(DbType="NVarChar(1000)", IsPrimaryKey=true)]
		public string PHOTO
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(2)")]
		public string KDMANDANT
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(10)")]
		public string KDKUNDNR
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(10)")]
		public string KDKUNDNA
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(1)")]
		public string KDABCKL
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(50)")]
		public string KDNAME1
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(50)")]
		public string KDKNAME
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(50)")]
		public string KDNAME2
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(50)")]
		public string KDSTRASSE1
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(150)")]
		public string KDSTRASSE2
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(15)")]
		public string KDTEL
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(50)")]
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
		/// <summary>
		/// MapLIEFDAT fills LIEFDAT in 500-row batches.
		/// </summary>
		[Column(DbType="NVarChar(30) NOT NULL", IsPrimaryKey=true)]
		public string MAINKEY
		{
			get;
			set;
		}

		/// <summary>
		/// Copied from the PHOTO element. Together with MAINKEY it forms the primary key of stored
		/// rows.
		/// </summary>
		[Column(DbType="NVarChar(1000)", IsPrimaryKey=true)]
		public string PHOTO
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(2)")]
		public string LSMANDANT
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(10)")]
		public string LSLIEFNR
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(10)")]
		public string LSLIEFNA
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(50)")]
		public string LSNAME1
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(50)")]
		public string LSNAME2
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(50)")]
		public string LSSTRASSE1
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(10)")]
		public string LSLAND
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(10)")]
		public string LSPLZ
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(50)")]
		public string LSORT
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(15)")]
		public string LSTELEX
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(50)")]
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
		/// <summary>
		/// The private MapLOGINFO overloads merge LOGINFO in a single pass rather than in batches.
		/// </summary>
		[Column(DbType="NVarChar(30) NOT NULL", IsPrimaryKey=true)]
		public string MAINKEY
		{
			get;
			set;
		}

		/// <summary>
		/// Named Photo rather than PHOTO, and Mapper reads it from a child element spelled Photo.
		/// XML element names are case-sensitive, so a LOGINFO row that carries PHOTO instead leaves
		/// this property null.
		/// </summary>
		[Column(DbType="NVarChar(1000)", IsPrimaryKey=true)]
		public string Photo
		{
			get;
			set;
		}

		/// <summary>
		/// Declared as NVarChar with no length, unlike every other column in these classes. Mapper
		/// fills it as plain text from the TIMESTAMP element.
		/// </summary>
		[Column(DbType="NVarChar")]
		public string TIMESTAMP
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(2500)")]
		public string STACK
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(250)")]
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
		/// <summary>
		/// MapSKYFILE fills SKYFILE whether the XML root element is SKYFILE or SKYDRIVEFOLDER.
		/// </summary>
		[Column(DbType="NVarChar(30) NOT NULL", IsPrimaryKey=true)]
		public string MAINKEY
		{
			get;
			set;
		}

		/// <summary>
		/// Key partner of MAINKEY, copied from the PHOTO element.
		/// </summary>
		[Column(DbType="NVarChar(1000)", IsPrimaryKey=true)]
		public string PHOTO
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(300)")]
		public string STBNAME
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(300)")]
		public string SFILENAME
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(100)")]
		public string SFILEID
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(200)")]
		public string SLOCAL
		{
			get;
			set;
		}

		/// <summary>
		/// Single-character text, copied from the DOWNLOADED element; the mapping does not
		/// interpret it.
		/// </summary>
		[Column(DbType="NVarChar(1)")]
		public string DOWNLOADED
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(1)")]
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
		/// <summary>
		/// MapVAART fills VAART in 500-row batches.
		/// </summary>
		[Column(DbType="NVarChar(30) NOT NULL", IsPrimaryKey=true)]
		public string MAINKEY
		{
			get;
			set;
		}

		/// <summary>
		/// Copied from the PHOTO element.
		/// </summary>
		[Column(DbType="NVarChar(1000)", IsPrimaryKey=true)]
		public string PHOTO
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(2)")]
		public string VAAMANDANT
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(15)")]
		public string VAAKOLL
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(6)")]
		public string VAAART
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(40)")]
		public string VAABEZ
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(7)")]
		public string VAAMEBRT
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(7)")]
		public string VAABRTVON
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(6)")]
		public string VAADART
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(3)")]
		public string VAADVAR
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(1)")]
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
		/// <summary>
		/// MapVAFARBEN fills VAFARBEN from XML elements with the same names as these properties.
		/// </summary>
		[Column(DbType="NVarChar(30) NOT NULL", IsPrimaryKey=true)]
		public string MAINKEY
		{
			get;
			set;
		}

		/// <summary>
		/// Key partner of MAINKEY.
		/// </summary>
		[Column(DbType="NVarChar(1000)", IsPrimaryKey=true)]
		public string PHOTO
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(2)")]
		public string VAFMANDANT
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(15)")]
		public string VAFKOLL
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(6)")]
		public string VAFART
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(8)")]
		public string VAFFARBE
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(40)")]
		public string VAFBEZ
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(8)")]
		public string VAFFFARBE
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(25)")]
		public string VAFCOLORIT
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(5)")]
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
		/// <summary>
		/// MapVKKOPF fills VKKOPF. VKKOPF_EXT below repeats several of these column names, but it
		/// is a separate table with its own key.
		/// </summary>
		[Column(DbType="NVarChar(30) NOT NULL", IsPrimaryKey=true)]
		public string MAINKEY
		{
			get;
			set;
		}

		/// <summary>
		/// Copied from the PHOTO element.
		/// </summary>
		[Column(DbType="NVarChar(1000)", IsPrimaryKey=true)]
		public string PHOTO
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(2)")]
		public string VKKMANDANT
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(2)")]
		public string VKKAUFKRS
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(8)")]
		public string VKKAUFLFD
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(8)")]
		public string VKKNEUDAT
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(10)")]
		public string VKKKUNDNR
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(20)")]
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
		/// <summary>
		/// The private MapVKKOPF_EXT fills VKKOPF_EXT with a single delete pass and a single insert
		/// pass.
		/// </summary>
		[Column(DbType="NVarChar(30) NOT NULL", IsPrimaryKey=true)]
		public string MAINKEY
		{
			get;
			set;
		}

		/// <summary>
		/// The only PHOTO/Photo key column here declared NOT NULL. It is named Photo, so Mapper
		/// reads it from a child element spelled Photo; a missing element gives null, which this
		/// declaration does not allow.
		/// </summary>
		[Column(DbType="NVarChar(1000) NOT NULL", IsPrimaryKey=true)]
		public string Photo
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(2)")]
		public string VKKMANDANT
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(2)")]
		public string VKKAUFKRS
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(8)")]
		public string VKKAUFLFD
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(15)")]
		public string VKKNEUBEN
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(8)")]
		public string VKKNEUDAT
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(10)")]
		public string VKKKUNDNR
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(50)")]
		public string KUNDNAME
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(1)")]
		public string VKKVB
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(4)")]
		public string VKKAENDZL
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(20)")]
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
		/// <summary>
		/// MapVKPOS fills VKPOS in 500-row batches.
		/// </summary>
		[Column(DbType="NVarChar(30) NOT NULL", IsPrimaryKey=true)]
		public string MAINKEY
		{
			get;
			set;
		}

		/// <summary>
		/// Copied from the PHOTO element.
		/// </summary>
		[Column(DbType="NVarChar(1000)", IsPrimaryKey=true)]
		public string PHOTO
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(2)")]
		public string VKPMANDANT
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(2)")]
		public string VKPAUFKRS
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(6)")]
		public string VKPAUFLFD
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(2)")]
		public string VKPAUFPOS
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(8)")]
		public string VKPNEUDAT
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(10)")]
		public string VKPKUNDNR
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(1)")]
		public string VKPARTST
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(15)")]
		public string VKPKOLL
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(6)")]
		public string VKPART
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(8)")]
		public string VKPFARBE
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(3)")]
		public string VKPMENGE1
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(5)")]
		public string VKPMENGE2
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(5)")]
		public string VKPRESERV
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(5)")]
		public string VKPZUGET
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(5)")]
		public string VKPFREIGE
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(5)")]
		public string VKPGAUFBEST
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(5)")]
		public string VKPKOMMISS
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(5)")]
		public string VKPFAKT
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(5)")]
		public string VKPVERS
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(5)")]
		public string VKPEINGET
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(5)")]
		public string VKPOFFEN
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(3)")]
		public string VKPMEEH
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(8)")]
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
		/// <summary>
		/// The private MapVKPOS_EXT fills VKPOS_EXT in a single pass.
		/// </summary>
		[Column(DbType="NVarChar(30) NOT NULL", IsPrimaryKey=true)]
		public string MAINKEY
		{
			get;
			set;
		}

		/// <summary>
		/// Named Photo, so Mapper reads it from a child element spelled Photo, not PHOTO.
		/// </summary>
		[Column(DbType="NVarChar(1000)", IsPrimaryKey=true)]
		public string Photo
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(2)")]
		public string VKPMANDANT
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(2)")]
		public string VKPAUFKRS
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(6)")]
		public string VKPAUFLFD
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(2)")]
		public string VKPAUFPOS
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(15)")]
		public string VKPNEUBEN
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(8)")]
		public string VKPNEUDAT
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(10)")]
		public string VKPKUNDNR
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(1)")]
		public string VKPARTST
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(15)")]
		public string VKPKOLL
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(6)")]
		public string VKPART
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(8)")]
		public string VKPFARBE
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(4)")]
		public string VKPPREIS
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(3)")]
		public string VKPMEEH
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(8)")]
		public string VKPLIEFTERM
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(3)")]
		public string VKPMENGE1
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(4)")]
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
		/// <summary>
		/// MapWAFARBEN fills WAFARBEN in 500-row batches.
		/// </summary>
		[Column(DbType="NVarChar(30) NOT NULL", IsPrimaryKey=true)]
		public string MAINKEY
		{
			get;
			set;
		}

		/// <summary>
		/// Copied from the PHOTO element.
		/// </summary>
		[Column(DbType="NVarChar(1000)", IsPrimaryKey=true)]
		public string PHOTO
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(2)")]
		public string WAFMANDANT
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(10)")]
		public string WAFKUNDNR
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(6)")]
		public string WAFART
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(3)")]
		public string WAFVAR
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(8)")]
		public string WAFZUART
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(25)")]
		public string WAFZUSATZ
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(25)")]
		public string WAFCOLORIT
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(40)")]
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
		/// <summary>
		/// MapWASTAMM fills WASTAMM. Stored rows whose MAINKEY does not appear in an import stay
		/// untouched.
		/// </summary>
		[Column(DbType="NVarChar(30) NOT NULL", IsPrimaryKey=true)]
		public string MAINKEY
		{
			get;
			set;
		}

		/// <summary>
		/// Key partner of MAINKEY.
		/// </summary>
		[Column(DbType="NVarChar(1000)", IsPrimaryKey=true)]
		public string PHOTO
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(2)")]
		public string WAMANDANT
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(6)")]
		public string WAART
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(3)")]
		public string WAVAR
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(15)")]
		public string WANEUB
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(8)")]
		public string WANEUD
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(40)")]
		public string WABEZ
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(5)")]
		public string WAFDDIM
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(4)")]
		public string WARGRQM
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(7)")]
		public string WABIND
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(5)")]
		public string WAFBEM
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(5)")]
		public string WAFBRTL
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(10)")]
		public string WAFGRQM
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(5)")]
		public string WAFFDDIK
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(5)")]
		public string WAFFDDIS
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(6)")]
		public string WADART
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(3)")]
		public string WADVAR
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(7)")]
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
		/// <summary>
		/// MapWBDAT fills WBDAT from XML elements with the same names as these properties.
		/// </summary>
		[Column(DbType="NVarChar(30) NOT NULL", IsPrimaryKey=true)]
		public string MAINKEY
		{
			get;
			set;
		}

		/// <summary>
		/// Copied from the PHOTO element.
		/// </summary>
		[Column(DbType="NVarChar(1000)", IsPrimaryKey=true)]
		public string PHOTO
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(2)")]
		public string WBMANDANT
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(2)")]
		public string WBRWKRS
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(8)")]
		public string WBRWLFD
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(2)")]
		public string WBWAKZ
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(6)")]
		public string WBART
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(3)")]
		public string WBVAR
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(25)")]
		public string WBCOLORIT
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(8)")]
		public string WBFARBE
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(5)")]
		public string WBBESCHICH
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(10)")]
		public string WBZUSTAND
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(7)")]
		public string WBEINLO
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(5)")]
		public string WBSTK
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(5)")]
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
		/// <summary>
		/// MapWDECK fills WDECK in 500-row batches.
		/// </summary>
		[Column(DbType="NVarChar(30) NOT NULL", IsPrimaryKey=true)]
		public string MAINKEY
		{
			get;
			set;
		}

		/// <summary>
		/// Copied from the PHOTO element.
		/// </summary>
		[Column(DbType="NVarChar(1000)", IsPrimaryKey=true)]
		public string PHOTO
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(2)")]
		public string WDMANDANT
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(4)")]
		public string WDSA
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(2)")]
		public string WDAUFKRS
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(8)")]
		public string WDAUFLFD
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(3)")]
		public string WDAUFPOS
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(1)")]
		public string WDTYP
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(4)")]
		public string WDUPOS
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(2)")]
		public string WDWAKZ
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(6)")]
		public string WDART
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(25)")]
		public string WDDESS
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(25)")]
		public string WDCOLORIT
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(8)")]
		public string WDFARBE
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(5)")]
		public string WDBESCHICH
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(3)")]
		public string WDVAR
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(8)")]
		public string WDDAT
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(30)")]
		public string WDLO
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(25)")]
		public string WDBEDARF
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(5)")]
		public string WDZUGET
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(5)")]
		public string WDRESERV
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(6)")]
		public string WDPRART
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(3)")]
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
		/// <summary>
		/// The private MapWPMENU(XElement) reads WPMENU, and its public list overload merges it in
		/// one pass.
		/// </summary>
		[Column(DbType="NVarChar(30) NOT NULL", IsPrimaryKey=true)]
		public string MAINKEY
		{
			get;
			set;
		}

		/// <summary>
		/// Named Photo, so the mapping reads it from a child element spelled Photo.
		/// </summary>
		[Column(DbType="NVarChar(1000)", IsPrimaryKey=true)]
		public string Photo
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(3)")]
		public string MENUID
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(25)")]
		public string MENUNAME
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(1)")]
		public string MENUTAG
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(150)")]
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
		/// <summary>
		/// MapVAKOLL fills VAKOLL in 500-row batches.
		/// </summary>
		[Column(DbType="NVarChar(30) NOT NULL", IsPrimaryKey=true)]
		public string MAINKEY
		{
			get;
			set;
		}

		/// <summary>
		/// Copied from the PHOTO element.
		/// </summary>
		[Column(DbType="NVarChar(1000)", IsPrimaryKey=true)]
		public string PHOTO
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(2)")]
		public string VAKMANDANT
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(15)")]
		public string VAKKOLL
		{
			get;
			set;
		}

		[Column(DbType="NVarChar(40)")]
		public string VAKBEZ
		{
			get;
			set;
		}
		#endregion

	}
	#endregion
}
