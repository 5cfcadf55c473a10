/*
 * Declares plain value records with public fields and no methods: string pairs, type codes with
 * text, row and column ranges, and grid cells carrying position, color, type, node and address.
 */
namespace plcprogram
{
	public struct AddrDefineData
	{
		public string addrD;
		public string addrN;
	}

	/// <summary>
	/// Structures
	/// </summary>
	public struct DispMessage{ 
		public  string   No  ;
		public  string   M  ;
	}
	public struct command       //n20080514
	{
		public int type;
		public string str;
	}
	public struct ladder
	{
		public  int     type;
		public  string  str;
		public  int     link;
	}
	public struct copyData
	{
		public  int    type;
		public  int    node;
		public  string addr;
	}
	public struct CopyRegion
	{
		public int BegRow;
		public int EndRow;
	}
	public struct record
	{
		public int    RowRegion ;
		public int    ColRegion ;
	}
	public struct DetectRegion{
		public  int type;
		public record Start;
		public record End;
	} 
	public struct myData
	{
		public int Row;
		public int Col;
		public int color;
		public int type;
		public int node;
		public string addr;
	}
	/// <summary>
	/// Has the same fields as DetectRegion but is a distinct type, so a value of one cannot be
	/// assigned to the other without copying each field.
	/// </summary>
	public struct DetectRegion1{
		public  int type;
		public record Start;
		public record End;
	} 
	public struct myData1
	{
		public int Row;
		public int Col;
		public int color;
		public int type;
		public int node;
		public string addr;
	}
}
