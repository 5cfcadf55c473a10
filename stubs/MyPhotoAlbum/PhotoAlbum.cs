// Stand-in for Manning.MyPhotoAlbum.PhotoAlbum, a library that no registry here serves.
// MainForm keeps one as the record of the diagram's file: FileName is null until the diagram
// is saved or opened, and DefaultDir is the folder the open and save dialogs start in.
using System;

namespace Manning.MyPhotoAlbum
{
	public class PhotoAlbum
	{
		/// <summary>
		/// The file the diagram was last opened from or saved to; null before either.
		/// </summary>
		public string FileName { get; set; }

		/// <summary>
		/// The user's documents folder.
		/// </summary>
		public static string DefaultDir
		{
			get { return Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments); }
		}
	}
}
