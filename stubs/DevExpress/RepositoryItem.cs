// Stand-in for the editor repository and mask settings of the DevExpress.XtraEditors library,
// which no registry here serves; written from how MainForm calls them, with only the members it
// uses. MainForm's bar manager holds one text-edit repository item that no bar item edits with,
// so the item and its mask settings only keep the values that InitializeComponent gives them
// (the mask values come from the form's resources).
using System.ComponentModel;

namespace DevExpress.XtraEditors.Repository
{
	public class RepositoryItem : Component, ISupportInitialize
	{
		public string Name { get; set; }

		void ISupportInitialize.BeginInit()
		{
		}

		void ISupportInitialize.EndInit()
		{
		}
	}

	public class RepositoryItemTextEdit : RepositoryItem
	{
		public RepositoryItemTextEdit()
		{
			AutoHeight = true;
			Mask = new DevExpress.XtraEditors.Mask.MaskProperties();
		}

		public bool AutoHeight { get; set; }
		public DevExpress.XtraEditors.Mask.MaskProperties Mask { get; private set; }
	}
}

namespace DevExpress.XtraEditors.Mask
{
	public class MaskProperties
	{
		public AutoCompleteType AutoComplete { get; set; }
		public bool BeepOnError { get; set; }
		public string EditMask { get; set; }
		public bool IgnoreMaskBlank { get; set; }
		public MaskType MaskType { get; set; }
		public char PlaceHolder { get; set; }
		public bool SaveLiteral { get; set; }
		public bool ShowPlaceHolders { get; set; }
	}

	public enum AutoCompleteType
	{
		Default,
		None,
		Strong,
		Optimistic
	}

	public enum MaskType
	{
		None,
		Simple,
		Regular,
		RegEx,
		Numeric,
		DateTime
	}
}
