/*
 * Holds eight independent strings, C0 through C7, each behind a plain get/set property with no
 * checks, so any value, null included, is stored and returned as given; the constructor leaves all
 * eight null.
 */
namespace plcprogram
{
	public class ClassAddressTable
	{
		private string c0;
		private string c1;
		private string c2;
		private string c3;
		private string c4;
		private string c5;
		private string c6;
		private string c7;

		public string C0
		{
			get{return c0;}
			set{c0=value;}
		}
		public string C1
		{
			get{return c1;}
			set{c1=value;}
		}
		public string C2
		{
			get{return c2;}
			set{c2=value;}
		}
		public string C3
		{
			get{return c3;}
			set{c3=value;}
		}
		public string C4
		{
			get{return c4;}
			set{c4=value;}
		}
		public string C5
		{
			get{return c5;}
			set{c5=value;}
		}
		public string C6
		{
			get{return c6;}
			set{c6=value;}
		}
		public string C7
		{
			get{return c7;}
			set{c7=value;}
		}
		public ClassAddressTable()
		{
		}
	}
}
